using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Tallatix.Common.UI.ABCControl
{
    public delegate void SelectionChangingEventHandler(int index, ref bool cancelEvent);

    public delegate void SelectionChangedEventHandler(int index);

    public delegate void GroupedChangedEventHandler(bool isGroupped);

    public delegate void HeaderVisibleChangedEventHandler(bool isHeaderVisible);

    /// <summary>
    /// The ABC register: a row of selector buttons, one per item the host adds, with an optional
    /// header line and navigation buttons. The host sees it as ActiveX control with the events of
    /// ISelectorControlEvents40.
    /// </summary>
    [ComVisible(true)]
    [Guid("6B1C52D3-7F0A-4C4E-9E55-3C1C0D4A2B40")]
    [ProgId("Tallatix.Common.UI.ABCControl40")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IABCControl40))]
    [ComSourceInterfaces(typeof(ISelectorControlEvents40))]
    public class ABCControl40 : UserControl, IABCControl40
    {
        private readonly List<SelectorItem40> _items = new List<SelectorItem40>();
        private readonly List<SelectorButton> _navigationButtons = new List<SelectorButton>();
        private readonly SelectorControlPanel _panel = new SelectorControlPanel();
        private readonly Label _header = new Label();
        private readonly object _syncRoot = new object();
        private bool _grouped;
        private bool _showNonAlphaSelector = true;
        private int _selectedItem = -1;
        private int _spacing = 3;
        private int _fixedWidth;
        private Color _selectedBackColor = Color.FromArgb(0, 120, 215);
        private Color _selectedForeColor = Color.White;
        private Color _navigationBackColor = Color.FromArgb(116, 117, 123);
        private Color _navigationUnderMouseColor = Color.Yellow;
        private Font _selectedFont = new Font("Tahoma", 11f, FontStyle.Regular, GraphicsUnit.Pixel);

        public ABCControl40()
        {
            _header.Dock = DockStyle.Top;
            _header.Height = 18;
            _header.Visible = false;
            _panel.Dock = DockStyle.Fill;
            Controls.Add(_panel);
            Controls.Add(_header);
            base.BackColor = Color.FromArgb(116, 117, 123);
            base.ForeColor = Color.White;
        }

        public event SelectionChangingEventHandler SelectionChangingEvent;

        public event SelectionChangedEventHandler SelectionChangedEvent;

        public event GroupedChangedEventHandler GroupedChangedEvent;

        public event HeaderVisibleChangedEventHandler HeaderVisibleChangedEvent;

        public event EventHandler<SelectorControlCancelEventArgs> SelectionChanging;

        public event EventHandler<SelectorControlEventArgs> SelectionChanged;

        #region IABCControl40

        public bool Grouped
        {
            get { return _grouped; }
            set
            {
                if (_grouped == value)
                {
                    return;
                }

                _grouped = value;
                if (GroupedChangedEvent != null)
                {
                    GroupedChangedEvent(value);
                }
            }
        }

        /// <summary>
        /// Shows or hides the buttons of items whose text starts with no letter ("#", "0-9").
        /// </summary>
        public bool ShowNonAlphaSelector
        {
            get { return _showNonAlphaSelector; }
            set
            {
                _showNonAlphaSelector = value;
                foreach (SelectorButton button in ItemButtons())
                {
                    button.Visible = value || IsAlpha(button.Item);
                }
            }
        }

        public SelectorItem40 GetABCControlItem(int index)
        {
            return GetSelectorControlItem(index);
        }

        public void SetHeader(string header)
        {
            _header.Text = header;
        }

        public bool ShowHeader
        {
            get { return _header.Visible; }
            set
            {
                if (_header.Visible == value)
                {
                    return;
                }

                _header.Visible = value;
                if (HeaderVisibleChangedEvent != null)
                {
                    HeaderVisibleChangedEvent(value);
                }
            }
        }

        public IABCControl40Size CalculateDimensionForWidth(int availableWidth)
        {
            Size size = _panel.CalculateDimensionForWidth(availableWidth);
            return new ABCControl40Size(size.Width, size.Height + (ShowHeader ? _header.Height : 0));
        }

        #endregion

        #region ISelectorControl40

        public Color SelectedBackColor
        {
            get { return _selectedBackColor; }
            set
            {
                _selectedBackColor = value;
                ForEachButton(b => b.SelectedColor = value);
            }
        }

        public Color SelectedForeColor
        {
            get { return _selectedForeColor; }
            set
            {
                _selectedForeColor = value;
                ForEachButton(b => b.SelectedForeColor = value);
            }
        }

        public Font SelectedFont
        {
            get { return _selectedFont; }
            set
            {
                _selectedFont = value;
                ForEachButton(b => b.SelectedFont = value);
            }
        }

        public int Spacing
        {
            get { return _spacing; }
            set
            {
                _spacing = value;
                ForEachButton(b => b.Spacing = value);
            }
        }

        public int OptimalHeight
        {
            get { return CalculateDimensionForWidth(_fixedWidth > 0 ? _fixedWidth : Width).Height; }
        }

        public int OptimalWidth
        {
            get { return _panel.FullWidth; }
        }

        /// <summary>
        /// Index of the selected item, -1 for none. A change is announced first and can be
        /// cancelled by the host.
        /// </summary>
        public int SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                if (value == _selectedItem || value < -1 || value >= _items.Count)
                {
                    return;
                }

                SelectorItem40 item = value >= 0 ? _items[value] : null;
                bool cancel = false;
                if (SelectionChangingEvent != null)
                {
                    SelectionChangingEvent(value, ref cancel);
                }

                var args = new SelectorControlCancelEventArgs(item) { Cancel = cancel };
                if (SelectionChanging != null)
                {
                    SelectionChanging(this, args);
                }

                if (args.Cancel)
                {
                    return;
                }

                _selectedItem = value;
                foreach (SelectorButton button in ItemButtons())
                {
                    button.IsSelected = button.Item == item;
                }

                if (SelectionChangedEvent != null)
                {
                    SelectionChangedEvent(value);
                }

                if (SelectionChanged != null)
                {
                    SelectionChanged(this, new SelectorControlEventArgs(item));
                }
            }
        }

        public void AddSelectorItem(SelectorItem40 item)
        {
            Insert(_items.Count, item);
        }

        public void RemoveSelectorItem(SelectorItem40 item)
        {
            Remove(item);
        }

        public void RemoveSelectorItemAt(int index)
        {
            RemoveAt(index);
        }

        public SelectorItem40 GetSelectorControlItem(int index)
        {
            return index >= 0 && index < _items.Count ? _items[index] : null;
        }

        /// <summary>
        /// Fixes the width (0 keeps it free) and puts navigation buttons around the items: left and
        /// right, and first and last if asked for.
        /// </summary>
        public void Initialize(int fixedWith, bool hasNavigationButtons, bool navigationHasFirstLast)
        {
            _fixedWidth = fixedWith;
            foreach (SelectorButton button in _navigationButtons)
            {
                _panel.Remove(button);
                button.Dispose();
            }

            _navigationButtons.Clear();
            if (hasNavigationButtons)
            {
                if (navigationHasFirstLast)
                {
                    AddNavigationButton(NavigationType.First, SelectorButtonType.LeftRounded, "|<", 0);
                }

                AddNavigationButton(NavigationType.Left, SelectorButtonType.LeftArrowRounded, null, _navigationButtons.Count);
                AddNavigationButton(NavigationType.Right, SelectorButtonType.RightArrowRounded, null, _panel.Count);
                if (navigationHasFirstLast)
                {
                    AddNavigationButton(NavigationType.Last, SelectorButtonType.RightRounded, ">|", _panel.Count);
                }
            }

            if (_fixedWidth > 0)
            {
                Width = _fixedWidth;
                _panel.SetLineCount(_panel.GetExpectedLineCount(_fixedWidth), _fixedWidth);
            }
        }

        public Color NavigationBackColor
        {
            get { return _navigationBackColor; }
            set
            {
                _navigationBackColor = value;
                _navigationButtons.ForEach(b => b.UnselectedColor = value);
            }
        }

        public Color NavigationUnderMouseColor
        {
            get { return _navigationUnderMouseColor; }
            set
            {
                _navigationUnderMouseColor = value;
                _navigationButtons.ForEach(b => b.UnderMouseColor = value);
            }
        }

        #endregion

        #region IList

        public int Add(object value)
        {
            AddSelectorItem((SelectorItem40)value);
            return _items.Count - 1;
        }

        public bool Contains(object value)
        {
            return _items.Contains(value as SelectorItem40);
        }

        public void Clear()
        {
            for (int i = _items.Count - 1; i >= 0; i--)
            {
                RemoveAt(i);
            }
        }

        public int IndexOf(object value)
        {
            return _items.IndexOf(value as SelectorItem40);
        }

        public void Insert(int index, object value)
        {
            var item = (SelectorItem40)value;
            var button = new SelectorButton
            {
                Item = item,
                Font = Font,
                ForeColor = ForeColor,
                UnselectedColor = BackColor,
                SelectedColor = _selectedBackColor,
                SelectedForeColor = _selectedForeColor,
                SelectedFont = _selectedFont,
                Spacing = _spacing,
                Enabled = item.Enabled,
                Visible = _showNonAlphaSelector || IsAlpha(item),
            };
            button.Click += ItemButtonClick;
            int firstItemIndex = _navigationButtons.Count(b => b.NavigationType == NavigationType.First || b.NavigationType == NavigationType.Left);
            _items.Insert(index, item);
            _panel.Insert(firstItemIndex + index, button);
            if (_selectedItem >= index)
            {
                _selectedItem++;
            }
        }

        public void Remove(object value)
        {
            int index = IndexOf(value);
            if (index >= 0)
            {
                RemoveAt(index);
            }
        }

        public void RemoveAt(int index)
        {
            SelectorItem40 item = _items[index];
            SelectorButton button = ItemButtons().First(b => b.Item == item);
            _items.RemoveAt(index);
            _panel.Remove(button);
            button.Dispose();
            if (_selectedItem == index)
            {
                _selectedItem = -1;
            }
            else if (_selectedItem > index)
            {
                _selectedItem--;
            }
        }

        public object this[int index]
        {
            get { return _items[index]; }
            set
            {
                RemoveAt(index);
                Insert(index, value);
            }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool IsFixedSize
        {
            get { return false; }
        }

        public void CopyTo(Array array, int index)
        {
            ((ICollection)_items).CopyTo(array, index);
        }

        public int Count
        {
            get { return _items.Count; }
        }

        public object SyncRoot
        {
            get { return _syncRoot; }
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        public IEnumerator GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        #endregion

        private static bool IsAlpha(SelectorItem40 item)
        {
            return !string.IsNullOrEmpty(item.Text) && char.IsLetter(item.Text[0]);
        }

        private IEnumerable<SelectorButton> ItemButtons()
        {
            return _panel.Controls.OfType<SelectorButton>().Where(b => !_navigationButtons.Contains(b)).ToList();
        }

        private void ForEachButton(Action<SelectorButton> action)
        {
            foreach (SelectorButton button in ItemButtons())
            {
                action(button);
            }
        }

        private void AddNavigationButton(NavigationType navigationType, SelectorButtonType buttonType, string text, int index)
        {
            var button = new SelectorButton
            {
                Item = new SelectorItem40 { NavigationType = navigationType, Text = text, Enabled = true },
                ButtonType = buttonType,
                UnselectedColor = _navigationBackColor,
                UnderMouseColor = _navigationUnderMouseColor,
                IsSelectable = false,
            };
            button.Click += NavigationButtonClick;
            _navigationButtons.Add(button);
            _panel.Insert(index, button);
        }

        private void ItemButtonClick(object sender, EventArgs e)
        {
            SelectedItem = _items.IndexOf(((SelectorButton)sender).Item);
        }

        private void NavigationButtonClick(object sender, EventArgs e)
        {
            switch (((SelectorButton)sender).NavigationType)
            {
                case NavigationType.First:
                    SelectedItem = 0;
                    break;
                case NavigationType.Left:
                    SelectedItem = Math.Max(0, _selectedItem - 1);
                    break;
                case NavigationType.Right:
                    SelectedItem = Math.Min(_items.Count - 1, _selectedItem + 1);
                    break;
                case NavigationType.Last:
                    SelectedItem = _items.Count - 1;
                    break;
            }
        }
    }
}
