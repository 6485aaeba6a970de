/*
 * A masked text box for repeating a password that registers itself as a COM control. It keeps the
 * password control it is compared with, set either through PasswordControlToCompareTo or by a COM
 * caller passing a GCHandle value. CreateBalloon hands that control and ContentName to the
 * PasswordRepeatBalloonUserControl, and PasswordsAreEqual asks the balloon when one exists,
 * otherwise comparing Text with the stored control's Password directly.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace Lannetra.Components.BalloonControls
{
	[ComVisible(true)]
	[Guid("82DCE334-5823-46E7-8679-CBA07B3BDE2A")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("Tallatix.Common.UI.SelectorControl41")]
	[ComDefaultInterface(typeof(ICompareToPasswordControl))]
	public class PasswordRepeatTextBox : BalloonTextBox, ICompareToPasswordControl
	{
		/// <summary>
		/// Default for ContentName, also given to the designer as its DefaultValue.
		/// </summary>
		private const string _contentName = "Passwörter";
		/// <summary>
		/// Written by the property setter and by SetPasswordControlHandel, and read back by the
		/// property getter with a cast to PasswordTextBox.
		/// </summary>
		private IPasswordControl _passwordControlToCompareTo = null;
		private System.ComponentModel.IContainer components = null;

		public PasswordRepeatTextBox()
		{
			InitializeComponent();
			BalloonUserControlType = typeof (PasswordRepeatBalloonUserControl);
			ContentName = _contentName;
			UseSystemPasswordChar = true;
		}

		/// <summary>
		/// The name used to discribe the content of the text boxes. e.g. Passwörter or Kennwörter
		/// </summary>
		[Category("Appearance")]
		[Description("The name used to discribe the content of the text boxes. e.g. Passwörter or Kennwörter")]
		[DefaultValue(_contentName )]
		public string ContentName { get; set; }

		/// <summary>
		/// Returns true if both Textboxes contain the same string.
		/// </summary>
		[Category("Misc")]
		[Description("Returns true if both Textboxes contain the same string.")]
		public bool PasswordsAreEqual
		{
			get
			{
				// Once a balloon exists its own comparison is used; before that the check compares
				// Text with the stored control's Password, which needs that control to be set.
				if(Balloon != null)
				{
					return ((PasswordRepeatBalloonUserControl)Balloon).PasswordsAreEqual;
				}
				return _passwordControlToCompareTo.Password == Text;
			}
		}

		public string Password
		{
			get { return Text; }
		}

		/// <summary>
		/// The textbox that this one will be compared to.
		/// </summary>
		[Description("The textbox that this one will be compared to.")]
		public PasswordTextBox PasswordControlToCompareTo
		{
			get { return (PasswordTextBox)_passwordControlToCompareTo; }
			set { _passwordControlToCompareTo = value; }
		}

		public void SetPasswordControlHandel(Int64 passwordControl)
		{
			// The Int64 is read as a GCHandle pointer value; its target becomes the compare
			// control only if it is a PasswordTextBox, otherwise the field is set to null.
			IntPtr ip = new IntPtr(passwordControl);
			GCHandle GCH = System.Runtime.InteropServices.GCHandle.FromIntPtr(ip);
			_passwordControlToCompareTo = GCH.Target as PasswordTextBox;
		}

		protected override void CreateBalloon()
		{
			base.CreateBalloon();
			// Init the Balloon Textbox
			if (Balloon.GetType() == typeof(PasswordRepeatBalloonUserControl))
			{
				// The compare control must be known when the balloon is created; with none set,
				// creation ends with an exception.
				if(_passwordControlToCompareTo != null)
				{
					((PasswordRepeatBalloonUserControl) Balloon).TextboxToCheckAgainst = _passwordControlToCompareTo;
				}
				else if(PasswordControlToCompareTo != null)
				{
					((PasswordRepeatBalloonUserControl) Balloon).TextboxToCheckAgainst = PasswordControlToCompareTo;
				}
				else
				{
					throw new NullReferenceException("The VergleichsTextBox variable was not set to an instance.");
				}
				((PasswordRepeatBalloonUserControl)Balloon).ContentName = ContentName;
			}
		}

		#region COM-Registration

		[ComRegisterFunction]
		static void ComRegister(Type t)
		{
			// Key of this class under HKEY_CLASSES_ROOT, built from its GUID in braces format.
			string keyPath = @"CLSID\" + t.GUID.ToString("B");
			using (RegistryKey rk = Registry.ClassesRoot.OpenSubKey(keyPath, true))
			{
				// The empty Control subkey marks the class as an ActiveX control.
				rk.CreateSubKey("Control").Close();

				using (RegistryKey rk2 = rk.CreateSubKey("MiscStatus"))
				{
					rk2.SetValue("", "1");
				}

				using (RegistryKey rk2 = rk.CreateSubKey("TypeLib"))
				{
					// Points the class at the type library generated for its assembly.
					Guid libId = Marshal.GetTypeLibGuidForAssembly(t.Assembly);
					rk2.SetValue("", libId.ToString("B"));
				}

				using (RegistryKey rk2 = rk.CreateSubKey("Version"))
				{
					Version v = t.Assembly.GetName().Version;
					string ver = string.Format("{0}.{1}", v.Major, v.Minor);
					if (ver == "0.0") ver = "1.0";
					rk2.SetValue("", ver);
				}
			}
		}
		[ComUnregisterFunction]
		static void ComUnregister(Type t)
		{
			string keyPath = @"CLSID\" + t.GUID.ToString("B");
			// Removes the whole CLSID key, including every subkey written at registration.
			Registry.ClassesRoot.DeleteSubKeyTree(keyPath);
		}
		#endregion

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
			this.ResumeLayout(false);
		}
	}
}
