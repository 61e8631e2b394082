/*
 * Registers a catalog of products with Unity's purchasing service and keeps the store controller
 * it returns. Initialize adds each product under its ToString() name, with a store type chosen
 * from its kind, then starts the service with this object as the listener. The service later calls
 * OnInitialized, which stores the controller and so makes IsInitialized true. Or it calls
 * OnInitializeFailed, which only logs a warning and leaves IsInitialized false.
 */
using System.Collections.Generic;
using MeliorGames;
using MeliorGames.InApp;
using UnityEngine.Purchasing;

namespace FootbalTycoon.Components.UnityInApp
{
	/// <summary>
	/// The store provider: it registers the catalog's products with the store.
	/// </summary>
	public sealed class UnityInAppController : IInAppProvider, IStoreListener
	{
		public IStoreController StoreController { get; private set; }

		public bool IsInitialized
		{
			get { return StoreController != null; }
		}

		public void Initialize(Dictionary<InAppProductKind, List<InAppProductType>> catalog)
		{
			var builder = new ConfigurationBuilder();
			foreach (KeyValuePair<InAppProductKind, List<InAppProductType>> kind in catalog)
			{
				foreach (InAppProductType product in kind.Value)
				{
					builder.AddProduct(product.ToString(), GetProductType(kind.Key));
				}
			}

			UnityPurchasing.Initialize(this, builder);
		}

		public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
		{
			StoreController = controller;
			MonoLog.Log(MonoLogChannel.Configs, "Store ready with " + controller.products.Length + " products");
		}

		public void OnInitializeFailed(InitializationFailureReason error)
		{
			MonoLog.LogWarning(MonoLogChannel.Configs, "Store failed to start: " + error);
		}

		private static ProductType GetProductType(InAppProductKind kind)
		{
			switch (kind)
			{
				case InAppProductKind.Consumable:
					return ProductType.Consumable;
				case InAppProductKind.NonConsumable:
					return ProductType.NonConsumable;
				// Every kind other than Consumable and NonConsumable maps to Subscription.
				default:
					return ProductType.Subscription;
			}
		}
	}
}
