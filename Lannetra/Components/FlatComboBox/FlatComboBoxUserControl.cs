/*
 * A flat drop-down list control built from a label that shows the current selection and a dropdown
 * button, with a FlatComboListbox hosted in a PopupContainer serving as the list. The selection
 * lives in that listbox: the control forwards its properties and turns the listbox's change
 * notifications into its own events, closing the popup when a click or Enter commits a choice.
 * Hover visuals come from enter/leave handlers plus a polling timer that rechecks which control is
 * under the cursor. BackColor changes made by the control itself are flagged so a user-set color
 * is remembered and restored. Opening the popup shows it first and then sizes the list by the
 * width mode and height limits.
 */
namespace Lannetra.Components.FlatComboBox
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class FlatComboBoxUserControl : UserControl
    {
        /// <summary>
        /// Chooses how showDropDownUnconditional computes the popup list width: control width plus
        /// label offset, the larger of that and the widest measured item, or DropdownWitdhInPixels.
        /// </summary>
        public enum ListBoxWidthSetting
        {
            ComboboxWidth,
            WidestItem,
            Fixed
        }

        /// <summary>
        /// Set by a mouse click or Enter in the list just before the index-changed handler runs;
        /// that handler uses it to raise SelectionChangeCommitted and close the popup, then clears
        /// it on every pass.
        /// </summary>
        private bool _closePopupOnSelection;
        private readonly PopupContainer _myPopup;
        /// <summary>
        /// True only inside ResetText, so clearing the selection there raises none of the public
        /// events.
        /// </summary>
        private bool _suppressEvents;
        /// <summary>
        /// Color restored when the pointer leaves; updated from BackColorChanged only for changes
        /// not made by the hover logic.
        /// </summary>
        private Color _backColorOriginal;
        /// <summary>
        /// Pressed color captured at construction and reapplied to the button whenever
        /// MouseOverFullControl is off.
        /// </summary>
        private Color _buttonFlatDownColorOriginal;
        private FlatComboListbox _myDropDownListbox;
        /// <summary>
        /// Set when the popup closes while the left button is down over a child control;
        /// showDropDown consumes it so the click that closed the popup does not immediately reopen
        /// it.
        /// </summary>
        private bool _closedByClickOnDropdownButton;
        private bool _mouseOverFullControl;
        private Color _mouseOverColor;
        private Image _buttonImage;
        private Image _defaultButtonImage;
        /// <summary>
        /// Item that was selected after the previous change; if it is no longer in Items when the
        /// next change arrives, that change only clears the label.
        /// </summary>
        private object _lastSelectedItem;
        /// <summary>
        /// Polls at 100 ms while the pointer is over the control; _tickCount bounds how long it
        /// runs.
        /// </summary>
        private Timer _mouseLeaveTimer;
        private int _tickCount;
        /// <summary>
        /// Guards BackColor writes made by setToMouseOverColor and setToOriginalBackColor from
        /// being taken as the new original color.
        /// </summary>
        private bool _backColorChangeFromUs;
        private IContainer components;
        private Label labelSelection;
        private FlatComboBoxDropdownButton buttonDrowdown;

        public FlatComboBoxUserControl()
        {
            ShowDropDownOnTextClick = false;

            InitializeComponent();
            // Created after InitializeComponent so the list starts with this control's font; the
            // color properties below write through to it, so it must exist before them.
            _myDropDownListbox = new FlatComboListbox
            {
                Font = Font
            };
            UnselectedBackColor = SystemColors.Window;
            UnselectedForeColor = SystemColors.ControlText;
            SelectedBackColor = SystemColors.Highlight;
            SelectedForeColor = SystemColors.HighlightText;

            _backColorOriginal = BackColor;

            // A designer-default MouseDownBackColor is Color.Empty; falling back to BackColor
            // gives setbuttonMouseOverColor a concrete pressed color to reapply.
            _buttonFlatDownColorOriginal = buttonDrowdown.FlatAppearance.MouseDownBackColor == Color.Empty ? BackColor : buttonDrowdown.FlatAppearance.MouseDownBackColor;

            // The arrow image set by InitializeComponent, used whenever ButtonImage is null.
            _defaultButtonImage = buttonDrowdown.Image;

            DropdownMultiLine = true;


            _myPopup = new PopupContainer(_myDropDownListbox);
            // Closed must be hooked before the popup is ever shown so a close by click is always
            // recorded.
            _myPopup.Closed += _myPopup_Closed;
            _myDropDownListbox.SelectedValueChanged += dropDownListbox_SelectedValueChanged;
            _myDropDownListbox.SelectedIndexChanged += dropDownListbox_SelectedIndexChanged;

            _myDropDownListbox.KeyDown += dropDownListbox_KeyDown;
            _myDropDownListbox.MouseClick += dropDownListbox_MouseClick;

            MouseClick += FlatComboBoxUserControl_MouseClick;
            // Moving from the control onto the label or the button raises MouseLeave on the
            // parent, so each child reports enter and leave too; the handlers then decide by what
            // is actually under the cursor.
            foreach (Control c in Controls)
            {
                c.MouseEnter += FlatComboBoxUserControl_MouseEnter;
                c.MouseLeave += FlatComboBoxUserControl_MouseLeave;
            }
            MouseEnter += FlatComboBoxUserControl_MouseEnter;
            MouseLeave += FlatComboBoxUserControl_MouseLeave;

            buttonDrowdown.MouseDown += ButtonDrowdown_MouseDown;
            buttonDrowdown.MouseUp += ButtonDrowdown_MouseUp;
        }

        private void _myPopup_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Any child hit with the left button held counts, so a click on the label while the
            // popup is open is treated the same as a click on the button.
            Control mouseOverControl = GetChildAtPoint(PointToClient(MousePosition));
            _closedByClickOnDropdownButton = mouseOverControl != null && MouseButtons.HasFlag(MouseButtons.Left);

            if (DropDownClosed != null)
            {
                DropDownClosed(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Enter, Shift+Enter and Ctrl+Enter commit the current item by rerunning the index-changed
        /// handler with the close flag set; the public change events therefore fire again even if
        /// the index did not move.
        /// </summary>
        private void dropDownListbox_KeyDown(object sender, KeyEventArgs e)
        {
            // If the user presses 'Enter' (alone, with 'Ctrl' or with 'Shift') when a item is selected, close the popup list
            switch (e.KeyData)
            {
                case Keys.Return:
                case Keys.Shift | Keys.Return:
                case Keys.Control | Keys.Return:
                    _closePopupOnSelection = true;
                    dropDownListbox_SelectedIndexChanged(sender, e);
                    break;
            }
        }

        /// <summary>
        /// A click commits the item under the current selection the same way as Enter: flag first,
        /// then the shared handler that raises SelectionChangeCommitted and closes the popup.
        /// </summary>
        private void dropDownListbox_MouseClick(object sender, MouseEventArgs e)
        {
            // If the user "click" on a item, close the popup list
            _closePopupOnSelection = true;
            dropDownListbox_SelectedIndexChanged(sender, e);
        }

        [Description("Gets or sets a value indicating if the percentage value should be shown.")]
        [Category("Data")]
        public ListBox.ObjectCollection Items
        {
            get
            {
                return _myDropDownListbox.Items;
            }
        }

        [Browsable(false)]
        public object SelectedItem
        {
            get
            {
                return _myDropDownListbox.SelectedItem;
            }
            set
            {
                _myDropDownListbox.SelectedItem = value;
            }
        }

        [Browsable(false)]
        public int SelectedIndex
        {
            get
            {
                return _myDropDownListbox.SelectedIndex;
            }
            set
            {
                _myDropDownListbox.SelectedIndex = value;
            }
        }

        [Browsable(false)]
        public ComboBoxStyle DropDownStyle
        {
            get
            {
                return ComboBoxStyle.DropDownList;
            }
            set
            {
                if (value != ComboBoxStyle.DropDownList)
                    throw new InvalidEnumArgumentException("Lannetra.Components.FlatComboBox only supports the ComboBoxStyle.DropDownList style");
            }
        }

        [DefaultValue(false)]
        [Description("Specifies whether items in the list portion of the combo box are sorted.")]
        [Category("Behavior")]
        public bool Sorted
        {
            get
            {
                return _myDropDownListbox.Sorted;
            }
            set
            {
                _myDropDownListbox.Sorted = value;
            }
        }

        [DefaultValue(false)]
        [Description("If this property is true, the value of FormatString is used to convert the value of DisplayMember into a value that can be displayed.")]
        [Category("Misc")]
        public bool FormattingEnabled
        {
            get
            {
                return _myDropDownListbox.FormattingEnabled;
            }
            set
            {
                _myDropDownListbox.FormattingEnabled = value;
            }
        }

        [Description("The format specifier characters that indicate how a value is to be displayed.")]
        [Category("Misc")]
        public string FormatString
        {
            get
            {
                return _myDropDownListbox.FormatString;
            }
            set
            {
                _myDropDownListbox.FormatString = value;
            }
        }

        [Description("The text associated with the control.")]
        [Category("Appearance")]
        public override string Text
        {
            get
            {
                return labelSelection.Text;
            }
        }

        [DefaultValue(false)]
        [Description("Specifies whether the dropdown is show on click on the text portion of the control rather then on the button alone")]
        [Category("Behavior")]
        public bool ShowDropDownOnTextClick { get; set; }

        [DefaultValue(false)]
        [Description("Specifies whether the whole control shall show the mouse over color")]
        [Category("Behavior")]
        public bool MouseOverFullControl
        {
            get
            {
                return _mouseOverFullControl;
            }
            set
            {
                _mouseOverFullControl = value;
                setbuttonMouseOverColor(_mouseOverColor);
            }
        }

        [DefaultValue(0)]
        [Description("Specifies the width (in Pixels) of the dropdown button")]
        [Category("Appearance")]
        public int DropdownButtonWidth { get; set; }

        [DefaultValue(0)]
        [Description("Specifies the maximum height of the dropdown portion of the control in pixels. The default is equal to the width of the control")]
        [Category("Behavior")]
        public int DropdownMaxHeight { get; set; }

        [Description("Specifies the background color of unselected items")]
        [Category("Appearance")]
        public Color UnselectedBackColor
        {
            get
            {
                return _myDropDownListbox.UnselectedBackColor;
            }
            // Each item color setter invalidates the listbox so an open popup repaints with the
            // new color at once.
            set
            {
                _myDropDownListbox.UnselectedBackColor = value;
                _myDropDownListbox.Invalidate();
            }
        }

        [Description("Specifies the foreground color of unselected items")]
        [Category("Appearance")]
        public Color UnselectedForeColor
        {
            get
            {
                return _myDropDownListbox.UnselectedForeColor;
            }
            set
            {
                _myDropDownListbox.UnselectedForeColor = value;
                _myDropDownListbox.Invalidate();
            }
        }

        [Description("Specifies the background color of selected items")]
        [Category("Appearance")]
        public Color SelectedBackColor
        {
            get
            {
                return _myDropDownListbox.SelectedBackColor;
            }
            set
            {
                _myDropDownListbox.SelectedBackColor = value;
                _myDropDownListbox.Invalidate();
            }
        }

        [Description("Specifies the foreground color of selected items")]
        [Category("Appearance")]
        public Color SelectedForeColor
        {
            get
            {
                return _myDropDownListbox.SelectedForeColor;
            }
            set
            {
                _myDropDownListbox.SelectedForeColor = value;
                _myDropDownListbox.Invalidate();
            }
        }

        [Description("Determines the colors used to indicate the mouse over state")]
        [Category("Appearance")]
        public Color MouseOverColor
        {
            get
            {
                return _mouseOverColor;
            }
            set
            {
                _mouseOverColor = value;
                setbuttonMouseOverColor(_mouseOverColor);
                Invalidate();
            }
        }

        /// <summary>
        /// With full-control hover the button's flat hover and pressed colors are made transparent
        /// so the control's BackColor, switched to MouseOverColor, shows through; otherwise the
        /// button alone shows MouseOverColor on hover and the captured pressed color on press.
        /// </summary>
        private void setbuttonMouseOverColor(Color mouseOverColor)
        {
            buttonDrowdown.FlatAppearance.MouseOverBackColor = MouseOverFullControl ? Color.Transparent : mouseOverColor;
            buttonDrowdown.FlatAppearance.MouseDownBackColor = MouseOverFullControl ? Color.Transparent : _buttonFlatDownColorOriginal;
        }

        [Description("Specifies the padding around the item text which increases the item width and height")]
        [Category("Appearance")]
        public Padding ListBoxItemPadding
        {
            get
            {
                return _myDropDownListbox.ItemPadding;
            }
            set
            {
                _myDropDownListbox.ItemPadding = value;
                _myDropDownListbox.Invalidate();
            }
        }

        /// <summary>
        /// The button image getters form a fallback chain: down image, then mouse-over image, then
        /// ButtonImage, then the default arrow; setting only ButtonImage therefore makes every
        /// state use it.
        /// </summary>
        private Image getButtonImage()
        {
            return ButtonImage ?? _defaultButtonImage;
        }

        private Image getButtonMouseOverImage()
        {
            return ButtonMouseOverImage ?? getButtonImage();
        }

        private Image getButtonDownImage()
        {
            return ButtonDownImage ?? getButtonMouseOverImage();
        }

        [Description("Specifies if the dropdown listbox shall have the width of the combo box or the width of the widest element (plus padding)")]
        [Category("Appearance")]
        [DefaultValue(ListBoxWidthSetting.ComboboxWidth)]
        public ListBoxWidthSetting DropdownWidthMode { get; set; }

        [Description("Specifies the offset, in pixels, that the dropdown part is shifted horizontally in relation to the left border of the control")]
        [Category("Appearance")]
        [DefaultValue(0)]
        public int DropdownOffset { get; set; }

        [Description("Specifies the width of the dropdown in pixels, if DropdownWidthMode is set to 'Fixed'")]
        [Category("Appearance")]
        [DefaultValue(0)]
        public int DropdownWitdhInPixels { get; set; }

        [Description("Specifies whether long item strings are wrapped inside the dropdown item and displayed on multiple lines")]
        [Category("Appearance")]
        [DefaultValue(true)]
        public bool DropdownMultiLine { get; set; }

        [Description("Specifies the default image for the dropdown button.\nDefault: Down Arrow")]
        [Category("Appearance")]
        [DefaultValue(null)]
        public Image ButtonImage
        {
            get
            {
                return _buttonImage;
            }
            set
            {
                _buttonImage = value;
                // Assigning null restores the default arrow instead of leaving the button blank.
                buttonDrowdown.Image = _buttonImage ?? _defaultButtonImage;
            }
        }

        [Description("Specifies the dropdown button's image at mouse over\nDefault: ButtonImage")]
        [Category("Appearance")]
        [DefaultValue(null)]
        public Image ButtonMouseOverImage { get; set; }

        [Description("Specifies the dropdown button's image when the button is down: ButtonMouseOverImage")]
        [Category("Appearance")]
        [DefaultValue(null)]
        public Image ButtonDownImage { get; set; }

        [Description("Occurs when the value of the SelectedIndex property changes.")]
        [Category("Behavior")]
        public event EventHandler SelectedIndexChanged;

        [Description("Event raised when the value is changed on List control.")]
        [Category("Property Changed")]
        public event EventHandler SelectedValueChanged;

        [Description("Occurs when an item is chosen from the drop-down list and the drop-down list is closed.")]
        [Category("Behavior")]
        public event EventHandler SelectionChangeCommitted;

        [Description("Indicates that the drop down portion of the control has closed.")]
        [Category("Behavior")]
        public event EventHandler DropDownClosed;

        /// <summary>
        /// Clears the selection without raising public events: the index-changed handler sees
        /// _suppressEvents, clears the label instead, and resets _lastSelectedItem because the
        /// index is -1.
        /// </summary>
        public void ResetText()
        {
            _suppressEvents = true;
            SelectedIndex = -1;
            _suppressEvents = false;
        }

        /// <summary>
        /// Maps only onto this control's SuspendLayout/ResumeLayout; the listbox itself is not
        /// suspended.
        /// </summary>
        public void BeginUpdate()
        {
            SuspendLayout();
        }

        public void EndUpdate()
        {
            ResumeLayout();
        }

        /// <summary>
        /// Mirrors the listbox selection into the label: a selected item's ToString(), or an empty
        /// string when nothing is selected.
        /// </summary>
        private void dropDownListbox_SelectedValueChanged(object sender, EventArgs e)
        {
            // When the selection has changed then this change must be visualized in the collapsed control.
            // On the following way the current selected item is read and set as new text for the labelSelection control
            object selectedItem = _myDropDownListbox.SelectedItem;

            if (null != selectedItem)
            {
                labelSelection.Text = selectedItem.ToString();
            }
            else
            {
                labelSelection.Text = string.Empty;
            }
        }

        private void dropDownListbox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Events are raised only when not suppressed and the previous item is still present
            // (or none was selected); for example, with "A" selected and then removed from Items,
            // the next change finds IndexOf("A") = -1, raises nothing and blanks the label.
            if (!_suppressEvents &&
                (_lastSelectedItem == null || _myDropDownListbox.Items.IndexOf(_lastSelectedItem) >= 0))
            {
                // Commit comes before the close and before the change events, so
                // SelectionChangeCommitted handlers run while the popup is still open; keyboard
                // moves from ProcessCmdKey leave the flag false and never close it.
                if (_myPopup.Visible &&
                    _closePopupOnSelection)
                {
                    if (SelectionChangeCommitted != null)
                    {
                        SelectionChangeCommitted(this, EventArgs.Empty);
                    }

                    _myPopup.Close();
                }

                _closePopupOnSelection = false;

                if (SelectedValueChanged != null)
                {
                    SelectedValueChanged(this, EventArgs.Empty);
                }

                if (SelectedIndexChanged != null)
                {
                    SelectedIndexChanged(this, EventArgs.Empty);
                }
            }
            else
            {
                labelSelection.Text = string.Empty;
            }

            // Refreshed after every change, whether or not events were raised, so the presence
            // check always refers to the most recent selection.
            _lastSelectedItem = null;

            if (_myDropDownListbox.SelectedIndex >= 0)
            {
                _lastSelectedItem = _myDropDownListbox.SelectedItem;
            }
        }

        private void FlatComboBoxUserControl_SizeChanged(object sender, EventArgs e)
        {
            alignControls();
        }

        /// <summary>
        /// Pins the button to the right edge at full height and gives the label the rest inside
        /// Padding; for example, Width 130, button 24 and zero padding put the button at X 106 and
        /// make the label 106 by 24.
        /// </summary>
        private void alignControls()
        {
            // Resize the button and the slabel based on the size of the user control
            if (DropdownButtonWidth > 0)
            {
                buttonDrowdown.Width = DropdownButtonWidth;
            }
            buttonDrowdown.Location = new Point(Width - buttonDrowdown.Width, 0);
            buttonDrowdown.Height = Height;
            labelSelection.Location = new Point(Padding.Left, Padding.Top);
            // AutoSize is turned off so the label keeps this computed size instead of shrinking to
            // its text.
            labelSelection.AutoSize = false;
            labelSelection.Size = new Size(
                buttonDrowdown.Location.X - labelSelection.Location.X - Padding.Right,
                Height - Padding.Size.Height);
        }

        private void FlatComboBoxUserControl_Load(object sender, EventArgs e)
        {
            // Takes the parent's font at load and passes it to the listbox so item measuring and
            // drawing match; Parent must be set by then.
            Font = Parent.Font;
            _myDropDownListbox.Font = Font;
            alignControls();
        }

        private void buttonDrowdown_Click(object sender, EventArgs e)
        {
            showDropDown();
        }

        /// <summary>
        /// Consumes the closed-by-click flag: if the popup was just closed by this same click, the
        /// click only clears the flag, so a second click is needed to reopen.
        /// </summary>
        private void showDropDown()
        {
            if (!_closedByClickOnDropdownButton)
            {
                showDropDownUnconditional();
            }
            _closedByClickOnDropdownButton = false;
        }

        private void showDropDownUnconditional()
        {
            // The list is shrunk and shown first; its real size is set only after the width and
            // height are computed below.
            _myDropDownListbox.Size = new Size(0, 0);
            _myDropDownListbox.MultiLine = DropdownMultiLine;

            _myPopup.Show(this, DropdownOffset);

            int width = 0;
            switch (DropdownWidthMode)
            {
                case ListBoxWidthSetting.WidestItem:
                    // we take the wider value of [button exact right border - label location offset] and [widest element width calculated]; both in pixels
                    width = Math.Max(buttonDrowdown.Right + labelSelection.Left, calcListboxWidthAccordingToWidestElement());
                    break;
                case ListBoxWidthSetting.Fixed:
                    width = DropdownWitdhInPixels;
                    break;
                default: //ListBoxWidthSetting.ComboboxWidth
                    width = buttonDrowdown.Right + labelSelection.Left;
                    break;
            }

            // For example, width 133 with DropdownMaxHeight 0 gives a limit of 133; a
            // PreferredHeight of 80 then sets the height to 80.
            int height = DropdownMaxHeight;
            if (height == 0)
            {
                height = width;
            }
            height = Math.Min(height, _myDropDownListbox.PreferredHeight);
            _myDropDownListbox.Size = new Size(width, height);
        }

        private int calcListboxWidthAccordingToWidestElement()
        {
            // DefaultIfEmpty(0) makes an empty list yield width 0 rather than Max throwing on an
            // empty sequence.
            return _myDropDownListbox.Items.Cast<object>().Select(o => calcItemWidth(o)).DefaultIfEmpty(0).Max();
        }

        private int calcItemWidth(object o)
        {
            // Measures each item's ToString() on one line with no extra text padding, then adds
            // the item padding on both sides; a 50 px string with left and right padding of 4
            // gives 58.
            return ListBoxItemPadding.Left + TextRenderer.MeasureText(o.ToString(),
                Font,
                new Size(int.MaxValue, int.MaxValue),
                TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding).Width + ListBoxItemPadding.Right;
        }

        /// <summary>
        /// Keys act on the listbox selection directly, which runs the shared change handler with
        /// the close flag off, so the popup is not closed; every key is still passed to the base
        /// implementation.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            int selectedIndex = _myDropDownListbox.SelectedIndex;

            switch (keyData)
            {
                case Keys.Down:
                    // Down from no selection (-1) selects index 0; at the last item it does
                    // nothing.
                    if (selectedIndex < _myDropDownListbox.Items.Count - 1)
                    {
                        _myDropDownListbox.SelectedIndex++;
                    }
                    break;
                case Keys.Up:
                    if (_myDropDownListbox.SelectedIndex > 0)
                    {
                        _myDropDownListbox.SelectedIndex--;
                    }
                    else if (_myDropDownListbox.SelectedIndex == -1 &&
                             _myDropDownListbox.Items.Count > 0)
                    {
                        _myDropDownListbox.SelectedIndex = 0;
                    }
                    break;
                case Keys.Home:
                    if (_myDropDownListbox.Items.Count > 0)
                    {
                        _myDropDownListbox.SelectedIndex = 0;
                    }
                    break;
                case Keys.End:
                    if (_myDropDownListbox.Items.Count > 0)
                    {
                        _myDropDownListbox.SelectedIndex = _myDropDownListbox.Items.Count - 1;
                    }
                    break;
                case Keys.Right:
                case Keys.Left:
                    // Do nothing
                    break;
                // Shift+Up and Shift+Down open the popup directly, ignoring the closed-by-click
                // flag.
                case Keys.Shift | Keys.Up:
                case Keys.Shift | Keys.Down:
                    // Open a popup window to allow the user to select a value from the list
                    showDropDownUnconditional();
                    break;
                default:
                    break;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// With ShowDropDownOnTextClick set, clicks on the control surface and on the label open
        /// the popup; otherwise only the button does.
        /// </summary>
        private void FlatComboBoxUserControl_MouseClick(object sender, MouseEventArgs e)
        {
            if (ShowDropDownOnTextClick)
            {
                showDropDown();
            }
        }

        private void labelSelection_Click(object sender, EventArgs e)
        {
            if (ShowDropDownOnTextClick)
            {
                showDropDown();
            }
        }

        private void FlatComboBoxUserControl_MouseEnter(object sender, EventArgs e)
        {
            // Acts only when the pointer is really over this control, its visible children or the
            // open list, as resolved by controlAtMouse.
            Control mouseOverControl = controlAtMouse();

            if (mouseOverControl != null)
            {
                bool switchImage = false;

                if (MouseOverFullControl)
                {
                    switchImage = true;
                    setToMouseOverColor();
                }

                if (mouseOverControl == buttonDrowdown)
                {
                    switchImage = true;
                }

                if (switchImage)
                {
                    buttonDrowdown.Image = getButtonMouseOverImage();
                }

                // Only one polling timer runs at a time; each tick calls the leave handler so the
                // hover look is reset once the pointer is gone even if no leave event reaches the
                // control.
                if (_mouseLeaveTimer == null)
                {
                    _mouseLeaveTimer = new Timer
                    {
                        Interval = 100
                    };
                    _mouseLeaveTimer.Tick += _mouseLeaveTimer_Tick;
                    _mouseLeaveTimer.Start();
                    _tickCount = 0;
                }
            }
        }

        private void setToMouseOverColor()
        {
            // The flag brackets the assignment so the BackColorChanged handler does not store the
            // hover color as the original.
            _backColorChangeFromUs = true;
            BackColor = MouseOverColor;
            _backColorChangeFromUs = false;
        }

        private void setToOriginalBackColor()
        {
            _backColorChangeFromUs = true;
            BackColor = _backColorOriginal;
            _backColorChangeFromUs = false;
        }

        private void _mouseLeaveTimer_Tick(object sender, EventArgs e)
        {
            FlatComboBoxUserControl_MouseLeave(sender, e);
            // Stops after the 101st tick, about ten seconds, if the pointer has stayed over the
            // control all that time.
            if (++_tickCount > 100)
            {
                _mouseLeaveTimer.Stop();
            }
        }

        private void FlatComboBoxUserControl_MouseLeave(object sender, EventArgs e)
        {
            Control mouseOverControl = controlAtMouse();
            // Resets when the pointer is off the control, or when full-control hover is off and
            // the pointer is on anything but the button, such as the label or the open list.
            if (mouseOverControl == null ||
                (mouseOverControl != buttonDrowdown && !MouseOverFullControl))
            {
                setToOriginalBackColor();
                buttonDrowdown.Image = getButtonImage();

                if (_mouseLeaveTimer != null)
                {
                    _mouseLeaveTimer.Stop();
                    // Dropping the reference lets the next MouseEnter start a fresh timer with the
                    // tick count reset.
                    _mouseLeaveTimer = null;
                }
            }
        }

        private void ButtonDrowdown_MouseDown(object sender, MouseEventArgs e)
        {
            buttonDrowdown.Image = getButtonDownImage();
        }

        private void ButtonDrowdown_MouseUp(object sender, MouseEventArgs e)
        {
            buttonDrowdown.Image = getButtonMouseOverImage();
        }

        /// <summary>
        /// Checks the popup list first, then asks the parent which child is under the cursor; if it
        /// is not this control the result is null, else the child of this control under the cursor
        /// or the control itself, and hidden controls count as null.
        /// </summary>
        private Control controlAtMouse()
        {
            Control result = null;
            if (_myDropDownListbox.ClientRectangle.Contains(_myDropDownListbox.PointToClient(MousePosition)))
            {
                result = _myDropDownListbox;
            }
            else
            {
                Control parentChild = Parent.GetChildAtPoint(Parent.PointToClient(MousePosition));
                if (parentChild != this)
                {
                    return null;
                }
                result = GetChildAtPoint(PointToClient(MousePosition)) ?? parentChild;
            }

            if (result == null ||
                !result.Visible)
            {
                return null;
            }

            return result;
        }

        /// <summary>
        /// Records a BackColor set from outside as the color to restore after hover; changes made
        /// by the hover helpers are skipped via the flag.
        /// </summary>
        private void FlatComboBoxUserControl_BackColorChanged(object sender, EventArgs e)
        {
            if (!_backColorChangeFromUs)
            {
                _backColorOriginal = BackColor;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 130 by 24 control with the button at X 102; alignControls repositions both
        /// children on size change and load.
        /// </summary>
        private void InitializeComponent()
        {
            labelSelection = new Label();
            buttonDrowdown = new FlatComboBoxDropdownButton();
            SuspendLayout();
            // 
            // labelSelection
            // 
            labelSelection.AutoEllipsis = true;
            labelSelection.FlatStyle = FlatStyle.Flat;
            labelSelection.Location = new Point(0, 6);
            labelSelection.Name = "labelSelection";
            labelSelection.Size = new Size(59, 13);
            labelSelection.TabIndex = 0;
            labelSelection.TextAlign = ContentAlignment.MiddleLeft;
            labelSelection.UseMnemonic = false;
            labelSelection.Click += labelSelection_Click;
            // 
            // buttonDrowdown
            // 
            buttonDrowdown.BackColor = Color.Transparent;
            buttonDrowdown.FlatAppearance.BorderSize = 0;
            buttonDrowdown.FlatStyle = FlatStyle.Flat;
            buttonDrowdown.Image = Properties.Resources.ArrowDown;
            buttonDrowdown.Location = new Point(102, 0);
            buttonDrowdown.Name = "buttonDrowdown";
            buttonDrowdown.Size = new Size(24, 24);
            buttonDrowdown.TabIndex = 1;
            buttonDrowdown.UseVisualStyleBackColor = false;
            buttonDrowdown.Click += buttonDrowdown_Click;
            // 
            // FlatComboBoxUserControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(buttonDrowdown);
            Controls.Add(labelSelection);
            Name = "FlatComboBoxUserControl";
            Size = new Size(130, 24);
            Load += FlatComboBoxUserControl_Load;
            BackColorChanged += FlatComboBoxUserControl_BackColorChanged;
            SizeChanged += FlatComboBoxUserControl_SizeChanged;
            ResumeLayout(false);
        }
    }
}
