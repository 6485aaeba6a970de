/*
 * Recognises content controls whose tag "type" parameter is SimpleTemplateControl and wraps each
 * one in a control. Processing that control only calls Remove on it. TryCreate follows the same
 * steps as SimpleTableControl: check the element, read the title and tag, parse the tag
 * parameters, and compare the type.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using System.Collections.Generic;
using System.ComponentModel.Composition;

namespace Lannetra.Components.OfficeExport.Word
{
    [Export(typeof(IControlBuilder))]
    public class SimpleTemplateControl : Control, IControlBuilder
    {
        internal SimpleTemplateControl() { }

        public SimpleTemplateControl(Document document, SdtElement openXmlElement, string name, string title, string tag, global::Lannetra.Components.OfficeExport.Word.Control parentControl)
        : base(document, openXmlElement, name, "SimpleTemplateControl", title, tag, parentControl)
        { }

        #region IControlBuilder Members

        public IEnumerable<Control> TryCreate(Document document, OpenXmlElement xmlElement, global::Lannetra.Components.OfficeExport.Word.Control parentControl, out bool processChildElements)
        {
            FxWord.Check.IsNotNull(document, "document");
            FxWord.Check.IsNotNull(document, "openXmlElement");

            var result = new List<SimpleTemplateControl>();

            // This is true on every path, whether or not a control is returned.
            processChildElements = true;

            var sdtElement = xmlElement as SdtElement;
            if (sdtElement == null) { return result; }


            string title;
            string tag;
            ControlFactory.ExtractTitleAndTag(sdtElement, out title, out tag);

            var ccParams = new System.Collections.Specialized.NameValueCollection();
            ControlFactory.ExtractContentControlParameters(tag, ccParams);

            string controlType = ccParams["type"];
            if (string.IsNullOrWhiteSpace(controlType)) { return result; }
            // The comparison ignores case; a missing, blank or different type gives an empty list.
            if (string.Compare(controlType, "SimpleTemplateControl", System.StringComparison.OrdinalIgnoreCase) != 0) { return result; }

            var control = new SimpleTemplateControl(document, sdtElement, ccParams["name"], title, tag, parentControl);
            // All tag parameters are stored as control data, although Process reads none of them.
            foreach (string key in ccParams.AllKeys)
                control.SetData(key, ccParams[key]);

            result.Add(control);
            return result;
        }

        #endregion

        public override void Process()
        {
            // No data is filled in; processing consists only of this Remove call.
            Remove();
        }
    }
}
