/*
 * Owner-draws list box items. Each item's height is the measured height of one line of text in the
 * control's font plus the top and bottom padding. Drawing fills the item bounds with the selected
 * or unselected back color, then renders the text inset by the left and right padding. The text is
 * drawn on one line or word-wrapped, depending on MultiLine. ItemPadding, ItemHeight and drawing
 * all derive from TextHeight, so a font change affects all three.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lannetra.Components.FlatComboBox
{
    internal class FlatComboListbox : ListBox
    {
        internal const TextFormatFlags TextFormattingFlagsSingleLine = TextFormatFlags.EndEllipsis 
            | TextFormatFlags.NoPrefix
            | TextFormatFlags.SingleLine 
            | TextFormatFlags.VerticalCenter 
            | TextFormatFlags.NoPadding;

        internal const TextFormatFlags TextFormattingFlagsMultiLine = TextFormatFlags.EndEllipsis
            | TextFormatFlags.NoPrefix
            | TextFormatFlags.TextBoxControl
            | TextFormatFlags.VerticalCenter 
            | TextFormatFlags.WordBreak
            | TextFormatFlags.NoPadding;

        private Padding _itemPadding;

        internal Color UnselectedBackColor { get; set; }
        internal Color UnselectedForeColor { get; set; }
        internal Color SelectedBackColor { get; set; }
        internal Color SelectedForeColor { get; set; }

        internal Padding ItemPadding 
        { 
            get
            {
                Padding padding = _itemPadding;

                // Left and right are raised to at least a third of the text height, while top and
                // bottom are returned as set. For example, a text height of 15 lifts a stored Left
                // of 2 to 5, and a Left of 8 stays 8.
                int minimumHPadding = TextHeight / 3;
                
                padding.Left = Math.Max(padding.Left, minimumHPadding);
                padding.Right = Math.Max(padding.Right, minimumHPadding);

                return padding;
            }
            set { _itemPadding = value; }
        }

        public FlatComboListbox()
        {
            // OwnerDrawFixed is what raises the DrawItem event handled below.
            DrawMode = DrawMode.OwnerDrawFixed;
            ItemPadding = new Padding();
            DrawItem += FlatComboListbox_DrawItem;
        }

        public override int ItemHeight 
        {
            // For example, a text height of 15 with top 2 and bottom 3 gives 20.
            get { return ItemPadding.Top + TextHeight + ItemPadding.Bottom; }
        }
        /// <summary>
        /// The size is unbounded and the flags are single-line, so the result is one line's height
        /// in the current font. It is remeasured on every access.
        /// </summary>
        internal int TextHeight { get { return TextRenderer.MeasureText("patafunu", this.Font, new Size(int.MaxValue, int.MaxValue), TextFormattingFlagsSingleLine).Height; } }

        public bool MultiLine { get; internal set; }

        void FlatComboListbox_DrawItem(object sender, DrawItemEventArgs e)
        {
            string text = string.Empty;
            // A negative index draws only the background, with empty text.
            if (e.Index >= 0)
            {
                text = Items[e.Index].ToString();
            }

            Color foreColor = e.State.HasFlag(DrawItemState.Selected) ? SelectedForeColor : UnselectedForeColor;
            Color backColor = e.State.HasFlag(DrawItemState.Selected) ? SelectedBackColor : UnselectedBackColor;
            
            using(SolidBrush backgroundBrush = new SolidBrush(backColor))
            {
                e.Graphics.FillRectangle(backgroundBrush, e.Bounds);
            }

            Rectangle textBounds = e.Bounds;
            // For example, a width of 100 with left and right padding of 5 gives a text area
            // shifted 5 right and 90 wide.
            textBounds.X += ItemPadding.Left;
            textBounds.Width -= ItemPadding.Left + ItemPadding.Right;
            TextRenderer.DrawText(
                e.Graphics, 
                text,
                this.Font, 
                textBounds,
                foreColor, 
                backColor, 
                MultiLine ? 
                    TextFormattingFlagsMultiLine :  
                    TextFormattingFlagsSingleLine); 
        }
    }
}
