using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Lannetra.Components.OfficeExport;
using Lannetra.Components.OfficeExport.LexSheet;
using Lannetra.Components.OfficeExport.MicrosoftGrid;
using Lannetra.Components.OfficeExport.Word;

namespace Host
{
    /// <summary>
    /// Does the host's part for the office export (080-084): the program whose grid it is fills the grid from a CSV
    /// file (";"-separated, first line the column titles; amounts with decimal comma and dates dd.MM.yyyy are typed),
    /// the native product calls the COM exporters:
    ///   office grid CSV XLSX                - a DataGridView through LexExportToExcel (084)
    ///   office devexpress|janus CSV [XLSX]  - a DevExpress (081) or Janus (082) grid; without XLSX the save-as dialog
    ///                                         asks for the file, which is then shown
    ///   office lexsheet CSV XLSX            - the COM LexSheet.Exporter (083), row by row
    ///   office word DOTX DOCX [NAME=VALUE ...] - WordExport (080) with the subject dialog: "Speichern &amp; Anzeigen"
    ///                                         fills the template with the values and shows the document
    /// Files are shown by the Windows desktop (explorer.exe); its stand-in lies beside Host.exe, and Mono starts an .exe
    /// of the current folder, so the area runs in the program's folder.
    /// </summary>
    public static class OfficeArea
    {
        private static readonly CultureInfo German = CultureInfo.GetCultureInfo("de-DE");

        public static int Run(string[] args)
        {
            if (args.Length < 2 || (args.Length < 3 && (args[0] == "grid" || args[0] == "lexsheet" || args[0] == "word")))
            {
                Console.Error.WriteLine("usage: Host.exe office grid|devexpress|janus|lexsheet CSV [XLSX] | office word DOTX DOCX [NAME=VALUE ...]");
                return 2;
            }
            string input = Path.GetFullPath(args[1]);
            string output = args.Length > 2 ? Path.GetFullPath(args[2]) : null;
            // The save-as dialog suggests the CSV's name; a file of an earlier time there is not counted as written.
            string suggested = Path.ChangeExtension(input, ".xlsx");
            DateTime started = DateTime.UtcNow.AddSeconds(-1);
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // With the file given no dialog waits for the user: a message the export shows (the file can't be saved) is
            // answered with OK, and the file tells what happened.
            if (output != null && args[0] != "word")
                Application.Idle += (sender, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
            // Without it the save-as dialog's button tells: "Speichern" is no cancel, even when the file can't be saved.
            bool saved = false;
            EventHandler watch = null;
            watch = (sender, e) =>
            {
                SaveAsDialog dialog = Application.OpenForms.OfType<SaveAsDialog>().FirstOrDefault();
                if (dialog == null)
                    return;
                Application.Idle -= watch;
                dialog.FormClosed += (s, a) => saved = dialog.DialogResult == DialogResult.OK;
            };
            if (output == null)
                Application.Idle += watch;
            try
            {
                switch (args[0])
                {
                    case "grid":
                        using (var grid = new DataGridView { AllowUserToAddRows = false })
                        {
                            DataTable table = ReadCsv(input);
                            foreach (DataColumn column in table.Columns)
                                grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = column.ColumnName, ValueType = column.DataType });
                            foreach (DataRow row in table.Rows)
                                grid.Rows.Add(row.ItemArray);
                            grid.LexExportToExcel(output);
                        }
                        break;
                    case "devexpress":
                        var view = new DevExpress.XtraGrid.Views.Grid.GridView();
                        using (var control = new DevExpress.XtraGrid.GridControl { DataSource = ReadCsv(input), MainView = view })
                        {
                            foreach (DataColumn column in ((DataTable)control.DataSource).Columns)
                                view.Columns.AddField(column.ColumnName);
                            if (output != null)
                                control.LexExportToExcel(output);
                            else
                            {
                                control.LexExportToExcel(ref suggested, null, null, 0, 0, 1, 0, false, false);
                                output = saved ? suggested : null;
                            }
                        }
                        break;
                    case "janus":
                        using (var grid = new Janus.Windows.GridEX.GridEX { DataSource = ReadCsv(input) })
                        {
                            foreach (DataColumn column in ((DataTable)grid.DataSource).Columns)
                                grid.RootTable.Columns.Add(column.ColumnName, column.ColumnName);
                            if (output != null)
                                grid.LexExportToExcel(output);
                            else
                            {
                                grid.LexExportToExcel(ref suggested, null, null, 0, 0, 1, 0, false, false);
                                output = saved ? suggested : null;
                            }
                        }
                        break;
                    case "lexsheet":
                        return ExportLexSheet(ReadCsv(input), output);
                    case "word":
                        var export = new WordExport();
                        foreach (string value in args.Skip(3))
                            export.AddProperty(value.Split('=')[0], value.Substring(value.IndexOf('=') + 1));
                        if (!export.GenerateDocumentWithSubject("", input, input, output, 0))
                            return 1;
                        output = (string)export.GetProperty("ReturnValue:DocumentPath");
                        break;
                    default:
                        return 2;
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.GetType().Name + ": " + ex.Message);
                return 1;
            }
            bool written = output != null && File.Exists(output) && File.GetLastWriteTimeUtc(output) >= started;
            Console.WriteLine(output == null ? "cancelled" : (written ? "written " : "not written ") + output);
            return written ? 0 : 1;
        }

