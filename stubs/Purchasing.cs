// Stand-in for the engine's billing service (UnityEngine.Purchasing): initialising calls the
// listener back at once with a store that holds the products added; nothing can be bought here.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
    }

    public interface IStoreController
    {
    }

    public interface IExtensionProvider
    {
    }

    public enum ProductType
    {
        Consumable
    }

    public class StandardPurchasingModule
    {
        public static StandardPurchasingModule Instance()
        {
            return new StandardPurchasingModule();
        }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<string> products = new List<string>();

        public static ConfigurationBuilder Instance(StandardPurchasingModule module)
        {
            return new ConfigurationBuilder();
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            products.Add(id);
            return this;
        }
    }

    public static class UnityPurchasing
    {
        // The store that answers: it knows the products and has sold none of them.
        class Store : IStoreController, IExtensionProvider
        {
            public readonly List<string> products;

            public Store(List<string> products)
            {
                this.products = products;
            }
        }

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            Store store = new Store(builder.products);
            listener.OnInitialized(store, store);
        }
    }
}
