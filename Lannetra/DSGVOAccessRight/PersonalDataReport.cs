/*
 * A COM-visible entry point that turns an XML string of a person's data into either a readable RTF
 * report or a machine-readable export. Each public method shows predefined data protection dialogs
 * and stops unless the user answers Yes. It then counts the action in telemetry, builds the
 * document through RtfGenerator and saves it through a save dialog; only the report is opened
 * afterwards. Exceptions are logged and shown in a message box instead of reaching the COM caller.
 * CreateDSGVORtf lets the user choose one of the two actions and passes false for showInfoDlg,
 * which skips the first warning dialog.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Linq;
using Lannetra.Components.DataProtectionTaskDialogs;
using Lannetra.Components.Telemetry;
using Valvavel.Core.Diagnostics.Logging;

namespace Lannetra.DSGVOAccessRight
{
    /// <summary>
    /// The fixed Guid and ProgId are how COM clients find this class. With ClassInterfaceType.None,
    /// only IPersonalDataReport is exposed.
    /// </summary>
    [Guid("8ACE03B0-3879-4107-9451-E13EAA57052D")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IPersonalDataReport))]
    [ProgId("Lannetra.DSGVOAccessRight")]
    public class PersonalDataReport : IPersonalDataReport
    {
        private static readonly Logger ValvavelLogger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Produces a personal data report for DSGVO and saves as a rtf file.
        /// </summary>
        /// <param name="personalDataXml">Raw xml with personal data</param>
        public void GeneratePersonalDataReport(string personalDataXml, bool showInfoDlg)
        {
            // The catch covers everything below, including XML parse errors, document building and
            // file saving.
            try
            {
                // When showInfoDlg is true, a warning dialog comes before the confirmation. Any
                // answer other than Yes ends the method without output.
                if(showInfoDlg)
                {
                    DataProtectionResult ignoreWarningModal = DataProtectionTaskDialogs.PredefinedDataProtectionTaskDialog(null, PredefinedDataProtectionDialogs.DataProtectionApi_Report_ShowWarning_Modal);

                    if(ignoreWarningModal != DataProtectionResult.Yes)
                        return;
                }

                // The confirmation dialog; any result other than Yes returns silently.
                DataProtectionResult result = DataProtectionTaskDialogs.PredefinedDataProtectionTaskDialog(null, PredefinedDataProtectionDialogs.DataProtectionApi_Report_AreYouSureHeadline);
                if (result != DataProtectionResult.Yes)
                    return;

                //Submit Metric Telemetry data 
                try
                {
                    var telemetry = Telemetry.GetCurrentInstance();
                    telemetry?.AddRecord(new Record("Components.DSGVOAccessRight",
                        new Field("DSGVOAccessRightReport", 1, AggregationType.CountAll)), true);
                }
                catch (Exception)
                {// Just ignore telemetry errors 
                }

                // Parses the XML, builds the report, lets the user pick a file and opens it. If
                // the save dialog is cancelled, SaveFile returns an empty name and DisplayRtf does
                // nothing.
                RtfFile.DisplayRtf(RtfFile.SaveFile(RtfGenerator.CreateDataAccessReport(XElement.Parse(personalDataXml))));
            }
            catch (Exception e)
            {
                ValvavelLogger.Error(Category.Generic, e, "Fail to generate DSGVO personal data report: " + e.Message);
                MessageBox.Show("Die Datenauskunft konnte nicht erstellt werden: \n" + e.Message, "Datenauskunft", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Export personal data to a machine-readable format for DSGVO.
        /// </summary>
        /// <param name="personalDataXml">Raw xml with personal data</param>
        public void ExportPersonalData(string personalDataXml, bool showInfoDlg)
        {
            try
            {
                // Same flow as the report, but the first dialog is the export close-panel warning.
                if (showInfoDlg)
                {
                    DataProtectionResult closePanelModal = DataProtectionTaskDialogs.PredefinedDataProtectionTaskDialog(null, PredefinedDataProtectionDialogs.DataProtectionApi_Export_ClosePanel_Modal);

                    if (closePanelModal != DataProtectionResult.Yes)
                        return;
                }

                // The export asks for confirmation through the same predefined dialog as the
                // report.
                DataProtectionResult result = DataProtectionTaskDialogs.PredefinedDataProtectionTaskDialog(null, PredefinedDataProtectionDialogs.DataProtectionApi_Report_AreYouSureHeadline);

                if (result != DataProtectionResult.Yes)
                    return;

                //Submit Metric Telemetry data 
                try
                {
                    var telemetry = Telemetry.GetCurrentInstance();
                    telemetry?.AddRecord(new Record("Components.DSGVOAccessRight",
                                                    new Field("DSGVOPersonalDataExport", 1, AggregationType.CountAll)), true);
                }
                catch (Exception)
                { // Just ignore telemetry errors 
                }

                // The export is saved through the same .rtf save dialog but is not opened
                // afterwards.
                RtfFile.SaveFile(RtfGenerator.ExportPersonalData(XElement.Parse(personalDataXml)));
            }
            catch (Exception e)
            {
                ValvavelLogger.Error(Category.Generic, e, "Fail to export DSGVO personal data: " + e.Message);
                MessageBox.Show("Die Daten konnten nicht als maschinenlesbare Datei erstellt werden: \n" + e.Message, 
                                "Datenexport", 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Opens dialogs for generation dsgvo personal data report and personal data export.
        /// </summary>
        /// <param name="personalDataXml">Raw xml with personal data</param>
        public void CreateDSGVORtf(string personalDataXml)
        {
            try
            {
                // Custom1 starts the report and Custom2 the export; any other result does nothing.
                // Both called methods catch their own exceptions, so this catch mainly covers the
                // choice dialog.
                DataProtectionResult subMenuResult = DataProtectionTaskDialogs.PredefinedDataProtectionTaskDialog(null, PredefinedDataProtectionDialogs.DataProtectionApi_Report);
                
                if (subMenuResult == DataProtectionResult.Custom1)
                    GeneratePersonalDataReport(personalDataXml, false);
                else if (subMenuResult == DataProtectionResult.Custom2)
                    ExportPersonalData(personalDataXml, false);
            }
            catch (Exception e)
            {
                ValvavelLogger.Error(Category.Generic, e, "Fail to create DSGVO rtf file: " + e.Message);
                MessageBox.Show("Die rtf Datei konnte nicht erstellt werden: \n" + e.Message);
            }
        }
    }
}
