using System.Runtime.InteropServices;

namespace Valvavel.BtrValidation.Interfaces
{
    /// <summary>
    /// Converts the data files of the file lists into databases.
    /// </summary>
    [ComVisible(true)]
    [Guid("6C0B8E2F-3A0D-4E4B-9E27-6E0D5D6F1A03")]
    public interface IValvavelBtrConversion40
    {
        void StartBtrieveConversion();

        int ConvertLxFirma();

        void SetConversionEngine(int engine);

        void SetCompareMode(bool mode);
    }
}
