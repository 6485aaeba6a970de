namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// Parametric access to the options
    /// </summary>
    public interface IOptions
    {
        /// <summary>
        /// Options are integer values indexed by OptionParameter.
        /// </summary>
        int this[OptionParameter parameter] { get; set; }
    }
}
