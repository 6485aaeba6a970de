/*
 * Builds German-locale A4 RTF reports from an XML element. Each entry point creates a document,
 * sets its default font and margins through InitializeRtf, then hands the document to section
 * writers in a fixed order. Section text passes through AddParagraph and SetText. These
 * HTML-decode the text, strip the <b>/<i> tags and reapply them as character formats over index
 * ranges that GetFormatRegions computes. AddHeaderAndBody pulls the contents of named descendant
 * elements out of the XML and writes them under a bold topic header. A COM dual interface declares
 * the report operations for outside callers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Elistia.DotNetRtfWriter;
using System.Text.RegularExpressions;
using System.Net;
using System.Runtime.InteropServices;

namespace Lannetra.DSGVOAccessRight
{
    public class RtfGenerator
    {
        /// <summary>
        /// Matches only the four exact lower-case tags &lt;b&gt;, &lt;/b&gt;, &lt;i&gt; and
        /// &lt;/i&gt;; Captures[0] is the whole match, so the group adds nothing separate.
        /// </summary>
        private const string tagPattern = "(</?[bi]>)";

        /// <summary>
        /// Writes the sections onto one document in order: letter, mandatory information, personal
        /// data. AddLetter's result is inverted, so when it returns false the mandatory-information
        /// writer is told to add the common information.
        /// </summary>
        public static RtfDocument CreateDataAccessReport(XElement xElem)
        {
            RtfDocument rtfDocument = CreateRtfDocument();

            InitializeRtf(rtfDocument);

            var addCommonMandatoryInformations = !LetterWriter.AddLetter(rtfDocument, xElem);

            MandatoryInfoWriter.AddMandatoryInformation(rtfDocument, xElem, addCommonMandatoryInformations);

            PersonalDataWriter.AddPersonalData(rtfDocument, xElem);

            return rtfDocument;
        }

        /// <summary>
        /// Same setup as CreateDataAccessReport, but only the personal-data section is written,
        /// with no letter or mandatory information.
        /// </summary>
        internal static RtfDocument ExportPersonalData(XElement xElem)
        {
            RtfDocument rtfDocument = CreateRtfDocument();

            InitializeRtf(rtfDocument);

            PersonalDataWriter.AddPersonalData(rtfDocument, xElem);

            return rtfDocument;
        }

        internal static void AddParagraph(RtfDocument rtfDocument, string text, int topMargin)
        {
            RtfParagraph rtfPar = rtfDocument.addParagraph();
            rtfPar.Alignment = Align.FullyJustify;
            rtfPar.Margins[Direction.Top] = topMargin;
            SetText(rtfPar, text);
        }

        internal static void SetText(RtfParagraph par, string text)
        {
            // Decoding happens before tag matching, so entity-escaped tags, such as those
            // XElement.ToString produces for text content, also become formatting. The region
            // indexes are computed on the same decoded string that RemoveStyles strips.
            string unescapedText = WebUtility.HtmlDecode(text);
            par.setText(RemoveStyles(unescapedText));
            List<FormatRegion> regions = GetFormatRegions(unescapedText);
            SetStyles(par, regions);
        }

        private static string RemoveStyles(string text)
        {
            Regex regex = new Regex(tagPattern);
            return regex.Replace(text, "");
        }

        private static void SetStyles(RtfParagraph par, List<FormatRegion> regions)
        {
            foreach (FormatRegion region in regions)
            {
                // RegionEnd is inclusive, because GetFormatRegions computes it as the index of the
                // last styled character.
                par.addCharFormat(region.RegionStart, region.RegionEnd).FontStyle.addStyle(region.StyleFlag);
            }
        }

        /// <summary>
        /// Converts tag positions into inclusive start/end indexes in the tag-free text.
        /// textLenUptoLastMatch holds the total length of the tags already passed, so subtracting
        /// it maps a match index into stripped coordinates. Example: in 'a&lt;b&gt;bc&lt;/b&gt;d'
        /// the &lt;b&gt; at 1 gives start 1 and the &lt;/b&gt; at 6 gives end 6-3-1=2, covering
        /// 'bc' in 'abcd'.
        /// </summary>
        internal static List<FormatRegion> GetFormatRegions(string text)
        {
            List<FormatRegion> regions = new List<FormatRegion>();
            Regex regex = new Regex(tagPattern);
            int textLenUptoLastMatch = 0;
            int boldStartIdx = 0;
            int italicStartIdx = 0;
            bool boldStarted = false;
            bool italicStarted = false;
            MatchCollection matches = regex.Matches(text);

            foreach (Match match in matches)
            {
                string tag = match.Captures[0].ToString();
                switch (tag)
                {
                    case "<b>":
                        boldStartIdx = match.Index - textLenUptoLastMatch;
                        boldStarted = true;
                        textLenUptoLastMatch += tag.Length;
                        break;

                    case "</b>":
                        // While italic is open the bold run is also italic; the italic text before
                        // it is emitted separately below, and italic restarts where bold ends.
                        // Example: '<i>ab<b>cd</b>ef</i>' yields Bold|Italic 2..3 and Italic 0..1
                        // here, then Italic 4..5 at </i>.
                        regions.Add(new FormatRegion(italicStarted ? FontStyleFlag.Bold | FontStyleFlag.Italic : FontStyleFlag.Bold,
                            boldStartIdx, match.Index - textLenUptoLastMatch - 1));
                        boldStarted = false;

                        if (italicStarted) // <b> was started inside an <i> tag, reset italicStartIdx next time italic starts/ends
                        {
                            // Skipped when bold opened at the same position as italic, which would
                            // give an empty italic range.
                            if (boldStartIdx > italicStartIdx)
                            {
                                regions.Add(new FormatRegion(FontStyleFlag.Italic, italicStartIdx, boldStartIdx - 1));
                            }
                            italicStartIdx = match.Index - textLenUptoLastMatch;
                        }

                        // 4 is the length of the closing tag, so later indexes shift past it.
                        textLenUptoLastMatch += 4;
                        break;

                    case "<i>":
                        italicStartIdx = match.Index - textLenUptoLastMatch;
                        italicStarted = true;
                        textLenUptoLastMatch += tag.Length;
                        break;

                    case "</i>":
                        // Mirrors the </b> case: a run closed while bold is open is bold-italic,
                        // the bold text before it is emitted separately, and bold restarts after
                        // it.
                        regions.Add(new FormatRegion(boldStarted ? FontStyleFlag.Bold | FontStyleFlag.Italic : FontStyleFlag.Italic,
                            italicStartIdx, match.Index - textLenUptoLastMatch - 1));
                        italicStarted = false;

                        if (boldStarted) // <i> was started inside an <b> tag, reset boldStartIdx next time bold starts/ends
                        {
                            if (italicStartIdx > boldStartIdx)
                            {
                                regions.Add(new FormatRegion(FontStyleFlag.Bold, boldStartIdx, italicStartIdx - 1));
                            }
                            boldStartIdx = match.Index - textLenUptoLastMatch;
                        }

                        textLenUptoLastMatch += 4;
                        break;

                    default:
                        break;
                }
            }

            return regions;
        }

        internal static void AddTopicHeader(RtfDocument rtfDocument, string header)
        {
            AddHeader(rtfDocument, header, 14);
        }
        /// <summary>
        /// Sets the document-wide default font to Calibri at size 11 and fixes the left and right
        /// page margins; both entry points call it right after creating the document.
        /// </summary>
        internal static void InitializeRtf(RtfDocument rtfDocument)
        {
            RtfCharFormat charFormat = rtfDocument.DefaultCharFormat;
            FontDescriptor fontDescriptor = rtfDocument.createFont("Calibri");
            charFormat.Font = fontDescriptor;
            charFormat.AnsiFont = fontDescriptor;
            charFormat.FontSize = 11;
            rtfDocument.Margins[Direction.Left] = 80.0f;
            rtfDocument.Margins[Direction.Right] = 70.0f;
        }

        internal static RtfDocument CreateRtfDocument()
        {
            return new RtfDocument(PaperSize.A4, PaperOrientation.Portrait, Lcid.German);
        }

        internal static void AddHeaderAndBody(RtfDocument rtfDocument, string title, string defaultBody,
            string elementName, XElement rootElement)
        {
            // Stays true only when no matching descendant exists; in that case defaultBody is
            // written under the header at the end.
            bool defaultBodyAdded = true;

            if (rootElement != null)
            {
                var descendants = from item in rootElement.Descendants(elementName) select item;
                foreach (XElement descendant in descendants)
                {
                    // Serializes the whole element and strips its own tags, keeping inner markup
                    // such as <b>/<i> for SetText. The pattern matches only attribute-free forms
                    // like <name>, </name> and <name/>.
                    string text = RemoveElement(descendant.ToString(), elementName);

                    // The query runs again for each comparison, and the first element is
                    // recognised by reference. Only that element gets the header, and its empty
                    // text is replaced by defaultBody.
                    if (descendants.First() == descendant)
                    {
                        defaultBodyAdded = false;
                        AddTopicHeader(rtfDocument, title);
                        text = string.IsNullOrEmpty(text) ? defaultBody : text;
                    }

                    AddParagraph(rtfDocument, text, 0);
                }
            }

            if (defaultBodyAdded && !string.IsNullOrEmpty(defaultBody))
            {
                AddTopicHeader(rtfDocument, title);
                AddParagraph(rtfDocument, defaultBody, 0);
            }
        }

        /// <summary>
        /// Like the overload above but with no fallback: nothing, not even the header, is written
        /// when rootElement is null or has no matching descendants.
        /// </summary>
        internal static void AddHeaderAndBody(RtfDocument rtfDocument, string title,
            string elementName, XElement rootElement)
        {
            if (rootElement != null)
            {
                var descendants = from item in rootElement.Descendants(elementName) select item;
                foreach (XElement descendant in descendants)
                {
                    string text = RemoveElement(descendant.ToString(), elementName);
                    if (descendants.First() == descendant)
                    {
                        AddTopicHeader(rtfDocument, title);
                    }
                    AddParagraph(rtfDocument, text, 0);
                }
            }
        }

        private static string RemoveElement(string text, string element)
        {
            Regex regex = new Regex("</?" + element + "\\s*/?>");
            return regex.Replace(text, "");
        }

        internal static void AddHeader(RtfDocument rtfDocument, string header, int topMargin)
        {
            RtfParagraph rtfPar = rtfDocument.addParagraph();
            RtfCharFormat rtfCharFormat = rtfPar.addCharFormat();
            rtfCharFormat.FontSize = 11;
            rtfCharFormat.FontStyle.addStyle(FontStyleFlag.Bold);
            rtfPar.Alignment = Align.Left;
            rtfPar.Margins[Direction.Top] = topMargin;
            rtfPar.Margins[Direction.Bottom] = 4;
            // Header text is set as given, with no decoding or tag handling, unlike AddParagraph.
            rtfPar.setText(header);
        }
    }

    /// <summary>
    /// The dual interface lets COM clients call these methods both through the vtable and
    /// late-bound through IDispatch. The fixed GUID keeps the interface identity stable for them.
    /// </summary>
    [
     Guid("FF262454-CF4D-4AD4-A483-B95DD5807C00"),
     System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)
     ]
    public interface IPersonalDataReport
    {
        void GeneratePersonalDataReport(string personalDataXml, bool showInfoDlg);
        void ExportPersonalData(string personalDataXml, bool showInfoDlg);
        void CreateDSGVORtf(string personalDataXml);
    }

}
