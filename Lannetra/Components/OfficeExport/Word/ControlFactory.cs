/*
 * Turns the elements of a Word document into a tree of controls by offering each element to the
 * imported builders and registering what they create with the document. CreateChildContentControls
 * walks an element's children. CreateControl either registers a created control and, when its
 * builder asks, descends into that control's element with the control as parent, or descends into
 * the element with the parent unchanged. CopyAndAppendTo reuses this walk on a cloned element. The
 * two static helpers read a content control's alias and tag and the parameters encoded in the tag.
 */
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using ClosedXML.Excel;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using System.Collections.ObjectModel;

namespace Lannetra.Components.OfficeExport.Word
{
    internal class ControlFactory
    {
        /// <summary>
        /// Filled by composition with the exported builders; it must be set before any element is
        /// processed.
        /// </summary>
        [ImportMany(typeof(IControlBuilder))]
        internal Collection<IControlBuilder> ControlBuilders { get; set; }

        internal List<Control> CreateChildContentControls(Document document, OpenXmlElement element, Control parentControl)
        {
            var contentControls = new List<Control>();

            if (element == null) return contentControls;

            foreach (var childElement in element.ChildElements.OfType<OpenXmlElement>())
            {
                contentControls.AddRange(this.CreateControl(document, parentControl, childElement));
            }

            return contentControls;
        }

        private List<Control> CreateControl(Document document, Control parentControl, OpenXmlElement childElement)
        {
            var createdControls = new List<Control>();
            var processChildElements = false;

            Control control = null;
            // The first builder that returns a control wins, and processChildElements then holds
            // that builder's answer.
            foreach (var controlBuilder in ControlBuilders)
            {
                control = controlBuilder.TryCreate(document, childElement, parentControl, out processChildElements).FirstOrDefault();

                if (control != null)
                {
                    break;
                }
            }

            if (control != null)
            {
                document.Add(control);
                createdControls.Add(control);

                // Nested controls get this control as parent and are registered by the recursive
                // call.
                if (processChildElements)
                {
                    var childs = this.CreateChildContentControls(document, control.XmlElement, control);
                    if (childs.Any())
                    {
                        createdControls.AddRange(childs);
                    }
                }
            }
            else
            {
                // Elements that no builder claims are passed through: their nested controls attach
                // to the nearest claimed ancestor.
                var childs = this.CreateChildContentControls(document, childElement, parentControl);
                if (childs.Any())
                {
                    createdControls.AddRange(childs);
                }
            }

            return createdControls;
        }

        /// <summary>
        /// Appends a deep copy of the control's element to the content of the parent control and
        /// registers the controls found in the copy, under that parent.
        /// </summary>
        internal Control CopyAndAppendTo(Document document, Control control, Control parentControl)
        {
            var copy = control.XmlElement.CloneNode(true);
            // Falls back to the parent's own element when it has no block content child.
            var content = parentControl.XmlElement.GetFirstChild<SdtContentBlock>() ?? parentControl.XmlElement;
            content.AppendChild(copy);
            // Returns the control built for the copy's root or, when no builder claims the root,
            // the first control found inside it.
            return this.CreateControl(document, parentControl, copy).FirstOrDefault();
        }

        internal static void ExtractContentControlParameters(string value, NameValueCollection contentControlParams)
        {
            if (string.IsNullOrWhiteSpace(value)) return;

            // A tag without '|' is taken whole as the name: for example, 'Amount' gives
            // name=Amount and no type.
            if (!value.Contains("|"))
            {
                contentControlParams["name"] = value;
                return;
            }

            try
            {
                // Each part is key:value, so 'type:SimpleControl|name:Amount' gives
                // type=SimpleControl and name=Amount, and text after a second colon is dropped. A
                // part without a colon throws here and ends parsing, keeping the pairs added
                // before it. A repeated key is added again, so its lookup returns the values
                // joined by commas.
                var s = value.Split('|');
                Array.ForEach(s,
                    p => contentControlParams.Add(p.Split(':')[0], p.Split(':')[1]));
            }
            catch (IndexOutOfRangeException)
            {
            }
        }

        internal static void ExtractTitleAndTag(SdtElement item, out string title, out string tag)
        {
            // A missing alias or tag leaves an empty string, never null.
            title = string.Empty;
            tag = string.Empty;

            // set the title
            var sdtAlias = item.SdtProperties.GetFirstChild<SdtAlias>();
            if (sdtAlias != null && sdtAlias.Val != null && sdtAlias.Val.HasValue)
            {
                title = sdtAlias.Val.Value;
            }

            // set the tag
            var sdtTag = item.SdtProperties.GetFirstChild<Tag>();
            if (sdtTag != null && sdtTag.Val != null && sdtTag.Val.HasValue)
            {
                tag = sdtTag.Val.Value;
            }
        }
    }
}
