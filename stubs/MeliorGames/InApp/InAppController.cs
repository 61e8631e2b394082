// Replacement for the MeliorGames framework's in-app purchase front: it hands the product catalog to
// the game's store provider.
using System.Collections.Generic;

namespace MeliorGames.InApp
{
	public enum InAppProductKind
	{
		Consumable,
		NonConsumable,
		Subscription
	}

	/// <summary>The game's products: none are named in these sources.</summary>
	public enum InAppProductType
	{
	}

	public sealed class InAppInfo
	{
		public InAppProductKind ProductKind;
	}

	public interface IInAppProvider
	{
		void Initialize(Dictionary<InAppProductKind, List<InAppProductType>> catalog);
	}

	public sealed class InAppController : MonoSingleton<InAppController>
	{
		public IInAppProvider InAppProvider { get; private set; }

		public void SetInAppProvider(IInAppProvider provider)
		{
			InAppProvider = provider;
		}

		public void InitializeController(Dictionary<InAppProductKind, List<InAppProductType>> catalog)
		{
			InAppProvider.Initialize(catalog);
		}
	}
}
