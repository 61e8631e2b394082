// Stand-in for the store (UnityEngine.Purchasing), a billing service: it answers at once with the
// products it was given, none of them bought. Nothing in these sources buys.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
	public enum ProductType
	{
		Consumable,
		NonConsumable,
		Subscription
	}

	public enum InitializationFailureReason
	{
		PurchasingUnavailable
	}

	public sealed class Product
	{
		public string id;
		public ProductType type;

		/// <summary>Always false: the stand-in answers unpaid.</summary>
		public bool hasReceipt
		{
			get { return false; }
		}
	}

	public sealed class ConfigurationBuilder
	{
		public readonly List<Product> products = new List<Product>();

		public ConfigurationBuilder AddProduct(string id, ProductType type)
		{
			products.Add(new Product {id = id, type = type});
			return this;
		}
	}

	public interface IExtensionProvider
	{
	}

	public interface IStoreController
	{
		Product[] products { get; }
	}

	public interface IStoreListener
	{
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);

		void OnInitializeFailed(InitializationFailureReason error);
	}

	public static class UnityPurchasing
	{
		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			listener.OnInitialized(new StoreController(builder.products.ToArray()), new ExtensionProvider());
		}

		private sealed class StoreController : IStoreController
		{
			public StoreController(Product[] products)
			{
				this.products = products;
			}

			public Product[] products { get; }
		}

		private sealed class ExtensionProvider : IExtensionProvider
		{
		}
	}
}
