// Replacement for the MeliorGames framework's model base: a change mark that is not saved.
using Newtonsoft.Json;

namespace MeliorGames.Data
{
	public abstract class Model
	{
		[JsonIgnore]
		public bool IsChanged { get; protected set; }

		public void SetChanged()
		{
			IsChanged = true;
		}
	}
}
