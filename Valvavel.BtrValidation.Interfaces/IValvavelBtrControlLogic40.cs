using System.Runtime.InteropServices;

namespace Valvavel.BtrValidation.Interfaces
{
    /// <summary>
    /// The common COM interface of the data-file validator and converter: paths, file lists, progress, result files.
    /// </summary>
    [ComVisible(true)]
    [Guid("6C0B8E2F-3A0D-4E4B-9E27-6E0D5D6F1A01")]
    public interface IValvavelBtrControlLogic40
    {
        void Init(string dataPath, string rofPath);

        void SetFileInfo(string fileInfo, string appShort);

        void SetNotificationInterface(IValvavelBtrControllerEvents40 eventImpl);

        string GetResultFilePath(bool includeCompanyNames);
    }
}
