/*
 * Exposes a Windows Forms form to script through COM automation, so script code can read and set
 * the form's size and dialog result and close it. Each member forwards to the wrapped form, so
 * every member needs the form passed to the second constructor.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Valvavel.ServiceCloud.Core.UI
{
    /// <summary>
    /// key method Close()
    /// This demonstrates how to grant script to dynamically access host APIs.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    [ComVisible(true)]
	[Guid("E301301C-DA3B-4423-AAE9-CAD243DA9A46")]
    public class FormScriptObject
    {
        /// <summary>
        /// Set only by the constructor that takes a form; the parameterless constructor leaves it
        /// null.
        /// </summary>
        private Form _form;

        public FormScriptObject()
        {
        }

        public FormScriptObject(Form form)
        {
            _form = form;
        }

        public int Height
        {
            get
            {
                return _form.Height;
            }
            set
            {
                _form.Height = value;
            }
        }

        public int Width
        {
            get
            {
                return _form.Width;
            }
            set
            {
                _form.Width = value;
            }
        }

        /// <summary>
        /// Closes this form.
        /// </summary>
        public void Close()
        {
            _form.Close();
        }

        /// <summary>
        /// Returns current dialog result.
        /// </summary>
        public int DialogResult
        {
            get
            {
                // The enum is exchanged as its integer value because script sees plain numbers;
                // any integer is cast back without checking, e.g. 6 becomes DialogResult.Yes.
                return (int)_form.DialogResult;
            }
            set
            {
                _form.DialogResult = (DialogResult)value;
            }
        }
    }
}
