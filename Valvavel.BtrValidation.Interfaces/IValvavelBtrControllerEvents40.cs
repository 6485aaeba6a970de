using System.Runtime.InteropServices;

namespace Valvavel.BtrValidation.Interfaces
{
    /// <summary>
    /// The caller's progress display: the current folder (Text, Value of Maximum) and the whole run (Detail*).
    /// </summary>
    [ComVisible(true)]
    [Guid("6C0B8E2F-3A0D-4E4B-9E27-6E0D5D6F1A04")]
    public interface IValvavelBtrControllerEvents40
    {
        string Text { get; set; }

        int Value { get; set; }

        int Maximum { get; set; }

        string DetailText { get; set; }

        int DetailValue { get; set; }

        int DetailMaximum { get; set; }
    }
}
