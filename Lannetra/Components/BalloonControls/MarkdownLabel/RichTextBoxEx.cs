/*
 * Extends RichTextBox so it can act as a read-only, borderless label. LabelMode, which is on from
 * construction, hides the caret, forces ReadOnly and follows the parent's background color. When
 * there is a parent it also adds an invisible 1×1 button to that parent, and GotFocus passes focus
 * to this button. WndProc drops mouse, keyboard and cursor messages while the control is in label
 * mode and read-only, and switching ReadOnly off ends label mode, which removes the button.
 * MakeFlatBorder wraps the control in a bordered panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Lannetra.Components.BalloonControls.MarkdownLabel
{
    public class RichTextBoxEx : RichTextBox
    {
        [DllImport("user32.dll")]
        static extern int HideCaret(IntPtr hwnd);

        /// <summary>
        /// A button placed in the parent that takes focus away from this control; null while there
        /// is no parent or label mode is off.
        /// </summary>
        private Button _focusSubstituteControl;
        private bool _labelMode;

        public RichTextBoxEx()
        {
            this.GotFocus += new EventHandler(richTextBoxEx_GotFocus);
            this.ParentChanged += new EventHandler(richTextLabel_ParentChanged);
            this.ReadOnlyChanged += new EventHandler(richTextBoxEx_ReadOnlyChanged);
            
            // Reading Handle inside the setter makes WinForms create the window handle during
            // construction.
            LabelMode = true;
        }

        private void richTextBoxEx_ReadOnlyChanged(object sender, EventArgs e)
        {
            // The LabelMode setter itself sets ReadOnly to true; that raises this event, but it
            // does nothing here.
            if (!ReadOnly)
                LabelMode = false;
        }

        // Create or remove focus substitute control
        void richTextLabel_ParentChanged(object sender, EventArgs e)
        {
            // Runs changeHandleFocus again, since the substitute button can only be created once a
            // parent exists.
            changeHandleFocus();
        }

        void richTextBoxEx_GotFocus(object sender, EventArgs e)
        {
            // Moving focus straight to the substitute keeps this control from holding focus.
            if (_focusSubstituteControl != null)
                _focusSubstituteControl.Focus();
        }

        [Category("Behavior")]
        [Description("If true, prevents the control from scrolling and flickering if it gets the focus")]
        [DefaultValue(true)]
        public bool LabelMode
        {
            get { return _labelMode; }
            set 
            {
                _labelMode = value;

                if (value)
                {
                    HideCaret(this.Handle);
                    ReadOnly = true;

                    // At design time the control shows placeholder text and a single border
                    // instead of the label look.
                    if (!this.DesignMode)
                    {
                        BorderStyle = BorderStyle.None;

                        if (this.Parent != null)
                        {
                            BackColor = this.Parent.BackColor;
                            this.Parent.BackColorChanged += Parent_BackColorChanged;
                        }
                        else
                        {
                            BackColor = System.Drawing.SystemColors.Control;
                        }
                        // Subscribes to BackColorChanged of each new parent the control is moved
                        // to.
                        this.ParentChanged += new EventHandler(RichTextBoxEx_ParentChanged);
                    }
                    else
                    {
                        if (string.IsNullOrWhiteSpace(Text)) Text = "Default Text";
                        BorderStyle = BorderStyle.FixedSingle;
                    }                    
                }
                else
                {
                    // Only the current parent is unsubscribed.
                    if (this.Parent != null)
                        this.Parent.BackColorChanged  -= Parent_BackColorChanged;
                }
                changeHandleFocus();
            }
        }

        void RichTextBoxEx_ParentChanged(object sender, EventArgs e)
        {
            if (LabelMode && this.Parent != null)
                this.Parent.BackColorChanged += Parent_BackColorChanged;
        }

        void Parent_BackColorChanged(object sender, EventArgs e)
        {
            BackColor = this.Parent.BackColor;
        }

        private void changeHandleFocus()
        {
            // Without a parent, no button is created or removed.
            if(this.Parent!=null)
                if (_labelMode)
                {
                    createFocusSubstControl();
                }
                else
                {
                    destroyFocusSubstControl();
                }
        }

        private void createFocusSubstControl()
        {
            // Created only once; later calls keep the existing button.
            if (_focusSubstituteControl == null)
            {
                _focusSubstituteControl = new Button { Visible = true };
                this.Parent.Controls.Add(_focusSubstituteControl);   // Add to the parent controls' collection.
                _focusSubstituteControl.Size = new Size(1, 1);
                // The 1×1 size and negative location keep the button out of sight while it can
                // still take focus.
                _focusSubstituteControl.Location = new Point(-5, -5);   // set location of dummy control off screen so it cannot be seen.
            }
        }

        private void destroyFocusSubstControl()
        {
            if (_focusSubstituteControl != null)
            {
                // Removed from the parent before it is disposed; clearing the field lets label
                // mode create a new one later.
                this.Parent.Controls.Remove(_focusSubstituteControl);
                _focusSubstituteControl?.Dispose();
                _focusSubstituteControl = null;
            }
        }

        /// <summary>
        /// Overridden Windows Messaging Procedure to hide/filter messages and hide Caret if user shall be 
        /// prevented from scrolling, selecting and editing text.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // if selecting and editing is allowed, just pass this on to base
            if (!LabelMode)
            {
                base.WndProc(ref m);
                return;
            }

            // if editing containing text is not allowed, but user is allowed to select text within control bounds
            var isKeydownEvent = (m.Msg >= 0x0200 && m.Msg <= 0x0209);
            // Despite the variable names, 0x0200–0x0209 is the Win32 mouse message range and
            // 0x0100–0x0108 the keyboard range; 0x20 is WM_SETCURSOR.
            var isKeyUpEvent = (m.Msg >= 0x0100 && m.Msg <= 0x0108);

            // While read-only, those messages never reach the base control, so clicks, mouse
            // selection and typing are ignored; all other messages pass, and 0x02A1
            // (WM_MOUSEHOVER) is named to always pass.
            if (!(ReadOnly && (isKeydownEvent || isKeyUpEvent || m.Msg == 0x20)) || m.Msg == 0x02A1)
                base.WndProc(ref m); //filter messages

            // Runs after every message, whether passed on or not, so the caret stays hidden.
            HideCaret(this.Handle);
        }

        // https://www.codeproject.com/Articles/15788/Smile-Have-a-flat-RichTextBox
        public void MakeFlatBorder()
        {
            // Needs a non-null Parent. The panel takes over this control's size, location and tab
            // index, then the control moves into it and fills it, and its own TabIndex becomes 0
            // inside the panel.
            BorderStyle = System.Windows.Forms.BorderStyle.None;
            var panel = new Panel { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle, Visible = true };
            var parent = this.Parent;
            parent.Controls.Add(panel);
            panel.Size = Size;
            panel.Location = Location;
            panel.TabIndex = TabIndex;
            TabIndex = 0;

            parent.Controls.Remove(this);
            panel.Controls.Add(this);
            Dock = System.Windows.Forms.DockStyle.Fill;
        }
    }
}
