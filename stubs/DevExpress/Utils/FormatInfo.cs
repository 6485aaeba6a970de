// Stand-in for DevExpress.Utils (not served by any registry): display formats and alignments of the grid and editors.
namespace DevExpress.Utils
{
    public enum FormatType
    {
        None,
        Numeric,
        DateTime,
        Custom
    }

    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
        Far
    }

    public class FormatInfo
    {
        public string FormatString { get; set; }

        public FormatType FormatType { get; set; }
    }
}
