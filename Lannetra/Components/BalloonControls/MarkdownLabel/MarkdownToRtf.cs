/*
 * Converts lines of a small markdown subset into an RTF string, with one paragraph per input line.
 * ToRtf passes each line to convertLine, which resets the per-line fields and reads leading prefix
 * characters (heading marks, list numbers or bullets, leading emphasis markers) through
 * handlePrefix. The remaining characters go through processNormalCharacter, which collects plain
 * text in _sb and records bold and italic ranges as index pairs into that text. At the end of each
 * line the paragraph is created, sized and indented, and the ranges become character formats.
 * After rendering, a regex adds a tab stop to each hanging-indented paragraph, so the tab after a
 * bullet or number lines the text up with the indent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Elistia.DotNetRtfWriter;
using System.Drawing;

namespace Lannetra.Components.BalloonControls.MarkdownLabel
{
    public class MarkdownToRtf
    {
        /// <summary>
        /// Each value is an index into _bulletChars, so the enum order and the array order must
        /// stay the same; every style except Dash is drawn in the Wingdings 2 font.
        /// </summary>
        public enum UnsortedListBulletStyles { Dash = 0, SmallDot = 1, MediumDot = 2, LargeDot = 3, Star = 4, Diamond = 5, Square = 6, Checkmark = 7 }

        public UnsortedListBulletStyles UnsortedListBulletStyle { get; set; }
        /// <summary>
        /// Multiplied by the paragraph font size and by 1.3 to give the hanging indent of list
        /// items.
        /// </summary>
        public float IndentWidth { get; set; }
        public float LineSpacing { get; set; } //1.0 = single line, 2.0 = double lines, 1.5 = one and a half lines

        private FontDescriptor _myFont;
        private float _myFontSize;

        /// <summary>
        /// The index is the heading level, so index 0 is plain text; a "### " line gets 1.6 times
        /// the initial font size, and levels above 6 are clamped to the last entry.
        /// </summary>
        private static float[] _headingFontSizeMultiplicators = new float[] { 1.0f, 2.0f, 1.8f, 1.6f, 1.4f, 1.2f, 1.1f };

        System.Text.RegularExpressions.Regex rxIndent;

        private struct TextArea
        {
            /// <summary>
            /// Inclusive indices into _sb; End stays -1 while a range is still open.
            /// </summary>
            public Int32 Begin, End;
        }

        private struct TextFormat
        {
            public bool Italic;
            public bool Bold;
        }

        /// <summary>
        /// Per-line parser state, reset at the start of every convertLine call and shared by
        /// handlePrefix, processListItem and the bold and italic helpers.
        /// </summary>
        private bool _thisCharAsterisk, _isSortedList;
        /// <summary>
        /// _prefixEffectiveIdx is the index where content begins once the prefix characters are
        /// skipped.
        /// </summary>
        private int _boldLevel, _italicLevel, _prefixEffectiveIdx, _headingLevel;
        private bool _inLinePrefix, _prefixProcessed, _isUnsortedList;
        private bool _leftIndent, _isEscapedChar;
        private int _charIndexInLine;

        private List<TextArea> _boldAreas, _italicAreas;
        StringBuilder _listItemNumber, _sb;

        /// <summary>
        /// Builds an A4 landscape document that uses only the name and size of initialFont; a null
        /// sequence is treated as a single empty line, which gives one empty paragraph.
        /// </summary>
        public string ToRtf(IEnumerable<String> lines, Font initialFont)
        {
            RtfDocument doc = new RtfDocument(PaperSize.A4, PaperOrientation.Landscape, Lcid.English);
            _myFont = doc.createFont(initialFont.Name);
            _myFontSize = initialFont.Size;

            foreach (var line in lines ?? new[] { "" })
                convertLine(doc, line);

            string rtf = doc.render();

            // Must run after render because it rewrites the RTF text itself.
            rtf = addTabToIndentedParagraphs(rtf);

            return rtf;
        }

        //Creates a tab after each indented paragraph
        private string addTabToIndentedParagraphs(string rtfInput)
        {
            // Created on first use and reused on later calls.
            if (rxIndent == null)
                rxIndent = new Regex(@"\\li(\d+)\\fi-\1");

            // Matches a left indent \li followed by a negative first-line indent \fi- of the same
            // value, which is what convertLine produces for list items; $0 keeps the match and
            // \tx$1 appends a tab stop at that position, so \li520\fi-520 becomes
            // \li520\fi-520\tx520.
            return rxIndent.Replace(rtfInput, @"$0\tx$1");
        }

        /// <summary>
        /// Appends one paragraph for the line; every field the helpers use is reset here, so no
        /// state carries over from one line to the next.
        /// </summary>
        private void convertLine(RtfDocument doc, string line)
        {
            _thisCharAsterisk = false;
            _isSortedList = false;
            _boldLevel = 0;
            _italicLevel = 0;

            _inLinePrefix = true;
            _prefixEffectiveIdx = 0;
            _headingLevel = 0;
            _prefixProcessed = false;
            _isUnsortedList = false;
            _leftIndent = false;
            _isEscapedChar = false;

            _boldAreas = new List<TextArea>();
            _italicAreas = new List<TextArea>();
            _sb = new StringBuilder();
            _listItemNumber = new StringBuilder();
            char ch;

            for (int idx = 0; idx < line.Length; idx++)
            {
                _charIndexInLine = idx;

                ch = line[idx];

                // line prefixes

                if (_inLinePrefix)
                {
                    // The character that ends the prefix is not consumed here: the next block is
                    // not an else, so it is also handled as content in the same iteration.
                    handlePrefix(ch, idx);

                    // A line made only of prefix characters, such as "##", leaves prefix mode on
                    // its last character; content then starts past the end and the loop breaks,
                    // which gives an empty heading.
                    if (idx == line.Length - 1)
                        _inLinePrefix = false;
                }

                // line content

                if (!_inLinePrefix)
                {
                    // A line that starts with a space becomes an indented item without a bullet,
                    // because the character is a space at index 0 and only the tab is written.
                    processListItem(ch != ' ' || _charIndexInLine > 0);

                    if (!_prefixProcessed)
                    {
                        // On the first content iteration the index moves to where content really
                        // starts: for "## Title" it becomes 2, the space there is skipped, and the
                        // text is "Title" at heading level 2; for "12abc", which has no dot, it
                        // stays 0, so the digits are read again as text.
                        idx = _prefixEffectiveIdx; //prefixes could be multiple chars long
                        if (idx >= line.Length)
                            break;

                        ch = line[idx];

                        if (idx == 0 || ch != ' ') //prevents a leading space char in a bulleted list
                        {

                            if (!_isEscapedChar)
                                processNormalCharacter(ch);
                            else
                                _sb.Append(ch);
                        }
                    }
                    else
                    {
                        if (!_isEscapedChar)
                            processNormalCharacter(ch);
                        else
                            _sb.Append(ch);
                    }

                    // From here on, processListItem and the index jump are skipped for the rest of
                    // the line.
                    _prefixProcessed = true;
                    // A backslash sets _isEscapedChar in processNormalCharacter; the flag lasts
                    // into the next iteration, where that character is appended as it is, and is
                    // then cleared.
                    if (ch != '\\')
                        _isEscapedChar = false;
                }
            }

            par = doc.addParagraph();
            par.DefaultCharFormat.Font = _myFont;

            _headingLevel = Math.Min(_headingLevel, _headingFontSizeMultiplicators.Length - 1);
            // For example, a 12 point font at heading level 2 gives 21.6 points.
            par.DefaultCharFormat.FontSize = _myFontSize * _headingFontSizeMultiplicators[_headingLevel];
            if (LineSpacing > 0)
                par.LineSpacing = par.DefaultCharFormat.FontSize * LineSpacing * 1.29f;

            // Hanging indent: the left margin moves in and the first line moves back by the same
            // distance, so the bullet or number sits at the outer edge, and the tab after it
            // reaches the indent through the tab stop that addTabToIndentedParagraphs adds. With
            // 10 points and IndentWidth 2 the distance is 26.
            var indentDist = _leftIndent ? par.DefaultCharFormat.FontSize * 1.3f * IndentWidth : 0;
            par.Margins[Direction.Left] = indentDist;
            par.FirstLineIndent = -indentDist;

            par.setText(_sb.ToString());

            //unsorted lists in a different font so that the bullet char is displayed correctly
            if (_isUnsortedList && UnsortedListBulletStyle != UnsortedListBulletStyles.Dash)
            {
                // The range 0 to 0 covers only the first character, which is where processListItem
                // put the bullet.
                var cf = par.addCharFormat(0, 0);
                cf.Font = doc.createFont("Wingdings 2");
            }

            // Must come after setText, and it works on the par field set above.
            createBoldAndItalicAreas();
        }

        // line prefixes ---------------

        /// looks for markdown line prefixes, ignoring leading spaces
        private void handlePrefix(char ch, int idx)
        {
            // Called once per character while _inLinePrefix is set; a backslash or any character
            // without its own case ends the prefix. The backup remembers whether the previous
            // character was an asterisk.
            bool thisCharAsteriskBak = _thisCharAsterisk;
            _thisCharAsterisk = false;

            switch (ch)
            {
                case '\\':
                    _inLinePrefix = false;
                    break;
                case '*':
                    _thisCharAsterisk = true;
                    // Two asterisks in a row toggle bold.
                    if (thisCharAsteriskBak)
                    {
                        if (_boldLevel == 0)
                            startBold();
                        else
                            endBold();
                    }
                    break;
                case '#':
                    // Content starts after the last '#', and each '#' raises the heading level by
                    // one.
                    _prefixEffectiveIdx = Math.Max(_prefixEffectiveIdx, idx + 1);
                    _headingLevel++;
                    break;
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                    // Digits count as a list number only once a '.' follows; "1. item" then starts
                    // the paragraph text with "1." and a tab.
                    _listItemNumber.Append(ch);
                    break;
                case '.':
                    _listItemNumber.Append(ch);
                    _prefixEffectiveIdx = Math.Max(_prefixEffectiveIdx, idx + 1);
                    _isSortedList = true;
                    break;
                case ' ':
                    _inLinePrefix = false;
                    // A space right after an asterisk, or at the very start of the line, makes the
                    // line an unsorted list item whose content starts after the space, so "* item"
                    // gives a bullet, a tab and "item".
                    if (thisCharAsteriskBak || _charIndexInLine == 0)
                    {
                        thisCharAsteriskBak = false;
                        _isUnsortedList = true;
                        _prefixEffectiveIdx = Math.Max(_prefixEffectiveIdx, idx + 1);
                    }
                    break;
                case '_':
                    if (_italicLevel == 0)
                        startItalic();
                    else
                        endItalic();
                    break;
                default:
                    _inLinePrefix = false;
                    break;
            }

            // A single asterisk followed by some other character toggles bold, and content is set
            // to start no earlier than this character.
            if (thisCharAsteriskBak && _thisCharAsterisk == false)
            {
                if (_boldLevel == 0)
                    startBold();
                else
                    endBold();
                _prefixEffectiveIdx = Math.Max(_prefixEffectiveIdx, idx);
            }
        }

        /// processes list items
        private void processListItem(bool showBulletChar)
        {
            // Acts only before the first content character is written, so the number or bullet
            // always lands at index 0 of _sb, followed by a tab.
            if (!_prefixProcessed)
            {
                if (_isSortedList)
                {
                    _sb.Append(_listItemNumber).Append("\t");
                    _leftIndent = true;
                }
                if (_isUnsortedList)
                {
                    if (showBulletChar)
                        _sb.Append(_bulletChars[(int)UnsortedListBulletStyle]);
                    _sb.Append('\t');
                    _leftIndent = true;
                }
            }
        }


        // formatted line content ---------------

        /// looks for markdown inline characters
        private void processNormalCharacter(char ch)
        {
            // Each '*' toggles bold and each '_' toggles italic; a backslash writes nothing but
            // marks the next character to be taken as it is in convertLine.
            switch (ch)
            {
                case ' ':
                    _sb.Append(ch);
                    break;

                case '*':
                    if (_isEscapedChar)
                        _sb.Append(ch);
                    else
                    {
                        if (_boldLevel == 0)
                            startBold();
                        else if (_boldLevel == 1)
                            endBold();

                        if (_italicLevel == 1)  //compensate if previously 'italic' and '_' was expected rather than '*'
                        {
                            // Closing the italic range and reopening it at the same index splits
                            // it at the bold boundary, so the two ranges do not merely overlap.
                            endItalic();
                            startItalic();
                        }
                    }
                    break;

                case '_':
                    if (_isEscapedChar)
                        _sb.Append(ch);
                    else
                    {
                        if (_italicLevel == 0)
                            startItalic();
                        else if (_italicLevel == 1)
                            endItalic();

                        if (_boldLevel == 1)    //compensate if previously 'bold' and '*' was expected rather than '_'
                        {
                            endBold();
                            startBold();
                        }
                    }
                    break;

                case '\\': //escape char
                    _isEscapedChar = true;
                    break;

                default:
                    _sb.Append(ch);
                    break;
            }
        }

        private void startBold()
        {
            _boldLevel = 1;
            // Begin is the index that the next appended character will get.
            _boldAreas.Add(new TextArea { Begin = _sb.Length, End = -1 });
        }
        private void endBold()
        {
            _boldLevel = 0;

            // A bold range that received no characters is removed instead of closed.
            var lastArea = _boldAreas[_boldAreas.Count - 1];
            if (_sb.Length - 1 < lastArea.Begin) //e.g. for '\\*'
                _boldAreas.Remove(lastArea);
            else
                _boldAreas[_boldAreas.Count - 1] = new TextArea { Begin = lastArea.Begin, End = _sb.Length - 1 };
        }

        private void startItalic()
        {
            _italicLevel = 1;
            _italicAreas.Add(new TextArea { Begin = _sb.Length, End = -1 });
        }
        private void endItalic()
        {
            _italicLevel = 0;

            var lastArea = _italicAreas[_italicAreas.Count - 1];
            // End is the index of the last appended character; unlike endBold, an empty range is
            // kept here and is dropped later by AddFormatToFormattingAreas.
            _italicAreas[_italicAreas.Count - 1] = new TextArea { Begin = lastArea.Begin, End = _sb.Length - 1 };
        }

        RtfParagraph par;
        /// <summary>
        /// Ranges are dictionary keys compared by value, so a bold range and an italic range with
        /// the same Begin and End merge into one character format with both styles; ranges that
        /// differ each get their own format.
        /// </summary>
        private void createBoldAndItalicAreas()
        {
            var formattingAreas = new Dictionary<TextArea, TextFormat>();

            foreach (var ba in _boldAreas)
                AddFormatToFormattingAreas(ba, new TextFormat { Bold = true, Italic = false }, formattingAreas);

            foreach (var ia in _italicAreas)
                AddFormatToFormattingAreas(ia, new TextFormat { Bold = false, Italic = true }, formattingAreas);

            // write the formattings to the paragraph
            foreach (var f in formattingAreas)
            {
                var cf = par.addCharFormat(f.Key.Begin, f.Key.End);

                if (f.Value.Bold)
                    cf.FontStyle.addStyle(FontStyleFlag.Bold);
                if (f.Value.Italic)
                    cf.FontStyle.addStyle(FontStyleFlag.Italic);
            }
        }

        private void AddFormatToFormattingAreas(TextArea textArea, TextFormat textFormat, Dictionary<TextArea, TextFormat> formattingAreas)
        {
            textArea.End = textArea.End == -1 ? _sb.Length - 1 : textArea.End; //if the formatted area end at the last char
            if (textArea.End < textArea.Begin) // e.g: '**' both markers escaped -> '\\*\\*' or only end markers (begin markers) have been escaped -> '\\**'
                return; //invalid areas are ignored

            TextFormat formats = new TextFormat { Bold = false, Italic = false };
            // If the range is new, TryGetValue leaves the default with both styles off; the OR
            // keeps any style already recorded for the same range.
            formattingAreas.TryGetValue(textArea, out formats);
            formats.Italic = formats.Italic || textFormat.Italic;
            formats.Bold = formats.Bold || textFormat.Bold;
            formattingAreas[textArea] = formats;
        }

        /// <summary>
        /// The entry order must match UnsortedListBulletStyles, whose values index this array;
        /// convertLine draws every entry except Dash in Wingdings 2.
        /// </summary>
        private static char[] _bulletChars = new char[] {
            '-',      // Dash
            '\u0096', // SmallDot
            '\u0097', // MediumDot
            '\u0098', // LargeDot
            'é',      // Star
            '®',      // Diamond
            '¡',      // Square
            'P'       // Checkmark
        };
    }
}
