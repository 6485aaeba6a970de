/*
 * Static helpers for the backup administration screens. One method gives a grid and its view a
 * flat, read-only look, taking colors, fonts and row heights from a newly initialised
 * ManagedUISettings. Another widens a named column to fit either a sample text or its own content.
 * The rest turn raw values into display strings: byte counts with KB to TB units, a date-time in a
 * fixed pattern, and a database version number split at the hundreds. No state is shared between
 * calls except the error detector, which is read once when the type initialises.
 */
namespace Valvavel.ServiceCloud.Services.OnlineBackup.Administration.Services
{
    using System;
    using System.Globalization;
    using System.Text;

    using DevExpress.XtraGrid.Columns;

    using Valvavel.ServiceCloud.Services.OnlineBackup.CommonLibrary.ErrorHandling;

    using Tallatix.DevXPress.CustomControls;
    using Tallatix.UI;

    public static class AdministrationUIService
    {
        /// <summary>
        /// Read once when the type initialises; only GetSmartDateTimeText calls it.
        /// </summary>
        private static readonly IErrorDetector ErrorDetector = ErrorDetectorManager.CurrentErrorDetector;

        /// <summary>Sets up parameters for specified grid
        /// and gridView. Such as Colors, Fonts, indents, 
        /// e.t.c. For reference see properties set below.
        /// See old backup UI.
        /// </summary>
        public static void ConfigureGridProperties(SimpleGrid grid, SimpleGridView gridView)
        {
            // Both arguments are required, and a null in either raises ArgumentNullException
            // before any grid property is changed.
            if (grid == null || gridView == null) {
                throw new ArgumentNullException("grid");
            }

            // A new settings object is built on every call, and each color, font and measure below
            // is read from it once, at configuration time.
            var settings = new ManagedUISettings();
            settings.Init(string.Empty);
           
            // View-specific Level Options  
            gridView.LevelIndent = 0;

            grid.LookAndFeel.UseDefaultLookAndFeel = false;
            grid.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;

            // Advanced options  
            gridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            gridView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowOnlyInEditor;

            // Odd Row  
            gridView.Appearance.OddRow.BackColor = settings.GetColor(LxColor.GridBackground);
            // Odd and even rows get the same colors and font, so although alternating row
            // appearances are switched on further down, the rows show no striping.
            gridView.Appearance.OddRow.ForeColor = settings.GetColor(LxColor.DetailDescriptionMarking);
            gridView.Appearance.OddRow.Font = settings.GetFont(LxFont.TextControl); 
  
            // Even Row  
            gridView.Appearance.EvenRow.BackColor = settings.GetColor(LxColor.GridBackground);
            gridView.Appearance.EvenRow.ForeColor = settings.GetColor(LxColor.DetailDescriptionMarking);
            gridView.Appearance.EvenRow.Font = settings.GetFont(LxFont.TextControl); 
  
            // Focused Row  
            gridView.Appearance.FocusedRow.BackColor = settings.GetColor(LxColor.Primary); 
            gridView.Appearance.FocusedRow.ForeColor = settings.GetColor(LxColor.BackgroundColor14);
  
            // Hide Selection Row  
            gridView.Appearance.HideSelectionRow.BackColor = settings.GetColor(LxColor.Primary); 
            gridView.Appearance.HideSelectionRow.ForeColor = settings.GetColor(LxColor.BackgroundColor14);
  
            gridView.Appearance.FocusedRow.Options.UseBackColor = true; 
 
            // Header Panel  
            gridView.Appearance.HeaderPanel.BackColor = settings.GetColor(LxColor.ControlTitleBar); 
            gridView.Appearance.HeaderPanel.BorderColor = settings.GetColor(LxColor.ControlTitleBar); 
            gridView.Appearance.HeaderPanel.ForeColor = settings.GetColor(LxColor.ControlTitleText); 
            gridView.Appearance.HeaderPanel.Font = settings.GetFont(LxFont.TitleControl); 
  
            // Lines  
            gridView.Appearance.HorzLine.BackColor = settings.GetColor(LxColor.GridLine); 
            gridView.Appearance.VertLine.BackColor = settings.GetColor(LxColor.GridLine); 
  
            // The measures are cast to int, which truncates any fraction; for example, 22.7
            // becomes 22.
            gridView.RowHeight = (int)settings.GetMeasure(LxMeasure.GridContentHeight); 
            gridView.ColumnPanelRowHeight = (int)settings.GetMeasure(LxMeasure.GridHeaderHeight); 
            gridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.None; 
            gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus; 
  
            // Column moving, filtering, grouping, detail views and context menus are all switched
            // off, leaving a fixed list the user can only browse.
            gridView.OptionsCustomization.AllowColumnMoving = false; 
            gridView.OptionsCustomization.AllowFilter = false; 
            gridView.OptionsCustomization.AllowGroup = false; 
            gridView.OptionsDetail.AllowExpandEmptyDetails = false; 
            gridView.OptionsDetail.AllowZoomDetail = false; 
            gridView.OptionsDetail.EnableMasterViewMode = false; 
            gridView.OptionsDetail.ShowDetailTabs = false; 
            gridView.OptionsDetail.SmartDetailExpand = false; 
            gridView.OptionsMenu.EnableColumnMenu = false; 
            gridView.OptionsMenu.EnableFooterMenu = false; 
            gridView.OptionsMenu.EnableGroupPanelMenu = false; 
            gridView.OptionsSelection.EnableAppearanceFocusedCell = false; 
            gridView.OptionsView.EnableAppearanceEvenRow = true; 
            gridView.OptionsView.EnableAppearanceOddRow = true; 
            gridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.None; 
            gridView.OptionsView.ShowGroupedColumns = false; 
            gridView.OptionsView.ShowFooter = false; 
            gridView.OptionsView.ShowPreview = false; 
            gridView.OptionsView.ShowGroupPanel = false; 
            gridView.OptionsView.ShowIndicator = false; 
            gridView.OptionsView.ColumnAutoWidth = true; 
  
            gridView.OptionsFilter.AllowColumnMRUFilterList = false; 
            gridView.OptionsFilter.AllowFilterEditor = false; 
            gridView.OptionsFilter.AllowMRUFilterList = false; 
            // With auto-population off, the view shows only the columns the caller defines, not
            // every field of the data source.
            gridView.OptionsBehavior.AutoPopulateColumns = false; 
            gridView.NavigateFocusTerminationAfterRowFocused = false; 
            gridView.NavigateFocusTerminationAtPropertyPathPartNotFound = false; 
            gridView.NavigateFocusTerminationBeforeColumnFocused = false; 
  
            gridView.CaptionAndCellTextMargin = 10; 
            gridView.AllowResizeDetailRow = false; 
            // Tab moves focus out of the grid instead of stepping between cells.
            gridView.OptionsBehavior.FocusLeaveOnTab = true; 
            gridView.OptionsNavigation.UseTabKey = false; 
  
            // Selected row  
            gridView.Appearance.SelectedRow.BackColor = settings.GetColor(LxColor.Primary); 
            gridView.Appearance.SelectedRow.ForeColor = settings.GetColor(LxColor.BackgroundColor14);
 
            // Disable Editing in row under cursor 
            gridView.OptionsBehavior.Editable = false; 
        }

