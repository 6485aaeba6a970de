/*
 * Shows Markdown in a rich text box by converting its lines to RTF, and can resize itself to fit
 * the rendered content. The Markdown is kept as a list of lines. Setting the lines, the text, the
 * bullet style or the indent width re-renders through DisplayNewMarkdown, which builds a converter
 * from the current settings and assigns the RTF. The ContentsResized handler either resizes the
 * control at once or stores the requested size, which AutoSizeEx applies later if it is turned on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Lannetra.Components.BalloonControls.MarkdownLabel
{
    [DefaultProperty("MarkdownText")]
    public class MarkdownLabel : RichTextBoxEx
    {
        /// <summary>
        /// Source lines behind MarkdownText; the getter rebuilds the text from them.
        /// </summary>
        private List<string> markdownLines = new List<string>();
        private bool _autoSize;
        private float _indentWidth = 1f;
        /// <summary>
        /// Last size asked for by ContentsResized while auto sizing was off; null until that
        /// happens.
        /// </summary>
        private Size? _lastContentRequestedSize;
        private MarkdownToRtf.UnsortedListBulletStyles _unsortedListBulletStyle;

        private IContainer components = null;

        public MarkdownLabel()
        {
            InitializeComponent();

            // Subscribed before AutoSizeEx and MarkdownText are set, so the resize from the first
            // render reaches the handler.
            ContentsResized += MarkdownControl_ContentsResized;
            AutoSizeEx = true;
            MarkdownText = "MarkdownLabel";
            UnsortedListBulletStyle = MarkdownToRtf.UnsortedListBulletStyles.MediumDot;
        }

        public List<string> MarkdownLines
        {
            get { return markdownLines; }
            set
            {
                // The list is kept by reference, so later edits to it show only after the next
                // render.
                markdownLines = value;
                DisplayNewMarkdown();
            }
        }

        [Category("Appearance")]
        [Description("The Markdown formatted text associated with the control")]
        [Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design", typeof(UITypeEditor))]
        public string MarkdownText
        {
            get
            {
                // A null or empty list gives an empty string; otherwise every line gets a trailing
                // newline, so lines "a" and "b" give "a\r\nb\r\n".
                if (markdownLines?.Count > 0)
                {
                    var sbuilder = new StringBuilder();
                    foreach (var l in MarkdownLines)
                    {
                        sbuilder.AppendLine(l);
                    }

                    return sbuilder.ToString();
                }

                return string.Empty;
            }
            set
            {
                // CRLF is tried before CR and LF, so "a\r\nb" gives two lines, not three with an
                // empty one between.
                markdownLines = Regex.Split(value, @"\r\n|\r|\n").ToList();

                // A trailing line break leaves an empty last element: "a\n" splits to "a" and "",
                // and dropping the "" keeps a get/set round trip from adding lines. A lone empty
                // string stays as one empty line.
                if (string.IsNullOrEmpty(markdownLines[markdownLines.Count - 1]) && markdownLines.Count > 1)
                {
                    markdownLines.RemoveAt(markdownLines.Count - 1);
                }

                DisplayNewMarkdown();
            }
        }

        [Category("Layout")]
        [Description("If true the label will change its size to fit its content.")]
        [DefaultValue(true)]
        public bool AutoSizeEx
        {
            get { return _autoSize; }
            set
            {
                _autoSize = value;
                if (_autoSize)
                {
                    if (_lastContentRequestedSize != null)
                    {
                        //Sometimes AutoSizeEx is set after the Markdown text has been set
                        //and the ContentsResized event was called and it requested some size
                        //if that is the case apply the size  
                        Size = _lastContentRequestedSize.Value;
                    }

                    // With no scroll bars and no wrapping, the content keeps its natural width,
                    // which the resize handler then adopts.
                    ScrollBars = RichTextBoxScrollBars.None;
                    WordWrap = false;
                }
            }
        }

        [Category("Appearance")]
        [Description("Specifies the bullet style used for unsorted lists")]
        [DefaultValue(MarkdownToRtf.UnsortedListBulletStyles.MediumDot)]
        public MarkdownToRtf.UnsortedListBulletStyles UnsortedListBulletStyle
        {
            get { return _unsortedListBulletStyle; }
            set
            {
                if (_unsortedListBulletStyle != value)
                {
                    _unsortedListBulletStyle = value;
                    DisplayNewMarkdown();
                }
            }
        }

        [Category("Appearance")]
        [Description("Specifies the relative indent width used lists and indented text.")]
        [DefaultValue(1)]
        public float IndentWidth
        {
            get { return _indentWidth; }
            set
            {
                // Exact float comparison; only a real change triggers a re-render.
                if (value != _indentWidth)
                {
                    _indentWidth = value;
                    DisplayNewMarkdown();
                }
            }
        }

        /// <summary>
        /// Hidden from the designer and not serialized, because the content comes from MarkdownText
        /// and each render overwrites Text.
        /// </summary>
        [Browsable(false)]
        [Bindable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        private void MarkdownControl_ContentsResized(object sender, ContentsResizedEventArgs e)
        {
            // NewRectangle is the size the content needs; content needing 120x40 makes the control
            // 120x40.
            if (_autoSize)
            {
                var rtb = (RichTextBox)sender;
                rtb.Height = e.NewRectangle.Height;
                int width = e.NewRectangle.Width;
                rtb.Width = width;
            }
            else
            {
                // The stored size is never cleared, so a later switch to auto sizing uses the most
                // recent request.
                _lastContentRequestedSize = e.NewRectangle.Size;
            }
        }

        private void DisplayNewMarkdown()
        {
            // A new converter is built on each render so it picks up the current bullet style and
            // indent width.
            var converter = new MarkdownToRtf()
                                {
                                    UnsortedListBulletStyle = UnsortedListBulletStyle,
                                    IndentWidth = IndentWidth,
                                };
            try
            {
                // The control's current Font is the base font; changing only Font does not
                // re-render here.
                this.Rtf = converter.ToRtf(MarkdownLines, Font);
            }
            catch (ArgumentException)
            {
                // On a conversion failure, this plain message replaces the content instead of the
                // exception leaving the property setter.
                this.Text = "ArgumentException: The markdown text could not be converted to Rtf. Check the format of the text.";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Size = new System.Drawing.Size(5, 5);
            this.ResumeLayout(false);

        }
    }
}
