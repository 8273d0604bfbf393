// Stand-in for the engine's billing service (UnityEngine.Purchasing): initialising calls the
// listener back at once with a store; nothing can be bought here.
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
        public static ConfigurationBuilder Instance(StandardPurchasingModule module)
        {
            return new ConfigurationBuilder();
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            return this;
        }
    }

    public static class UnityPurchasing
    {
        // The store that answers: it has sold nothing.
        class Store : IStoreController, IExtensionProvider
        {
        }

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            Store store = new Store();
            listener.OnInitialized(store, store);
        }
    }
}
