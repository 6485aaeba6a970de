// Own code: missing controls of this part, written from their callers (SuggestPopup, its designer, the portal window).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Tallatix.Common.UI.PortalWindow
{
    /// <summary>
    /// The search box of the portal window: it lists the suggestions handed to it below itself (arrow keys choose,
    /// Enter searches) and raises Search for the term.
    /// </summary>
    internal class SuggestBox40 : TextBox
    {
        private SuggestPopup _popup;

        public event EventHandler<SuggestItemsEventArgs> Search;

        /// <summary>
        /// Shows the suggestions for the term (none: the list closes).
        /// </summary>
        public void ShowSuggestions(List<SuggestItemPair> suggestions)
        {
            if (_popup == null)
            {
                _popup = new SuggestPopup(this);
            }
            _popup.list.Items.Clear();
            foreach (SuggestItemPair item in suggestions)
            {
                _popup.list.Items.Add(item);
            }
            if (suggestions.Count == 0)
            {
                _popup.Hide();
                return;
            }
            _popup.Location = PointToScreen(new Point(0, Height));
            _popup.Width = Width;
            if (!_popup.Visible)
            {
                _popup.Show(FindForm());
            }
        }

        public IList<SuggestItemPair> Suggestions
        {
            get
            {
                List<SuggestItemPair> items = new List<SuggestItemPair>();
                if (_popup != null)
                {
                    foreach (SuggestItemPair item in _popup.list.Items)
                    {
                        items.Add(item);
                    }
                }
                return items;
            }
        }

        /// <summary>
        /// Searches for the box's text.
        /// </summary>
        public void StartSearch()
        {
            if (_popup != null && _popup.Visible)
            {
                _popup.UseCurrentItem();
            }
            if (Search != null)
            {
                Search(this, new SuggestItemsEventArgs(Text, new List<SuggestItemPair>(Suggestions)));
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (_popup != null && _popup.Visible && e.KeyCode == Keys.Down)
            {
                _popup.SelectItemBelow();
                e.Handled = true;
            }
            else if (_popup != null && _popup.Visible && e.KeyCode == Keys.Up)
            {
                _popup.SelectItemAbove();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Enter)
            {
                StartSearch();
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }
    }

    /// <summary>
    /// The list of suggestions: each term with its number of hits.
    /// </summary>
    internal class SuggestPopupList : ListBox
    {
        public SuggestPopupList()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            IntegralHeight = false;
        }

        /// <summary>
        /// The width kept for the hits at the right (0: as wide as they are).
        /// </summary>
        public float HitsMaxWidth { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0)
            {
                return;
            }
            e.DrawBackground();
            SuggestItemPair item = (SuggestItemPair)Items[e.Index];
            bool selected = (e.State & DrawItemState.Selected) != 0;
            string hits = item.Hits.ToString();
            int hitsWidth = HitsMaxWidth > 0 ? (int)HitsMaxWidth : TextRenderer.MeasureText(hits, e.Font).Width;
            Rectangle termBounds = new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width - hitsWidth, e.Bounds.Height);
            TextRenderer.DrawText(e.Graphics, item.Term, e.Font, termBounds, selected ? SystemColors.HighlightText : ForeColor, TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            TextRenderer.DrawText(e.Graphics, hits, e.Font, e.Bounds, selected ? SystemColors.HighlightText : SystemColors.GrayText, TextFormatFlags.Right);
            item.IsToolTipNeeded = TextRenderer.MeasureText(item.Term, e.Font).Width > termBounds.Width;
        }
    }
}
