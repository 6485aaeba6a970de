namespace Lannetra.Buchhalter.DigitalVoucher.InboxList
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// Class covering the click events of the <see cref="InboxListBox"/>.
    /// </summary>
    [Guid("D48F3BD2-22A7-44F7-8118-F352DBE058FA")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IDigitalVoucherInboxListEvents))]
    public partial class CollapsibleInboxListBox : UserControl, IDigitalVoucherInboxListInterface
    {
        /// <summary>
        /// Private field of the width.
        /// </summary>
        private int _expandedWidth;

        /// <summary>
        /// Initializes a new instance of the <see cref="CollapsibleInboxListBox"/> class.
        /// </summary>
        public CollapsibleInboxListBox()
        {
            this.InitializeComponent();

            // The inner list's events are forwarded to the private events below, which COM hosts
            // receive through IDigitalVoucherInboxListEvents.
            this.inboxListBox.SelectionChanged += this.OnSelectionChanged;
            this.inboxListBox.DeleteVoucherEvent += this.OnDeleteVoucherEvent;

            this.picCollapse.Image = Properties.Resources.DockedCircle;
            this.picExpand.Image = Properties.Resources.UndockedCircle;
            this._expandedWidth = this.Width;

            // Starts in the expanded state: the list and the collapse button are shown, and the
            // left strip with the expand label is hidden.
            this.Expand();
        }

        /// <summary>
        /// Delegate for the selection event.
        /// </summary>
        [ComVisible(false)]
        private delegate void SelectedEventHandler();

        /// <summary>
        /// Delegate for the collapse/expand event. Is used to alter the size regarding changes of the panel/control size.
        /// </summary>
        /// <param name="offset">Offset to adjust the size.</param>
        [ComVisible(false)]
        private delegate void CollapseEventHandler(int offset);

        /// <summary>
        /// Delegate for the delete voucher event.
        /// </summary>
        /// <param name="fileName">File Name.</param>
        [ComVisible(false)]
        private delegate void DeleteVoucherEventHandler(string fileName);

        /// <summary>
        /// Delegate for the collapse/expand event. Is used to alter the size regarding changes of the panel/control size.
        /// </summary>
        /// <param name="offset">Offset to adjust the size.</param>
        [ComVisible(false)]
        private delegate void ExpandEventHandler(int offset);

        /// <summary>
        /// ComVisible method to add an event handler for Selected event.
        /// </summary>
        private event SelectedEventHandler SelectedEvent;

        /// <summary>
        /// ComVisible method to add an event handler for Collapse event.
        /// </summary>
        private event CollapseEventHandler CollapseEvent;

        /// <summary>
        /// ComVisible method to add an event handler for Expand event.
        /// </summary>
        private event ExpandEventHandler ExpandEvent;

        /// <summary>
        /// ComVisible method to add an event handler for DeleteVoucher event.
        /// </summary>
        private event DeleteVoucherEventHandler DeleteVoucherEvent;

        /// <summary>
        /// Gets or sets the content of the collapsible control.
        /// </summary>
        /// <value>Content of CollapsibleControl</value>
        public Control CollapsibleControl
        {
            get
            {
                // panelFill holds inboxListBox from the designer, so this returns the inbox list
                // until other content is set.
                if (this.panelFill.Controls.Count > 0)
                {
                    return this.panelFill.Controls[0];
                }

                return null;
            }

            set
            {
                // A null value is ignored and the current content stays. Clear only detaches
                // inboxListBox without disposing it, and the interface methods below still act on
                // that detached list.
                if (value != null)
                {
                    this.panelFill.Controls.Clear();
                    this.panelFill.Controls.Add(value);
                    value.Dock = DockStyle.Fill;
                }
            }
        }

        /// <summary>
        /// Runs the selection event.
        /// </summary>
        /// <param name="sender">Object which fires the selection event.</param>
        /// <param name="e">Selection event arguments.</param>
        private void OnSelectionChanged(object sender, InboxListEventArgs e)
        {
            // The handler is copied to a local so that it is checked for null only once.
            var handler = this.SelectedEvent;
            if (handler != null)
            {
                this.SelectedEvent();
            }
        }

        /// <summary>
        /// Runs the collapse event.
        /// </summary>
        /// <param name="offset">Offset to alter the size regarding the changing panel/control size.</param>
        private void OnCollapseEvent(int offset)
        {
            var handler = this.CollapseEvent;
            if (handler != null)
            {
                this.CollapseEvent(offset);
            }
        }

        /// <summary>
        /// Runs the expand event.
        /// </summary>
        /// <param name="offset">Offset to alter the size regarding the changing panel/control size.</param>
        private void OnExpandEvent(int offset)
        {
            var handler = this.ExpandEvent;
            if (handler != null)
            {
                this.ExpandEvent(offset);
            }
        }

        /// <summary>
        /// Runs the DeleteVoucher event.
        /// </summary>
        /// <param name="fileName">File Name.</param>
        private void OnDeleteVoucherEvent(string fileName)
        {
            var handler = this.DeleteVoucherEvent;
            if (handler != null)
            {
                this.DeleteVoucherEvent(fileName);
            }
        }

        /// <summary>
        /// Collapse collapsible list.
        /// </summary>
        private void Collapse()
        {
            // The current width is stored before shrinking so that Expand can restore it.
            this._expandedWidth = this.Width;
            this.Width = this.panelLeft.Width;
            // The offset is negative when collapsing. For example, 349 wide down to the 26-wide
            // left strip gives -323, which the host can use to resize its neighbouring panels.
            int offset = this.Width - this._expandedWidth;

            this.SetControlsVisibility(true);
            // This is raised after Width has changed, so handlers already see the collapsed size.
            this.OnCollapseEvent(offset);

            // Passing true repaints the child controls as well, not just this control.
            this.Invalidate(true);
        }

        /// <summary>
        /// Expand collapsible list.
        /// </summary>
        private void Expand()
        {
            // The offset must be taken before Width changes, or it would always be zero. Expanding
            // from 26 back to 349 gives +323, the mirror of the collapse offset.
            int offset = this._expandedWidth - this.Width;

            // The controls for the expanded state are shown before the width grows, so the host
            // gets the expand event with the list already visible.
            this.SetControlsVisibility(false);
            this.Width = this._expandedWidth;
            this.OnExpandEvent(offset);
            this.Invalidate(true);
        }

        /// <summary>
        /// Set the visibility of the panels and buttons.
        /// </summary>
        /// <param name="isCollapsed">Defines if the outer control is collapsed or not.</param>
        private void SetControlsVisibility(bool isCollapsed)
        {
            // expand button
            this.panelFill.Visible = !isCollapsed;
            // picCollapse and picExpand share location (2,2) in panelTop, so only one of them may
            // be visible at a time.
            this.picCollapse.Visible = !isCollapsed;
            this.lblCollapse.Visible = !isCollapsed;

            // collapse button
            this.panelLeft.Visible = isCollapsed;
            this.picExpand.Visible = isCollapsed;
        }

        /// <summary>
        /// Click on label expand text.
        /// </summary>
        /// <param name="sender">Object which fires the click event.</param>
        /// <param name="e">Arguments of the click event.</param>
        private void LblExpandClick(object sender, EventArgs e)
        {
            this.Expand();
        }

        /// <summary>
        /// Click on icon expand button.
        /// </summary>
        /// <param name="sender">Object which fires the click event.</param>
        /// <param name="e">Arguments of the click event.</param>
        private void PicExpandClick(object sender, EventArgs e)
        {
            this.Expand();
        }

        /// <summary>
        /// Click on label collapse text.
        /// </summary>
        /// <param name="sender">Object which fires the click event.</param>
        /// <param name="e">Arguments of the click event.</param>
        private void LblCollapseClick(object sender, EventArgs e)
        {
            this.Collapse();
        }

        /// <summary>
        /// Click on icon collapse button.
        /// </summary>
        /// <param name="sender">Object which fires the click event.</param>
        /// <param name="e">Arguments of the click event.</param>
        private void PicCollapseClick(object sender, EventArgs e)
        {
            this.Collapse();
        }

        /// <summary>
        /// Interface method to set the path in <see cref="InboxListBox"/> to read the image names.
        /// </summary>
        /// <param name="pathName">Path to read the image names.</param>
        public void SetPath(string pathName)
        {
            // This method and the interface methods below only forward to inboxListBox, so their
            // behaviour for bad paths, names or indexes is that of InboxListBox.
            this.inboxListBox.SetPath(pathName);
        }

        /// <summary>
        /// Interface method to delete the voucher specifies by its name.
        /// </summary>
        /// <param name="fileName">Name of the file to remove from the <see cref="InboxListBox"/>.</param>
        public void DeleteVoucher(string fileName)
        {
            this.inboxListBox.DeleteVoucher(fileName);
        }

        /// <summary>
        /// Interface method to get the vouchers count in <see cref="InboxListBox"/>.
        /// </summary>
        /// <returns>Returns the count of vouchers in the <see cref="InboxListBox"/>.</returns>
        public int GetVoucherCount()
        {
            return this.inboxListBox.GetVoucherCount();
        }

        /// <summary>
        /// Interface method to get the selected voucher index in <see cref="InboxListBox"/>.
        /// </summary>
        /// <returns>Returns the voucher index of the selected voucher in the <see cref="InboxListBox"/>.</returns>
        public int GetVoucherSelect()
        {
            return this.inboxListBox.GetVoucherSelect();
        }

        /// <summary>
        /// Gets or sets the index of the selected voucher. (-1 if no voucher selected)
        /// </summary>
        /// <value>Index of selected voucher</value>
        public int SelectedIndex
        {
            // The value is -1 when no voucher is selected.
            get => this.inboxListBox.SelectedIndex;
            set => this.inboxListBox.SelectedIndex = value;
        }

        /// <summary>
        /// Interface method to get the selected voucher in the <see cref="InboxListBox"/>.
        /// </summary>
        /// <param name="withPath">[True] File name is returned with path, [False] Only file name is returned</param>
        /// <returns>Returns the name of the selected file as string.</returns>
        public string GetVoucherSelected(bool withPath)
        {
            return this.inboxListBox.GetVoucherSelected(withPath);
        }

        /// <summary>
        /// Interface method to get all vouchers in the <see cref="InboxListBox"/>.
        /// </summary>
        /// <param name="withPath">[True] File name is returned with path, [False] Only file name is returned</param>
        /// <returns>Returns a group of names of all vouchers in the <see cref="InboxListBox"/>.</returns>
        public string[] GetVouchersGrouped(bool withPath)
        {
            return this.inboxListBox.GetVouchersGrouped(withPath);
        }

        /// <summary>
        /// Interface method to go to the next voucher.
        /// </summary>
        public void SelectVoucherNext()
        {
            this.inboxListBox.SelectVoucherNext();
        }

        /// <summary>
        /// Interface method to go to the previous voucher.
        /// </summary>
        public void SelectVoucherPrevious()
        {
            this.inboxListBox.SelectVoucherPrevious();
        }

        /// <summary>
        /// Interface method to set the default enabled color property is the prefix "Enabled" is checked or not set the color as disabled if the prefix is checked.
        /// </summary>
        /// <param name="state">[True] Color is in the default <see cref="InboxListBox"/> color, [False] Color is in disabled <see cref="InboxListBox.BackColorControlPrefix"/> color</param>
        public void SetEnable(bool state)
        {
            this.inboxListBox.SetEnable(state);
        }

        /// <summary>
        /// Interface method to dispose the controls of <see cref="InboxListBox"/>.
        /// </summary>
        public void DisposeControl()
        {
            // The inner list is disposed first, then the whole control tree. The instance must not
            // be used after this call.
            this.inboxListBox.DisposeControl();
            base.Dispose();
        }

        /// <summary>
        /// Interface method to refresh the <see cref="InboxListBox"/>.
        /// </summary>
        public void RefreshInbox()
        {
            this.inboxListBox.RefreshInbox();
        }
    }

    /// <summary>
    /// Class for panel of scroll container without scrolling by keys.
    /// </summary>
    public class PanelWithoutScrollingByKeys : Panel
    {
        /// <inheritdoc />
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // "Up" and "Down" doesn't scroll the ActiveVoucherKnob when it's focused.
            return keyData == Keys.Down || keyData == Keys.Up || base.ProcessDialogKey(keyData);
        }
    }
}
