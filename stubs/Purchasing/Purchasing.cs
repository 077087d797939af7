// Stand-in for Unity's in-app store (UnityEngine.Purchasing): every purchase is declined (unpaid).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable }
    public enum PurchaseProcessingResult { Complete }
    public enum PurchaseFailureReason { PaymentDeclined }
    public enum InitializationFailureReason { PurchasingUnavailable }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args);
        void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
    }

    public interface IStoreController { ProductCollection products { get; } void InitiatePurchase(Product product); }
    public interface IExtensionProvider { T GetExtension<T>(); }
    public interface IAppleExtensions { void RestoreTransactions(Action<bool> callback); }

    public class ProductDefinition
    {
        public string id, storeSpecificId;
    }

    public class Product
    {
        public readonly ProductDefinition definition;
        public bool availableToPurchase = true;
        public Product(string id, string storeSpecificId = null) { definition = new ProductDefinition { id = id, storeSpecificId = storeSpecificId ?? id }; }
    }

    public class PurchaseEventArgs
    {
        public readonly Product purchasedProduct;
        public PurchaseEventArgs(Product purchasedProduct) { this.purchasedProduct = purchasedProduct; }
    }

    public class ProductCollection
    {
        internal readonly List<Product> all = new List<Product>();
        public Product WithID(string id) => all.Find(p => p.definition.id == id);
    }

    public class IDs : IEnumerable
    {
        internal readonly Dictionary<string, string> byStore = new Dictionary<string, string>();
        public void Add(string id, string store) { byStore[store] = id; }
        public IEnumerator GetEnumerator() => byStore.GetEnumerator();
    }

    public static class AppleAppStore { public const string Name = "AppleAppStore"; }
    public static class GooglePlay { public const string Name = "GooglePlay"; }

    public class StandardPurchasingModule { public static StandardPurchasingModule Instance() => new StandardPurchasingModule(); }

    public class ConfigurationBuilder
    {
        internal readonly ProductCollection products = new ProductCollection();

        public static ConfigurationBuilder Instance(StandardPurchasingModule module) => new ConfigurationBuilder();

        public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs)
        {
            bool apple = Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXPlayer;
            storeIDs.byStore.TryGetValue(apple ? AppleAppStore.Name : GooglePlay.Name, out string storeId);
            products.all.Add(new Product(id, storeId));
            return this;
        }
    }

    public static class UnityPurchasing
    {
        public static readonly List<string> Requested = new List<string>();  // host side: product ids asked to buy

        /// <summary>
        /// OnInitialized runs before Initialize returns, with no store lookup, and
        /// OnInitializeFailed is never called; Unity IAP answers later, after querying the store.
        /// </summary>
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            Debug.Log("Store initialized with " + builder.products.all.Count + " products");
            var store = new Store { listener = listener, products = builder.products };
            listener.OnInitialized(store, store);
        }

        class Store : IStoreController, IExtensionProvider, IAppleExtensions
        {
            internal IStoreListener listener;
            public ProductCollection products { get; internal set; }

            /// <summary>
            /// No store dialog opens: every purchase is reported to OnPurchaseFailed as
            /// PaymentDeclined, so ProcessPurchase is never reached.
            /// </summary>
            public void InitiatePurchase(Product product)
            {
                Debug.Log("Store purchase " + product.definition.id + " -> declined (unpaid)");
                Requested.Add(product.definition.id);
                listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
            }

            /// <summary>
            /// Only IAppleExtensions is served, by this same object; any other extension type gives
            /// null.
            /// </summary>
            public T GetExtension<T>() => this is T t ? t : default;

            /// <summary>
            /// The restore always reports false, whatever was bought.
            /// </summary>
            public void RestoreTransactions(Action<bool> callback)
            {
                Debug.Log("Store restore -> nothing to restore");
                callback?.Invoke(false);
            }
        }
    }
}
