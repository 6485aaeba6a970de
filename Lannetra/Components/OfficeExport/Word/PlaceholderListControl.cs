/*
 * Expands a list content control from a data set. For each row of the table named Default, it
 * copies a named template control into this control's content and fills the simple controls inside
 * the copy from that row's columns. TryCreate claims only content controls whose tag declares type
 * PlaceholderListControl, and copies every tag parameter into the control's data. DataSet and
 * TemplateControlName are therefore set either through the tag or by a caller before Process.
 * After all rows are done, the list control and the template are taken out of the document.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using System.Globalization;
using System.Collections.Specialized;
using System.Data;

namespace Lannetra.Components.OfficeExport.Word
{
    [Export(typeof(IControlBuilder))]
    public class PlaceholderListControl : Control, IControlBuilder
    {
        internal PlaceholderListControl() { }

        public PlaceholderListControl(Document document, SdtElement openXmlElement, string name, string title, string tag, Control parentControl)
            : base(document, openXmlElement, name, "PlaceholderListControl", title, tag, parentControl) { }

        public IEnumerable<Control> TryCreate(Document document, OpenXmlElement xmlElement, Control parentControl, out bool processChildElements)
        {
            var controls = new List<PlaceholderListControl>();

            FxWord.Check.IsNotNull(document, "document");
            FxWord.Check.IsNotNull(document, "openXmlElement");

            // Nested elements aren't scanned for controls here.
            processChildElements = false;

            var sdtElement = xmlElement as SdtElement;
            if (sdtElement == null)
            {
                return controls;
            }

            string title;
            string tag;

            ControlFactory.ExtractTitleAndTag(sdtElement, out title, out tag);

            var contentControlParams = new NameValueCollection();
            ControlFactory.ExtractContentControlParameters(tag, contentControlParams);

            // Unlike SimpleControl, this builder requires an explicit type; a tag with this type
            // but no name makes the base constructor throw.
            var typeName = contentControlParams["type"];
            if (string.IsNullOrWhiteSpace(typeName))
            {
                return controls;
            }

            if (string.Compare(typeName, "PlaceholderListControl", StringComparison.OrdinalIgnoreCase) != 0)
            {
                return controls;
            }

            var placeholderListControl = new PlaceholderListControl(document, sdtElement, contentControlParams["name"], title, tag, parentControl);

            // Every parameter becomes data under its key, so 'templateControlName:Row' in the tag
            // sets TemplateControlName to Row. Data keys are case-sensitive.
            foreach (var key in contentControlParams.AllKeys)
            {
                placeholderListControl.SetData(key, contentControlParams[key]);
            }

            controls.Add(placeholderListControl);

            return controls;
        }

        public DataSet DataSet
        {
            get { return this.GetData<DataSet>("dataSet"); }
            set { this.SetData("dataSet", value); }
        }

        public string TemplateControlName
        {
            get { return this.GetData<string>("templateControlName"); }
            set { this.SetData("templateControlName", value); }
        }

        public override void Process()
        {
            FxWord.Check.NotNull(this.DataSet, "DataSet");
            FxWord.Check.IsNullOrWhiteSpace(this.TemplateControlName, "TemplateControlName");
            FxWord.Check.ThrowIf(this, !this.DataSet.Tables.Contains("Default"), "The DataSet contains no table named 'Default'.");

            // Searches all document controls, not just this control's descendants, for an exact
            // SimpleTemplateControl with that name, compared case-insensitively.
            var template = this.Document.Controls.GetByName<SimpleTemplateControl>(this.TemplateControlName).FirstOrDefault();
            FxWord.Check.ThrowIf(this, template == null, string.Format(CultureInfo.InvariantCulture, "Template content control {0} not found.", this.TemplateControlName));

            // Makes one copy per row, appended in row order: three rows give three copies after
            // any existing content.
            foreach (DataRow row in this.DataSet.Tables["Default"].Rows)
            {
                var control = this.Document.ControlFactory.CopyAndAppendTo(this.Document, template, this) as SimpleTemplateControl;
                FxWord.Check.ThrowIf(this, control == null, "Fail to copy the template control.");
                foreach (DataColumn column in this.DataSet.Tables["Default"].Columns)
                {
                    // Columns map by name to SimpleControl descendants of the copy. A column with
                    // no matching control is ignored, and a DBNull cell becomes an empty string.
                    control.Descendants.GetByName<SimpleControl>(column.ColumnName)
                        .ToList()
                        .ForEach(c =>
                            {
                                c.Text = row[column.ColumnName].ToString();
                                c.Process();
                            });
                }
                control.Remove();
            }
            // Every row copies the template, so it is deleted only after the loop ends.
            this.Remove();
            this.Document.Delete(template);
        }
    }
}
