/*
 * Callback that returns the display text for an object in tabel collections.
 */
namespace Tallatix.BusinessComponents.Core.Objects
{
    public delegate string GetDisplayValue(object displayObj);
}
