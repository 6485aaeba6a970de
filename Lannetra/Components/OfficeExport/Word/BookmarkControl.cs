/*
 * Builds a control for each named Word bookmark start and, when processed, replaces the text
 * between that start and its matching end with the control's Text. TryCreate acts as a builder
 * that the factory calls for each element. It ignores elements that aren't a BookmarkStart, and
 * bookmark names beginning with OLE_LINK or _GoBack. Process walks the siblings that follow the
 * start element. It separates text at the bookmark's own level from text inside bookmarks opened
 * after it, and writes the new text into the first element of whichever group is used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

namespace Lannetra.Components.OfficeExport.Word
{
    [Export(typeof(IControlBuilder))]
    public class BookmarkControl : Control, IControlBuilder
    {
        internal BookmarkControl() { }

        public BookmarkControl(Document document, OpenXmlElement openXmlElement, string name, string title, string tag, Control parentControl)
            : base(document, openXmlElement, name, "BookmarkControl", title, tag, parentControl) { }

        public string Text
        {
            get { return this.GetData<string>("text"); }
            set { this.SetData("text", value); }
        }

        public IEnumerable<Control> TryCreate(Document document, OpenXmlElement xmlElement, Control parentControl, out bool processChildElements)
        {
            var controls = new List<BookmarkControl>();

            FxWord.Check.IsNotNull(document, "document");
            FxWord.Check.IsNotNull(document, "openXmlElement");

            // The factory does not look inside a bookmark start for further controls.
            processChildElements = false;

            var bookmarkStart = xmlElement as BookmarkStart;
            if (bookmarkStart == null || bookmarkStart.Name == null)
            {
                return controls;
            }
           
            // OLE_LINK is matched case-sensitively and _GoBack in any case; bookmarks with either
            // prefix produce no control.
            if (bookmarkStart.Name.Value.StartsWith("OLE_LINK", StringComparison.Ordinal) ||
                bookmarkStart.Name.Value.StartsWith("_GoBack", StringComparison.OrdinalIgnoreCase))
            {
                return controls;
            }

            // The bookmark name serves as name, title and tag; Text stays unset until a caller
            // assigns it.
            var bookmarkControl = new BookmarkControl(document, bookmarkStart, bookmarkStart.Name, bookmarkStart.Name, bookmarkStart.Name, parentControl);
            controls.Add(bookmarkControl);

            return controls;
        }

        public override void Process()
        {
            var id = ((BookmarkStart)this.XmlElement).Id;

            var siblingXmlElement = this.XmlElement.NextSibling();

            // i counts only siblings that are neither a bookmark start nor a bookmark end, so the
            // scan stops after 1001 such siblings even if it never reaches the matching end.
            var i = 0;
            var nestedBookmarLevel = 0;
            var textElements = new List<Text>();
            var textElementInNestedBookmarks = new List<Text>();

            while (siblingXmlElement != null)
            {
                if (i > 1000)
                {
                    break;
                }

                // Each later bookmark start deepens the nesting, and text after it goes to the
                // nested list until bookmark ends bring the level back to zero.
                if (siblingXmlElement is BookmarkStart)
                {
                    nestedBookmarLevel++;
                    siblingXmlElement = siblingXmlElement.NextSibling();
                    continue;
                }

                var bookmarkEnd = siblingXmlElement as BookmarkEnd;
                if (bookmarkEnd != null)
                {
                    // Only the end whose Id equals this start's Id closes the scan; with LineBreak
                    // set, a Break is inserted right after that end, inside the same parent.
                    if (string.Compare(id, bookmarkEnd.Id, StringComparison.Ordinal) == 0)
                    {
                        if (LineBreak)
                        {
                            siblingXmlElement.Parent.InsertAfter(new Break(), siblingXmlElement);
                        }  
                        break;
                    }

                    // Any other end lowers the level but never below zero, so the end of a
                    // bookmark opened before this one leaves the level unchanged.
                    if (nestedBookmarLevel > 0)
                    {
                        nestedBookmarLevel--;
                    }
                    siblingXmlElement = siblingXmlElement.NextSibling();
                    continue;
                }

                siblingXmlElement.Descendants<Text>().ToList().ForEach(t =>
                {
                    if (nestedBookmarLevel != 0)
                    {
                        textElementInNestedBookmarks.Add(t);
                    }
                    else
                    {
                        textElements.Add(t);
                    }
                });

                siblingXmlElement = siblingXmlElement.NextSibling();

                i++;
            }

            // Direct text wins. For example, with texts 'a' and 'b' at level zero and 'c' in a
            // nested bookmark, 'a' becomes Text, 'b' becomes empty and 'c' stays as it is. Nested
            // text is used only when there is no direct text, and with neither nothing changes.
            if (textElements.Count <= 0)
            {
                if (textElementInNestedBookmarks.Count > 0)
                {
                    textElementInNestedBookmarks.ForEach(c => c.Text = string.Empty);
                    textElementInNestedBookmarks.First().Text = this.Text;
                }
            }
            else
            {
                textElements.ForEach(c => c.Text = string.Empty);
                textElements.First().Text = this.Text;
            }
        }
    }
}
