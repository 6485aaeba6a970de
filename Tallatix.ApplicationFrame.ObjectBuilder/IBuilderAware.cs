// Own code: the frame's object builder (dependency injection), written from its callers in the frame's parts.
namespace Tallatix.ApplicationFrame.ObjectBuilder
{
    /// <summary>
    /// Told by the builder when it has filled an object's dependencies and when it tears it down.
    /// </summary>
    public interface IBuilderAware
    {
        void OnBuiltUp(string id);

        void OnTearingDown();
    }
}
