/*
 * Fills a Word table held inside a content control with the rows of a DataSet's "Default" table.
 * TryCreate accepts a content control only if its tag's "type" parameter names this class, and
 * copies every tag parameter into the new control's data. Process uses the last row of the first
 * table as a model and clones it once per data row. In each clone it fills the child controls
 * named after the columns, appends the clone to the table, then drops the model row and calls
 * Remove on itself.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data;
using System.Linq;

namespace Lannetra.Components.OfficeExport.Word
{
    [Export(typeof(IControlBuilder))]
    public class SimpleTableControl : Control, IControlBuilder
    {
        internal SimpleTableControl() { }
        public SimpleTableControl(Document document, SdtElement openXmlElement, string name, string title, string tag, global::Lannetra.Components.OfficeExport.Word.Control parentControl)
        : base(document, openXmlElement, name, "SimpleTableControl", title, tag, parentControl)
        { }

        public DataSet DataSet
        {
            // The DataSet lives in the control's data store under the key "dataSet" and must be
            // set before Process runs.
            get { return GetData<DataSet>("dataSet"); }
            set { SetData("dataSet", value); }
        }

        #region IControlBuilder Members

        public IEnumerable<Control> TryCreate(Document document, OpenXmlElement xmlElement, global::Lannetra.Components.OfficeExport.Word.Control parentControl, out bool processChildElements)
        {
            FxWord.Check.IsNotNull(document, "document");
            FxWord.Check.IsNotNull(document, "openXmlElement");

            var result = new List<SimpleTableControl>();

            // This is set to true on every path, including when no control is created.
            processChildElements = true;

            var sdtElement = xmlElement as SdtElement;
            // Any element that is not a content control yields an empty list.
            if (sdtElement == null) { return result; }


            string title;
            string tag;
            ControlFactory.ExtractTitleAndTag(sdtElement, out title, out tag);

            var ccParams = new System.Collections.Specialized.NameValueCollection();
            ControlFactory.ExtractContentControlParameters(tag, ccParams);

            string controlType = ccParams["type"];
            if (string.IsNullOrWhiteSpace(controlType)) { return result; }
            // The match ignores case, so "simpletablecontrol" is accepted; a blank or different
            // type returns an empty list.
            if (string.Compare(controlType, "SimpleTableControl", StringComparison.OrdinalIgnoreCase) != 0) { return result; }

            var control = new SimpleTableControl(document, sdtElement, ccParams["name"], title, tag, parentControl);
            // Every tag parameter, including "type" and "name", is copied into the data store.
            foreach (string key in ccParams.AllKeys)
                control.SetData(key, ccParams[key]);

            result.Add(control);
            return result;
        }

        #endregion

        public override void Process()
        {
            FxWord.Check.NotNull(DataSet, "DataSet");
            FxWord.Check.ThrowIf(this, !DataSet.Tables.Contains("Default"), "The DataSet contains no table named 'Default'.");

            // Only the first table descendant is filled; if there is none, Process returns without
            // changing anything.
            var mainTable = XmlElement.Descendants<Table>().FirstOrDefault();
            if (mainTable == null) { return; }

            // Last() throws if the table has no rows.
            var modelRow = mainTable.Elements<TableRow>().Last();

            foreach (DataRow row in DataSet.Tables["Default"].Rows)
            {
                TableRow clonedRow = (TableRow)modelRow.CloneNode(true);

                // The clone's child controls are created with a null parent.
                var controlsInRow = Document.ControlFactory.CreateChildContentControls(Document, clonedRow, null);

                foreach (DataColumn column in DataSet.Tables["Default"].Columns)
                {
                    // Controls are matched by exact, case-sensitive name, and columns with no
                    // matching control are skipped.
                    var cellControls = controlsInRow.Where(c => c.Name == column.ColumnName).ToList();
                    if (cellControls.Any())
                    {
                        // Each match is cast to SimpleControl, so a control of another type throws
                        // an InvalidCastException. A DBNull value becomes an empty string.
                        cellControls.ToList().ForEach(c =>
                        {
                            ((SimpleControl)c).Text = row[column.ColumnName].ToString();
                            c.Process();

                        });
                    }
                }


                // Clones go after the model row, so three data rows give: model, r1, r2, r3. Once
                // the model is removed, the rows stay in DataSet order. With zero data rows, only
                // the model row is removed.
                mainTable.AppendChild(clonedRow);
            }

            modelRow.Remove();
            this.Remove();
        }
    }
}
