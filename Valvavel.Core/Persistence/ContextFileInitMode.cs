namespace Valvavel.Core.Persistence
{
    /// <summary>How <see cref="Runtime.IContextManager.Initialize"/> reads context files.</summary>
    public enum ContextFileInitMode
    {
        /// <summary>One stream holds all contexts.</summary>
        Monolithic
    }
}