        /// <summary>
        /// Sets the column width to the larger of two values: the measured width of a sample text
        /// plus padding, or the view's best-fit width for the current content.
        /// </summary>
        public static void SetColumnWidth(SimpleGridView gridView, string columnName, string templateText)
        {
            // Null arguments and unknown column names are ignored without error, and the width
            // stays unchanged.
            if (gridView == null || columnName == null || templateText == null)
            {
                return;
            }
            GridColumn column = gridView.Columns[columnName];

            if (column != null)
            {
                System.Drawing.Graphics graphics = gridView.GridControl.CreateGraphics();
                // The sample is measured in the column's cell font, so a template such as a
                // longest expected value gives its real pixel width.
                var templateSize = graphics.MeasureString(templateText, column.AppearanceCell.Font).ToSize();
                //Even default additional indents aren't enough. So 10.
                var maxTemplateWidth = templateSize.Width + 10;
                var maxValueWidth = gridView.CalcColumnBestWidth(column);
                // For example, a template measuring 60 px gives 70; if the best fit is 85, the
                // column becomes 85, and if the best fit is 50, it becomes 70.
                if (maxTemplateWidth > maxValueWidth)
                {
                    column.Width = maxTemplateWidth;
                }
                else
                {
                    column.Width = maxValueWidth;
                }

                // The Graphics object is only needed for measuring and is released once the width
                // is set.
                graphics.Dispose();
            }
        }

