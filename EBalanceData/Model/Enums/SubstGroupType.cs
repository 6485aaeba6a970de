/*
 * None plus four substitution group kinds whose lowercase Descriptions are dimension, hypercube,
 * item and tuple.
 */
namespace EBalanceData.Model.Enums
{
    using System.ComponentModel;

    /// <summary>
    /// XBRL substitutionGroupTypes
    /// </summary>
    public enum SubstGroupType
    {
        None = 0,

        [Description("dimension")]
        Dimension = 1,

        [Description("hypercube")]
        Hypercube = 2,

        [Description("item")]
        Item = 3,

        [Description("tuple")]
        Tuple = 4,
    }
}
