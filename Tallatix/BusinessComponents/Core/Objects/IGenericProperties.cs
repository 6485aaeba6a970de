/*
 * Exposes the definitions of an object's generic properties.
 */
namespace Tallatix.BusinessComponents.Core.Objects
{
    public interface IGenericProperties
    {
        #region PropertyDefList Property

        IGenericPropertyDefCollection PropertyDefList { get; }

        #endregion
    }
}
