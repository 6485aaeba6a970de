using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Lannetra.Components.DataProtectionTaskDialogs
{
    /// <summary>
    /// The data-protection questions the product asks before personal data leave it.
    /// </summary>
    public enum PredefinedDataProtectionDialogs
    {
        DataProtectionApi_Report,
        DataProtectionApi_Report_ShowWarning_Modal,
        DataProtectionApi_Report_AreYouSureHeadline,
        DataProtectionApi_Export_ClosePanel_Modal,
        ExportActiveProtocol,
        GetActionFromUser
    }

    /// <summary>
    /// The button the user chose.
    /// </summary>
    public enum DataProtectionResult
    {
        Cancel,
        Yes,
        No,
        Custom1,
        Custom2
    }

    /// <summary>
    /// Shows the predefined data-protection dialogs: a text and one button per answer.
    /// </summary>
    public static class DataProtectionTaskDialogs
    {
        private const string Title = "Datenschutz";

        /// <summary>
        /// Shows the dialog modal to <paramref name="owner"/> (null: no owner) and returns the answer; closing it
        /// counts as Cancel.
        /// </summary>
        public static DataProtectionResult PredefinedDataProtectionTaskDialog(HWND owner, PredefinedDataProtectionDialogs dialog)
        {
            string text;
            KeyValuePair<string, DataProtectionResult>[] buttons;
            Describe(dialog, out text, out buttons);
            using (Form form = new Form())
            {
                form.Text = Title;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowInTaskbar = owner == null;
                form.AutoSize = true;
                form.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                form.Padding = new Padding(12);
                DataProtectionResult result = DataProtectionResult.Cancel;
                FlowLayoutPanel panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true };
                panel.Controls.Add(new Label { Text = text, AutoSize = true, MaximumSize = new Size(420, 0), Margin = new Padding(0, 0, 0, 12) });
                FlowLayoutPanel row = new FlowLayoutPanel { FlowDirection = FlowDirection.LeftToRight, AutoSize = true };
                foreach (KeyValuePair<string, DataProtectionResult> button in buttons)
                {
                    Button b = new Button { Text = button.Key, AutoSize = true, Tag = button.Value };
                    b.Click += (sender, e) =>
                    {
                        result = (DataProtectionResult)((Button)sender).Tag;
                        form.Close();
                    };
                    row.Controls.Add(b);
                }
                panel.Controls.Add(row);
                form.Controls.Add(panel);
                form.ShowDialog(owner);
                return result;
            }
        }

        private static void Describe(PredefinedDataProtectionDialogs dialog, out string text, out KeyValuePair<string, DataProtectionResult>[] buttons)
        {
            KeyValuePair<string, DataProtectionResult> yes = new KeyValuePair<string, DataProtectionResult>("Ja", DataProtectionResult.Yes);
            KeyValuePair<string, DataProtectionResult> no = new KeyValuePair<string, DataProtectionResult>("Nein", DataProtectionResult.No);
            buttons = new[] { yes, no };
            switch (dialog)
            {
                case PredefinedDataProtectionDialogs.DataProtectionApi_Report:
                    text = "Wie möchten Sie die personenbezogenen Daten ausgeben?";
                    buttons = new[]
                    {
                        new KeyValuePair<string, DataProtectionResult>("Datenauskunft erstellen", DataProtectionResult.Custom1),
                        new KeyValuePair<string, DataProtectionResult>("Daten exportieren", DataProtectionResult.Custom2),
                        new KeyValuePair<string, DataProtectionResult>("Abbrechen", DataProtectionResult.Cancel)
                    };
                    break;
                case PredefinedDataProtectionDialogs.DataProtectionApi_Report_ShowWarning_Modal:
                    text = "Die Datenauskunft enthält alle gespeicherten personenbezogenen Daten der Person. Geben Sie sie nur an die Person selbst heraus. Fortfahren?";
                    break;
                case PredefinedDataProtectionDialogs.DataProtectionApi_Report_AreYouSureHeadline:
                    text = "Sind Sie sicher, dass Sie die personenbezogenen Daten ausgeben möchten?";
                    break;
                case PredefinedDataProtectionDialogs.DataProtectionApi_Export_ClosePanel_Modal:
                    text = "Der Export schreibt die personenbezogenen Daten der Person in eine Datei. Fortfahren?";
                    break;
                case PredefinedDataProtectionDialogs.ExportActiveProtocol:
                    text = "Das Protokoll enthält personenbezogene Daten. Möchten Sie es exportieren?";
                    break;
                case PredefinedDataProtectionDialogs.GetActionFromUser:
                    text = "Bewahren Sie die exportierte Datei sicher auf und löschen Sie sie, sobald Sie sie nicht mehr benötigen.";
                    buttons = new[] { new KeyValuePair<string, DataProtectionResult>("OK", DataProtectionResult.Yes) };
                    break;
                default:
                    throw new ArgumentOutOfRangeException("dialog");
            }
        }
    }
}
