using System.Runtime.InteropServices;

namespace Valvavel.BtrValidation.Interfaces
{
    /// <summary>
    /// Validates the data files of the file lists.
    /// </summary>
    [ComVisible(true)]
    [Guid("6C0B8E2F-3A0D-4E4B-9E27-6E0D5D6F1A02")]
    public interface IValvavelBtrValidation40
    {
        void StartBtrieveValidation();
    }
}