        /// <summary>The native product's calls: the sheet's title, column titles and formats, then row by row.</summary>
        private static int ExportLexSheet(DataTable table, string output)
        {
            using (var exporter = new Exporter())
            {
                int columns = table.Columns.Count;
                StatusCode status = exporter.Init();
                if (status == StatusCode.Ok)
                    status = exporter.SetTitle(table.TableName, 14, true, Alignment.Left);
                if (status == StatusCode.Ok)
                    status = exporter.SetColumnsHeaders(columns, table.Columns.Cast<DataColumn>().Select(c => (object)c.ColumnName).ToArray());
                for (int i = 0; i < columns && status == StatusCode.Ok; i++)
                {
                    Type type = table.Columns[i].DataType;
                    status = type == typeof(decimal) ? exporter.SetColumnAttributes(i, 14, Alignment.Right, "#,##0.00")
                        : type == typeof(DateTime) ? exporter.SetColumnAttributes(i, 12, Alignment.Center, "[$-407]TT.MM.JJJJ;@")
                        : exporter.SetColumnAttributes(i, 25, Alignment.Left, "");
                }
                for (int row = 0; row < table.Rows.Count && status == StatusCode.Ok; row++)
                    status = exporter.SetDataRow(row, columns, table.Rows[row].ItemArray.Select(v => v is DBNull ? null : v).ToArray());
                if (status == StatusCode.Ok)
                    status = exporter.SaveAs(output);
                Console.WriteLine((status == StatusCode.Ok ? "written " + output : "exporter: " + status));
                return status == StatusCode.Ok ? 0 : 1;
            }
        }

        /// <summary>
        /// The grid's data: the columns of the first line, typed DateTime or decimal where every value of the column is
        /// one (German form), else text.
        /// </summary>
        internal static DataTable ReadCsv(string path)
        {
            string[][] lines = File.ReadAllLines(path).Where(l => l.Trim().Length > 0).Select(l => l.Split(';')).ToArray();
            var table = new DataTable(Path.GetFileNameWithoutExtension(path));
            for (int c = 0; c < lines[0].Length; c++)
            {
                string[] values = lines.Skip(1).Select(l => c < l.Length ? l[c].Trim() : "").Where(v => v.Length > 0).ToArray();
                decimal number;
                DateTime date;
                table.Columns.Add(lines[0][c].Trim(),
                    values.Length == 0 ? typeof(string)
                    : values.All(v => DateTime.TryParseExact(v, "dd.MM.yyyy", German, DateTimeStyles.None, out date)) ? typeof(DateTime)
                    : values.All(v => decimal.TryParse(v, NumberStyles.Number, German, out number)) ? typeof(decimal)
                    : typeof(string));
            }
            foreach (string[] line in lines.Skip(1))
            {
                DataRow row = table.NewRow();
                for (int c = 0; c < table.Columns.Count && c < line.Length; c++)
                {
                    string value = line[c].Trim();
                    Type type = table.Columns[c].DataType;
                    if (value.Length > 0)
                        row[c] = type == typeof(decimal) ? decimal.Parse(value, NumberStyles.Number, German)
                            : type == typeof(DateTime) ? DateTime.ParseExact(value, "dd.MM.yyyy", German) : (object)value;
                }
                table.Rows.Add(row);
            }
            return table;
        }
    }
}
