// Stand-in for the engine's billing service (UnityEngine.Purchasing): nothing can be bought here.
namespace UnityEngine.Purchasing
{
    public interface IStoreListener
    {
    }

    public interface IStoreController
    {
    }

    public interface IExtensionProvider
    {
    }
}
