using System;
using System.Runtime.InteropServices;

namespace Lannetra.Components.Protocol
{
    /// <summary>
    /// The COM interface of <see cref="ProtocolProvider"/>.
    /// </summary>
    [ComVisible(true)]
    [Guid("0F1E5C2B-6C9A-4F0B-9B7E-2B7A58E1D4C3")]
    public interface IProtocolProvider
    {
        void AddEntry(string application, string text, bool write);

        void AddEntry(string application, string lxUserName, string text, bool write);

        void AddEntry(DateTime timestamp, string application, string text, bool write);

        void AddEntry(DateTime timestamp, string application, string lxUserName, string text, bool write);

        void ChangeActiveCompany(int companyId, string applicationRegistryName);

        void ChangeActiveCompany(string companyId, string applicationRegistryName);

        void ExportToCsv(string filename);

        void ExportToCsv(IntPtr windowHandleParent);

        void ActivateStdInitSession();

        void ActivateStdStandaloneInitSession();

        string ActiveUser { get; set; }
    }
}
