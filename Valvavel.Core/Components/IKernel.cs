namespace Valvavel.Core.Components
{
    /// <summary>
    /// Hands out components: by key (<c>kernel["Context.Full.Type.Name"]</c>) or by service type.
    /// </summary>
    public interface IKernel
    {
        /// <summary>The component registered under <paramref name="key"/>.</summary>
        object this[string key] { get; }

        /// <summary>Whether a component is registered under <paramref name="key"/>.</summary>
        bool HasComponent(string key);

        /// <summary>The component registered under the full name of <typeparamref name="T"/>, or a kernel service.</summary>
        T GetService<T>() where T : class;
    }
}
