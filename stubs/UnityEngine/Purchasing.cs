// Stand-in for Unity IAP (UnityEngine.Purchasing): the smallest part of its shape that the game
// calls, with a store that answers unpaid. Every purchase is declined; only a test's own call to
// Store.pays (internal, visible to the tests alone) makes it pay.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("tests")]

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable, Subscription }

    public enum PurchaseProcessingResult { Complete, Pending }

    public enum PurchaseFailureReason { PurchasingUnavailable, PaymentDeclined, ProductUnavailable, Unknown }

    public class ProductDefinition
    {
        public string id;
        public ProductType type;
    }

    public class Product
    {
        public ProductDefinition definition;
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct;
    }

    public interface IExtensionProvider { }

    public interface IStoreController
    {
        void InitiatePurchase(string productId);
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product product, PurchaseFailureReason reason);
    }

    public class StandardPurchasingModule
    {
        public static StandardPurchasingModule Instance() { return new StandardPurchasingModule(); }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> products = new List<ProductDefinition>();

        public static ConfigurationBuilder Instance(StandardPurchasingModule module) { return new ConfigurationBuilder(); }

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            products.Add(new ProductDefinition { id = id, type = type });
            return this;
        }
    }

    public static class UnityPurchasing
    {
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            Store store = new Store { listener = listener, products = builder.products };
            List<string> ids = new List<string>();
            foreach (ProductDefinition p in builder.products) ids.Add(p.id);
            Console.WriteLine("store: products registered: " + string.Join(", ", ids));
            // The listener is initialised before Initialize returns, while Unity IAP first
            // connects to the store and reports later.
            listener.OnInitialized(store, store);
        }
    }

    internal class Store : IStoreController, IExtensionProvider
    {
        /// <summary>Whether a purchase is paid; false unless a test sets it.</summary>
        internal static bool pays;
        internal IStoreListener listener;
        internal List<ProductDefinition> products;

        public void InitiatePurchase(string productId)
        {
            Product product = new Product { definition = products.Find(p => p.id == productId) };
            if (product.definition == null)
            {
                Console.WriteLine("store: purchase of " + productId + " failed: no such product");
                listener.OnPurchaseFailed(new Product { definition = new ProductDefinition { id = productId } }, PurchaseFailureReason.ProductUnavailable);
                return;
            }
            if (!pays)
            {
                Console.WriteLine("store: purchase of " + productId + " declined");
                listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                return;
            }
            Console.WriteLine("store: purchase of " + productId + " paid");
            // ProcessPurchase is called before InitiatePurchase returns, and its result is
            // ignored. Unity IAP reports purchases later and delivers a Pending one again.
            listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
        }
    }
}
