namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// Validation Depth.
    /// </summary>
    /// <remarks>
    /// When checking the rules with <c>ObjectBase.CheckRules(ValidationDepth)</c> ->
    /// if depth is ValidationDepth.Shallow - only the prime properties (direct attributes) are checked.
    /// if depth is ValidationDepth.Deep - all contained objects are checked recursively.
    /// </remarks>
    public enum ValidationDepth
    {
        /// <summary>
        /// Check rules only in this object.
        /// </summary>
        Shallow,

        /// <summary>
        /// Check rules recursivly.
        /// </summary>
        Deep,

        /// <summary>
        /// Same as Shallow.
        /// </summary>
        Top = Shallow,

        /// <summary>
        /// Same as Deep.
        /// </summary>
        Full = Deep
    }
}
