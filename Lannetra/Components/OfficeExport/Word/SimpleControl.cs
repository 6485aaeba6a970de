/*
 * Represents a named content control whose text is replaced by a single value. TryCreate claims
 * content controls whose tag carries a name and either no type or type SimpleControl. It stores
 * every tag parameter as data and lets the factory look for controls nested inside. Process writes
 * Text into the element and then removes the control through the document.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using System.Collections.Specialized;

namespace Lannetra.Components.OfficeExport.Word
{
    [Export(typeof(IControlBuilder))]
    public class SimpleControl : Control, IControlBuilder
    {
        internal SimpleControl() { }

        public SimpleControl(Document document, SdtElement openXmlElement, string name, string title, string tag, Control parentControl)
            : base(document, openXmlElement, name, "SimpleControl", title, tag, parentControl) { }

        public string Text
        {
            get { return this.GetData<string>("text"); }
            set { this.SetData("text", value); }
        }

        public IEnumerable<Control> TryCreate(Document document, OpenXmlElement xmlElement, Control parentControl, out bool processChildElements) 
        {
            FxWord.Check.IsNotNull(document, "document");
            FxWord.Check.IsNotNull(document, "openXmlElement");

            var controls = new List<SimpleControl>();
            
            // Set before any check, so it is true on every return; the factory reads it only when
            // a control comes back.
            processChildElements = true;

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

            var typeName = contentControlParams["type"];
            // A missing type still qualifies, so a bare tag such as 'Amount' yields a simple
            // control named Amount.
            if (!string.IsNullOrEmpty(typeName) && string.Compare(typeName, "SimpleControl", StringComparison.OrdinalIgnoreCase) != 0)
            {
                return controls;
            }

            var name = contentControlParams["name"];
            // A content control without a name, such as one with an empty tag, is left to the
            // other builders or scanned for nested controls.
            if (string.IsNullOrWhiteSpace(name))
            {
                return controls;
            }

            var simpleControl = new SimpleControl(document, sdtElement, name, title, tag, parentControl);

            // Tag parameters, including name and type, become data, so a 'text' key in the tag
            // sets the initial Text.
            foreach (var key in contentControlParams.AllKeys)
            {
                simpleControl.SetData(key, contentControlParams[key]);
            }

            controls.Add(simpleControl);    

            return controls;
        }

        public override void Process()
        {
            var sdt = this.XmlElement;

            // if a content control contains multiple runs clear the text of all runs and
            // set the text to the first run
            sdt.Descendants<Text>().ToList().ForEach(t => t.Text = string.Empty);
            // When the content control holds no Text element, a new run carries the text.
            var firstText = sdt.Descendants<Text>().FirstOrDefault();
            if (firstText != null)
            {
                firstText.Text = this.Text;
            }
            else
            {
                // Prefers the first paragraph, then the first inline content element; with
                // neither, nothing is written.
                var container = (OpenXmlElement)sdt.Descendants<Paragraph>().FirstOrDefault()
                    ?? sdt.Descendants<SdtContentRun>().FirstOrDefault();
                if (container != null)
                {
                    container.AppendChild(new Run(new Text(this.Text ?? string.Empty)));
                }
            }

            this.Remove();
        }
    }
}
