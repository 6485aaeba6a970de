/*
 * Bit flags that change how a grid's cells are exported.
 */
using System;

namespace Lannetra.Components.OfficeExport.MicrosoftGrid {
    [Flags]
    public enum DataGridExportOptions {
        None = 0,
        DoNotExportZeroValues = 1
    }
}
