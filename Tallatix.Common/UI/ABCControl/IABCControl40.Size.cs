/*
 * COM-visible dual interface carrying a width and height pair, returned by
 * IABCControl40.CalculateDimensionForWidth.
 */
using System.Runtime.InteropServices;

namespace Tallatix.Common.UI.ABCControl
{
    [ComVisible(true)]
    [Guid("9E6D095A-1BB3-48C6-A2D9-C72E1ED4DFE2")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IABCControl40Size
    {
        int Width { get; set; }
        int Height { get; set; }
    }
}
