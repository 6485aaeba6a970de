/*
 * Hosts SelectorButtons as child controls and exposes them as an IList of buttons. Buttons are
 * laid out left to right, separated by each button's left margin, and break onto further rows 19
 * px apart when more than one line is set or the width is exceeded. FullWidth holds the single-row
 * width, the sum of each button's width plus left margin, and drives the line-count estimate.
 * CalcAllButtons either moves the buttons or only measures, and its result is kept in
 * LastCalculatedRequiredSize. A SizeChanged handler on each inserted button repositions all of
 * them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Tallatix.Common.UI.ABCControl
{
    public class SelectorControlPanel 
        : Panel, IList<SelectorButton>
    {
        // -----------------------------------------------------------------------
        // Daten                                                        (beginnen)
        // -----------------------------------------------------------------------

        #region Daten
        private int _lineCount = 1;

        private IContainer components;

        /// <summary>
        /// Lock object that serialises layout passes in CalcAllButtons.
        /// </summary>
        private readonly object _syncRoot = new object();
        #endregion
        // -----------------------------------------------------------------------
        // Daten                                                          (enden)
        // -----------------------------------------------------------------------

        // -----------------------------------------------------------------------
        // Konstruktoren                                                (beginnen)
        // -----------------------------------------------------------------------

        #region Konstruktoren
        public SelectorControlPanel()
        {
            InitializeComponent();

            // _lineCount already starts at 1, so this call returns at once without a layout pass.
            SetLineCount(1, -1);
            FullWidth = 0;
        }


        public SelectorControlPanel(IContainer container)
        {
            // When a container is given, the panel is registered with it before initialisation.
            if (container != null)
            {
                container.Add(this);
            }

            InitializeComponent();

            SetLineCount(1, -1);
            FullWidth = 0;
        }
        #endregion
        // -----------------------------------------------------------------------
        // Konstruktoren                                                  (enden)
        // -----------------------------------------------------------------------
        // -----------------------------------------------------------------------
        // Methoden                                                     (beginnen)
        // -----------------------------------------------------------------------

        #region Methoden

        private void AddButton(SelectorButton button)
        {
            // Appending is an insert at the end position.
            InsertButton(button, Controls.Count);
        }
        

        /// <summary>
        /// Places a button at index and keeps FullWidth and the layout current; null buttons and
        /// negative indexes are ignored.
        /// </summary>
        private void InsertButton(SelectorButton button, int index)
        {
            if (button == null
                || index < 0)
            {
                return;
            }

            Point location = new Point(0, 0);

            Control last;
            // The first button goes to the origin whatever index was passed, and FullWidth starts
            // at its width plus left margin; a 26 px button with margin 1 gives 27.
            if (Controls.Count == 0)
            {
                button.Location = location;
                Controls.Add(button);
                FullWidth = button.Size.Width + button.Margin.Left;
            }
            else if (index >= Controls.Count)
            {
                // Appending puts the button right of the last one, on the same row and separated
                // by the new button's left margin.
                last = Controls[Controls.Count - 1];
                location = new Point(last.Bounds.Right + button.Margin.Left, last.Location.Y);
                button.Location = location;
                Controls.Add(button);
                // With several lines a full relayout is needed for wrapping; on a single line,
                // adding this button's share to FullWidth is enough.
                if (_lineCount > 1)
                {
                    RepositionAllButtons();
                }
                else
                {
                    FullWidth += button.Size.Width + button.Margin.Left;
                }
            }
            else
            {
                // Middle insertion adds the button at the end, moves it to index, then repositions
                // every button; that pass also recomputes FullWidth.
                Controls.Add(button);
                Controls.SetChildIndex(button, index);
                RepositionAllButtons();
            }

            // Any later size change of this button triggers a full reposition.
            button.SizeChanged += ButtonSizeChanged;
        }
        
        
        /// <summary>
        /// Detaches a button and reflows the rest; calls on an empty panel or with null do nothing.
        /// </summary>
        private void RemoveButton(SelectorButton button)
        {
            if (Controls.Count < 1
                || button == null)
            {
                return;
            }

            Controls.Remove(button);

            // Unsubscribing stops a removed button from triggering layouts of this panel.
            button.SizeChanged -= ButtonSizeChanged;

            FullWidth -= button.Size.Width + button.Margin.Left;

            // The reposition pass also recomputes FullWidth from the remaining buttons.
            RepositionAllButtons();
        }


        /// <summary>
        /// The index must be below Count, and the cast assumes the child at that position is a
        /// SelectorButton.
        /// </summary>
        private void RemoveButtonAt(int index)
        {
            if (Controls.Count < 1
                || index < 0)
            {
                return;
            }

            SelectorButton selectorButton = (SelectorButton)Controls[index];

            if (selectorButton != null)
            {
                RemoveButton(selectorButton);
            }
        }


        /// <summary>
        /// Every size change of a button reflows all buttons with the current line count.
        /// </summary>
        private void ButtonSizeChanged(object sender, EventArgs e)
        {
            RepositionAllButtons();
        }


        /// <summary>
        /// Moves the buttons using the stored line count and no width limit, so rows break only by
        /// the per-row button count.
        /// </summary>
        private Size RepositionAllButtons()
        {
            return CalcAllButtons(LineCount, int.MaxValue, true);
        }


        // Calculate the size for a specified width
        internal Size CalculateDimensionForWidth(int availableWidth)
        {
            // Measures without moving the buttons, using the line count estimated for the width
            // and at least 100 px as the row limit.
            return CalcAllButtons(GetExpectedLineCount(availableWidth), Math.Max(100, availableWidth), false);
        }


        /// <summary>
        /// Walks the buttons in child order, computing each position, optionally moving the buttons
        /// there, and returns the bounding size of the result.
        /// </summary>
        private Size CalcAllButtons(int lineCount, int maxWidth, bool resetPosition)
        {
            // On a single line a measurement needs no walk: the result is FullWidth by a fixed 18
            // px height.
            if (!resetPosition && lineCount == 1)
            {
                LastCalculatedRequiredSize = new Size(FullWidth, 18);
                return LastCalculatedRequiredSize;    // No need to calculate if we have 1 line and a predefined FullWidth value
            }

            int maxRight = 0;
            // Height starts at the first button's height, or 18 px for an empty panel, and grows
            // by 19 px for every row break.
            int maxBottom = Controls.Count > 0 ? Controls[0].Height : 18;

            lock (_syncRoot)
            {
                int width2 = 0;
                // Layout is suspended so moving many buttons causes one layout at the end.
                SuspendLayout();
                try
                {
                    Point currentPosition = new Point(0, 0);
                    int prevWidth = 0;
                    int lineCounter = 1;

                    foreach (SelectorButton selectorButton in Controls)
                    {
                        if (lineCount >= 2)
                        {
                            // A row breaks when its counter exceeds Count / lineCount (integer
                            // division) or when the next button with two left margins would pass
                            // maxWidth. With 6 buttons and 2 lines the limit is 3, so the fourth
                            // button starts the second row and both rows hold 3.
                            if (lineCounter > Controls.Count / lineCount || maxWidth < currentPosition.X + prevWidth + selectorButton.Width + selectorButton.Margin.Left + selectorButton.Margin.Left) // Zeilenumbruch
                            {
                                currentPosition = new Point(0, currentPosition.Y + 19);
                                maxBottom += 19;
                                lineCounter = 0;
                            }
                        }

                        // The first button gets no left margin because prevWidth is still 0.
                        int marginLeft = prevWidth != 0 ? selectorButton.Margin.Left : 0;
                        // A counter of 0 marks a fresh row, which starts at x = 0.
                        currentPosition = lineCounter == 0
                            ? new Point(0, currentPosition.Y)
                            : new Point(currentPosition.X + marginLeft + prevWidth, currentPosition.Y);

                        // Measuring passes keep the buttons where they are.
                        if (resetPosition)
                        {
                            selectorButton.Location = currentPosition;
                        }

                        prevWidth = selectorButton.Width;
                        // width2 sums width plus left margin over all buttons, which is the
                        // single-row width written to FullWidth.
                        width2 += prevWidth + selectorButton.Margin.Left;

                        // maxRight tracks the widest row end, including the last button's margin.
                        if (currentPosition.X + prevWidth + selectorButton.Margin.Left > maxRight)
                        {
                            maxRight = currentPosition.X + prevWidth + selectorButton.Margin.Left;
                        }

                        lineCounter++;
                    }
                }
                finally
                {
                    ResumeLayout();
                    // Written in finally, so FullWidth reflects this pass even if positioning
                    // throws.
                    FullWidth = width2;
                }
            }

            LastCalculatedRequiredSize = new Size(maxRight, maxBottom);
            return LastCalculatedRequiredSize;
        }


        /// <summary>
        /// Estimates how many rows the buttons need for an available width by simulating row
        /// breaks; when the width already fits FullWidth the answer is 1.
        /// </summary>
        internal int GetExpectedLineCount(int availableWidth)
        {
            int result = 1;
            if (availableWidth < FullWidth)
            {
                // The comparison width is at least 100 px, and the first estimate is FullWidth
                // divided by it plus one.
                int widthToCompare = Math.Max(100, availableWidth);
                int expectedLineCount = FullWidth / widthToCompare + 1; // rounded up
                int currentRowCount = 1;
                int accumulatedWidth = 0;
                int currentButtonInLineCount = 0;

                foreach (SelectorButton selectorButton in Controls)
                {
                    accumulatedWidth += selectorButton.Width + selectorButton.Margin.Left;
                    // A new row starts when the accumulated width passes the limit or the row
                    // already holds more than Count / estimate buttons. Example: ten 27 px buttons
                    // (FullWidth 270) at width 120 give an estimate of 3 and a per-row limit of 3.
                    // The fifth button reaches 135 > 120, and rows of 4, 4 and 2 yield 3. Once the
                    // estimate reaches 19, no break is taken and the result stays 1.
                    if (expectedLineCount < 19 && (widthToCompare < accumulatedWidth || currentButtonInLineCount > Controls.Count / expectedLineCount))
                    {
                        currentRowCount++;
                        // The breaking button opens the new row, so its width seeds the
                        // accumulator.
                        accumulatedWidth = selectorButton.Width + selectorButton.Margin.Left;
                        currentButtonInLineCount = 0;
                    }
                    currentButtonInLineCount++;
                }
                result = currentRowCount;
            }
            return result;
        }
        
        
        /// <summary>
        /// Aktualisiert die SelectorButton. Wird aufgerufen wenn ein FontStyle geändert wurde.
        /// </summary>
        public void RefreshButtons()
        {
            // Reuses the size-changed path so every button is repositioned and FullWidth
            // recomputed.
            ButtonSizeChanged(this, null);
        }
        #endregion
        // -----------------------------------------------------------------------
        // Methoden                                                       (enden)
        // -----------------------------------------------------------------------

        // -----------------------------------------------------------------------
        // Eigenschaften                                                (beginnen)
        // -----------------------------------------------------------------------

        #region Eigenschaften
        internal int LineCount
        {
            get { return _lineCount; }
        }

        /// <summary>
        /// Sets the line count and repositions all buttons, returning the required size.
        /// </summary>
        internal Size SetLineCount(int value, int maxWidth)
        {

            // An unchanged value returns the panel's current Size without a layout pass.
            if (value == _lineCount)
                return Size;

            // Values below 1 throw; values above 20 are clamped, so 25 becomes 20.
            if (value < 1)
            {
                throw new ArgumentException("LineCount only supports 1 to 20 as value.");
            }

            _lineCount = value <= 20 ? value : 20;

            // maxWidth is raised to at least 100 px, so the -1 passed by the constructors becomes
            // 100.
            return CalcAllButtons(_lineCount, Math.Max(100, maxWidth), true);
        }


        /// <summary>
        /// Single-row width of all buttons, each counted as width plus left margin; updated by
        /// inserts, removals and every CalcAllButtons pass.
        /// </summary>
        public int FullWidth
        {
            get; 
            private set;
        }

        /// <summary>
        /// Result of the most recent CalcAllButtons call, whether it moved the buttons or only
        /// measured.
        /// </summary>
        internal Size LastCalculatedRequiredSize
        {
            get; 
            private set;
        }
        #endregion
        // -----------------------------------------------------------------------
        // Eigenschaften                                                  (enden)
        // -----------------------------------------------------------------------

        public int IndexOf(SelectorButton item)
        {
            return Controls.IndexOf(item);
        }

        public void Insert(int index, SelectorButton item)
        {
            InsertButton(item, index);
        }

        public void RemoveAt(int index)
        {
            RemoveButtonAt(index);
        }

        public SelectorButton this[int index]
        {
            get
            {
                // An empty panel returns null for any index; otherwise the index must be in range
                // and the child must be a SelectorButton.
                return Controls.Count > 0 ? (SelectorButton)Controls[index] : null;
            }
            set
            {
                if(value != null)
                {
                    // Replaces the button at index, then inserts the new one like Insert.
                    if (index < Controls.Count)
                    {
                        // An existing button at index is removed first, so the list length stays
                        // the same.
                        RemoveButtonAt(index);
                    }
                    // At or beyond Count the new button is appended, as InsertButton does for any
                    // index at or past the end.
                    InsertButton(value, index);
                }
            }
        }

        public void Add(SelectorButton item)
        {
            AddButton(item);
        }

        public void Clear()
        {
            Controls.Clear();
        }

        public bool Contains(SelectorButton item)
        {
            return Controls.Contains(item);
        }

        public void CopyTo(SelectorButton[] array, int arrayIndex)
        {
            Controls.CopyTo(array, arrayIndex);
        }

        public bool Remove(SelectorButton item)
        {
            // Only a current child goes through RemoveButton; anything else returns false without
            // changes.
            if (Controls.Contains(item))
            {
                RemoveButton(item);
                return true;
            }
            else
                return false;
        }

        public int Count
        {
            get { return Controls.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        IEnumerator<SelectorButton> IEnumerable<SelectorButton>.GetEnumerator()
        {
            // Each child is cast with as, so a child that is not a SelectorButton is enumerated as
            // null.
            return Controls.Cast<object>().Select(control => control as SelectorButton).GetEnumerator();
        }

        public IEnumerator GetEnumerator()
        {
            // The non-generic enumerator delegates to the typed one, so both yield the same
            // sequence.
            return ((IEnumerable<SelectorButton>)this).GetEnumerator();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (Controls != null)
                {
                    // Child buttons are disposed explicitly before the designer container and the
                    // base panel.
                    foreach (SelectorButton button in Controls)
                    {
                        if(button != null)
                            button.Dispose();
                    }
                }
            
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
        }
    }
}
