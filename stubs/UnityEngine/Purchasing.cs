// Stand-in for the app store behind Unity IAP (not the real store): it initialises at once and
// answers unpaid — no product has a receipt. Only a test's own call to GiveReceipt sets one.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable, Subscription }
    public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }

    public interface IExtensionProvider { }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
    }

    public class Product
    {
        public string id { get; internal set; }
        public bool hasReceipt { get; internal set; }
    }

    public class ProductCollection
    {
        internal readonly Dictionary<string, Product> byId = new Dictionary<string, Product>();
        public Product WithID(string id) => byId.TryGetValue(id, out Product p) ? p : null;
    }

    public class StandardPurchasingModule
    {
        public static StandardPurchasingModule Instance() => new StandardPurchasingModule();
    }

    public class ConfigurationBuilder
    {
        internal readonly List<string> ids = new List<string>();
        public static ConfigurationBuilder Instance(StandardPurchasingModule module) => new ConfigurationBuilder();
        public ConfigurationBuilder AddProduct(string id, ProductType type) { ids.Add(id); return this; }
    }

    public static class UnityPurchasing
    {
        private static readonly Store store = new Store();

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            foreach (string id in builder.ids)
                if (!store.products.byId.ContainsKey(id)) store.products.byId[id] = new Product { id = id };
            // OnInitialized is called before Initialize returns and OnInitializeFailed is never
            // called, unlike Unity IAP, which answers later and can fail; the ProductType given to
            // AddProduct is dropped.
            listener.OnInitialized(store, store);
        }

        /// <summary>For tests only: the store answers that the product was bought.</summary>
        public static void GiveReceipt(string id, bool bought = true)
        {
            if (!store.products.byId.ContainsKey(id)) store.products.byId[id] = new Product { id = id };
            store.products.byId[id].hasReceipt = bought;
        }

        private class Store : IStoreController, IExtensionProvider
        {
            public ProductCollection products { get; } = new ProductCollection();
        }
    }
}
