/*
 * Turns a setup log file into rows of the given log items table. ReadFile skips to the first line
 * starting with "Setup :", then alternates ReadItem, which consumes one block and adds a row, with
 * MoveToNextSetupItem, which skips ahead to the next block header. The field _lookAheadLine
 * carries the last line read from one step into the next.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Globalization;

namespace LogViewer.Parser
{
    /// <summary>
    /// Read and parse log file commands and log file items
    /// </summary>
    public class SetupCompatibleParser
    {
        private string _fileName;

        #region Constant definitions
        private const string tokSetup = "Setup :";
        #endregion

        #region _logItems
        private DataSetLogViewer.LogItemsDataTable _logItems;
        #endregion

        /// <summary>
        /// Holds the most recently read line. Null means end of file, an empty string means a blank
        /// line ended a description, and a "Setup :" prefix means the next header has already been
        /// read.
        /// </summary>
        public string _lookAheadLine = "";

        #region SetupCompatibleParser
        public SetupCompatibleParser(DataSetLogViewer.LogItemsDataTable logItems, string fileName)
        {
            _fileName = fileName;
            _logItems = logItems;
        }
        #endregion

        #region ReadFile
        public void ReadFile()
        {
            // FileShare.ReadWrite lets the file be read while another process has it open for
            // writing. An exception from File.Open is thrown before the try and reaches the
            // caller.
            using (FileStream fs = File.Open(_fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
            {
                try
                {
                    using (TextReader tr = new StreamReader(fs, System.Text.Encoding.Default))
                    {
						do
						{
							// Skips any lines before the first block header, so a file with no
							// header adds no rows.
							_lookAheadLine = tr.ReadLine();

							if (_lookAheadLine == null)
							{
								return;
							}
                        } while (!_lookAheadLine.StartsWith(tokSetup));
                        // Each pass starts with a header in _lookAheadLine and ends with it
                        // holding the next header or null.
                        while (_lookAheadLine != null && _lookAheadLine.StartsWith(tokSetup))
                        {
                            ReadItem(tr);
                            MoveToNextSetupItem(tr);
                        }
                    }

                    return;
                }
                catch (Exception ex)
                {
                    // Read or parse errors, such as a date DateTime.Parse rejects, end the import
                    // with a message box, and rows already added stay in the table.
                    MessageBox.Show(String.Format("Es ist ein Fehler beim Einlesen der Datei '{0}' aufgetreten: {1}", _fileName, ex.Message), "Tallatix Ereignisanzeige");
                }
            }
        }

        /// <summary>
        /// Der String schaut so aus (5/6 Zeilen)
        /// Setup :     Monatsabschluss  V7.0.0.5
        /// Systemdatum:  15.06.2012 Systemzeit: 08:59:16 
        /// <leerzeile>
        /// Logzeile 1
        /// Logzeil 2
        /// <leerzeile> | "Setup :"
        /// </summary>
        private void ReadItem(TextReader tr)
        {
            String PrName = Regex.Match(_lookAheadLine, @"^Setup :\s+(?<name>.*)$").Groups["name"].Value;
            DateTime logDate = DateTime.MinValue;

            //Systemdatum und -zeit suchen
            string date = "";
            string time = "";
            do
            {
                _lookAheadLine = tr.ReadLine();
                if (_lookAheadLine == null)
                {
                    return;
                }
                // The header section runs until a blank or whitespace-only line. A later matching
                // line overwrites the date from an earlier one.
                Match m = Regex.Match(_lookAheadLine, @"^Systemdatum:\s+(?<date>(\d|\.)+)\s+Systemzeit: (?<time>.*)");
                if (m.Groups["date"].Success && m.Groups["time"].Success)
                {
                    date = m.Groups["date"].Value;
                    time = m.Groups["time"].Value;
                    if (date != "" && time != "")
                    {
                        IFormatProvider culture = new CultureInfo("de-DE");
                        // German culture reads the day before the month, so "01.02.2013 10:00:00"
                        // becomes 1 February 2013.
                        logDate = DateTime.Parse(date + " " + time, culture);
                    }
                }
                //lese bis zur Leerzeile
            } while (_lookAheadLine.Trim() != "");

            //bis zum setup oder dateiEnd lesen
            String Description = "";
            // Lines are joined with ", " until an empty line, end of file or the next header. A
            // whitespace-only line counts as text here.
            while (!String.IsNullOrEmpty(_lookAheadLine = tr.ReadLine()) && !_lookAheadLine.StartsWith(tokSetup))
            {
                if (Description == "")
                {
                    Description = _lookAheadLine;
                }
                else
                {
                    Description = Description + ", " + _lookAheadLine;
                }
            }

            DataSetLogViewer.LogItemsRow row = _logItems.NewLogItemsRow();

            row.ColProdukt = PrName;
            row.ColCompanyId = "";
            row.ColCompanyName = "<Allgemein>";
            row.ColArea = "Installation";
            // Without a parsed date, ColDate is left unset.
            if (logDate != DateTime.MinValue)
            {
                row.ColDate = logDate;
            }
            row.ColLevel = "Info";
            row.ColDescription = Description;

            _logItems.Rows.Add(row);

        }

        private void MoveToNextSetupItem(TextReader tr)
        {
            // Only a blank line that ended the description needs skipping. Every following line is
            // dropped until a header or end of file is reached.
            if (_lookAheadLine == "")
            {
                while (true)
                {
                    _lookAheadLine = tr.ReadLine();
                    if (_lookAheadLine == null)
                    {
                        break;
                    }
                    if (_lookAheadLine.StartsWith(tokSetup))
                    {
                        break;
                    }
                    if (_lookAheadLine == "")
                    {
                        continue;
                    }
                }
            }
        }
        #endregion


    }
}
