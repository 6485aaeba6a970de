// Stand-in for the ELSTER program's adaptor that 021's ElsterWrapper creates by reflection (see Outbox.cs).
using System;

namespace Lannetra.Components.ElsterAppAdaptor
{
    public class AppAdaptor
    {
        /// <summary>
        /// Takes over the metadata and the envelope of an E-Bilanz; the case is kept in the outbox and its guid is handed
        /// back in the program's answer, &lt;Sending&gt;&lt;Case&gt;&lt;GUID&gt;...&lt;/GUID&gt;&lt;/Case&gt;&lt;/Sending&gt;.
        /// </summary>
        public void SetData(string metaData, string reportData, IntPtr parentWindow, out string guid, out int errorCode, out string errorMessage)
        {
            guid = null;
            errorCode = 0;
            errorMessage = string.Empty;
            if (string.IsNullOrEmpty(metaData) || string.IsNullOrEmpty(reportData))
            {
                errorCode = 1;
                errorMessage = "Keine Daten übergeben.";
                return;
            }

            try
            {
                guid = new System.Xml.Linq.XElement("Sending",
                    new System.Xml.Linq.XElement("Case", new System.Xml.Linq.XElement("GUID", Outbox.Store(metaData, reportData)))).ToString();
            }
            catch (System.Xml.XmlException ex)
            {
                errorCode = 2;
                errorMessage = ex.Message;
            }
        }
    }
}
