using MeliorGames.Data;
using MeliorGames.Data.Serialization;

namespace FootbalTycoon.Domain
{
	/// <summary>
	/// No code in these sources fills this part yet; it is saved and loaded with the model.
	/// </summary>
	public sealed class UserInvestments : UnityConfig<UserInvestments, JSonSerializationPolicy>
	{
	}
}