        /// <summary>
        /// Formats a byte count as a number of at most four characters plus a unit, truncating
        /// rather than rounding.
        /// </summary>
        public static string GetSmartSizeText(long fullSizeBytes)
        {
            string result;
            // Values under 1024, negative ones included, are shown as plain bytes, for example
            // "512 Bytes".
            if (fullSizeBytes < 1024)
            {
                result = string.Format(CultureInfo.CurrentCulture, "{0} Bytes", fullSizeBytes);
            }
            else
            {
                var i = 0L;
                //rules: 1.01 to 1023.k and more
                const long maxValue = 1024 * 1000 - 1;
                // Divides by 1024 until the value is at most 1,023,999, so the later division
                // gives an integer part of at most 999; i counts these divisions and picks the
                // unit, 0 for KB. For example, 5,000,000 becomes 4,882 with i = 1 (MB). Values
                // just past 999 of a unit roll over to the next unit below 1: 1,024,000 bytes
                // shows as "0.97 MB".
                while (fullSizeBytes > maxValue)
                {
                    fullSizeBytes /= 1024;
                    i++;
                }

                // The value is still one unit below the displayed one, so this last division gives
                // the whole units shown.
                var integerPartNumber = fullSizeBytes / 1024;
                var displayMessage = new StringBuilder(integerPartNumber.ToString(CultureInfo.CurrentCulture));
                // Only one- and two-digit integer parts get a fraction; three-digit parts are
                // shown bare, for example "512 KB".
                if (displayMessage.Length < 3)
                {
                    //fraction part. it appears only for mb, gb and tb and for numbers <1000. So x.xx is max.
                    var fractionalPartNumber = (fullSizeBytes - (integerPartNumber * 1024)) * 1000L / 1024;
                    // The remainder is turned into thousandths of the unit and then hundredths,
                    // both truncated: for 4,882 the remainder 786 gives 767 and then 76, so the
                    // result reads "4.76 MB".
                    fractionalPartNumber = fractionalPartNumber / 10;
                    displayMessage.Append(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                    // A length of 3 here means a two-digit integer plus the separator, so the
                    // fraction is cut to tenths; 20,480 bytes gives "20.0 KB".
                    if (displayMessage.Length == 3)
                    {
                        fractionalPartNumber = fractionalPartNumber / 10;
                    }

                    // Leading zeros fill the number out to four characters: 1,536 bytes gives
                    // "1.50 KB", and a fraction of 5 hundredths is written as "05".
                    displayMessage.Append('0', 4 - displayMessage.Length - fractionalPartNumber.ToString(CultureInfo.CurrentCulture).Length);
                    displayMessage.Append(fractionalPartNumber.ToString(CultureInfo.CurrentCulture));
                }

                // i indexes this array, so 0 to 3 stand for KB, MB, GB and TB.
                var sizeTypes = new[] { "KB", "MB", "GB", "TB" };
                result = string.Format(CultureInfo.CurrentCulture, "{0} {1}", displayMessage, sizeTypes[i]);
            }

            return result;
        }

        public static string GetSmartDateTimeText(DateTime rawDateTime)
        {
            ErrorDetector.Requires(true);
            // Day, month and four-digit year joined by literal dots, then the quoted literal "um",
            // then the 24-hour time; the ':' in the pattern is replaced by the current culture's
            // time separator.
            return rawDateTime.ToString("dd.MM.yyyy 'um' HH:mm", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Reads the number as major times 100 plus minor, for example 1250 gives "12.50"; the
        /// minor part is not zero-padded, so 1205 gives "12.5".
        /// </summary>
        public static string GetSmartDbVersion(long rawDbVersion)
        {
            string result;
            if (rawDbVersion >= 100)
            {
                result = (rawDbVersion / 100).ToString(CultureInfo.InvariantCulture);
                result += ".";
                result += (rawDbVersion % 100).ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                // Values under 100, negative ones included, are returned unchanged, and the
                // invariant culture keeps the output free of culture-specific formatting.
                result = rawDbVersion.ToString(CultureInfo.InvariantCulture);
            }

            return result;
        }
    }
}
