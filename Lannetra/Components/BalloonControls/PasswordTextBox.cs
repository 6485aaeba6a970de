using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using Lannetra.Components.AnimateControl;
using Lannetra.Components.BalloonControls.PasswordQualityElements;


namespace Lannetra.Components.BalloonControls
{
    /// <summary>
    /// TextBox for password entry with a balloon.
    /// Balloon shows password quality.
    /// </summary>
    [Guid("857B1905-A0DF-48AC-9CBE-B110C542C843")]
    [ProgId("Tallatix.Common.UI.SelectorControl40")]
    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IPasswordControl))]
    public class PasswordTextBox : BalloonTextBox, IPasswordControl
    {
        /// <summary>
        /// Minimum Length of the password
        /// </summary>
        private const int _minimumPasswordLength = 8;
        /// <summary>
        /// These constants also serve as the designer DefaultValue, so changing one changes what
        /// the designer treats as default.
        /// </summary>
        private const string _passwordName = "Passwort";
        private const string _passwordNamePlural = "Passwörter";

        private PasswordQuality _passwordQuality;
        private GCHandle _handle;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Ctor
        /// </summary>
        public PasswordTextBox()
        {
            UseSystemPasswordChar = true;
            InitializeComponent();
            // CreateBalloon expects this type and skips its setup for any other balloon type.
            BalloonUserControlType = typeof(PasswordBalloonUserControl);
            _passwordQuality = new PasswordQuality();
            TextChanged += new EventHandler(PasswordTextBox_TextChanged);
            MinimumPasswordLength = _minimumPasswordLength;
            PasswordName = _passwordName;
            PasswordNamePlural = _passwordNamePlural;
        }

        /// <summary>
        /// Recalculates the password quality whenever the text changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PasswordTextBox_TextChanged(object sender, EventArgs e)
        {
            // Recalculated on every change, so Quality and MinimumRequirementsMet always reflect
            // the current Text.
            _passwordQuality.Calculate(Text);
        }

        /// <summary>
        /// If true, repeated characters in the password are checked.
        /// </summary>
        [Category("Behavior"), Description("If true, the password is checked for Repeated Characters. If a character is repeated more once that will decrease the quality of the password."), DefaultValue(false)]
        public bool CheckRepeatedCharacters { get; set; }

        /// <summary>
        /// The minimum length of the password.
        /// </summary>
        [Category("Behavior"), Description("The minimum length of the password."), DefaultValue(_minimumPasswordLength)]
        public int MinimumPasswordLength 
        {
            // The value is passed through unchecked; zero or negative lengths are not rejected
            // here.
            get { return _passwordQuality.MinLength; }
            set { _passwordQuality.MinLength = value; }
        }

        /// <summary>
        /// The name used to describe the password. e.g. Passwort or Kennwort
        /// </summary>
        [Category("Appearance"), Description("The name used to describe the password. e.g. Passwort or Kennwort"), DefaultValue(_passwordName)]
        public string PasswordName { get; set; }

        /// <summary>
        /// The plural of the Passwort: e.g. Passwörter or Kennwörter
        /// </summary>
        [Category("Appearance"), Description("The name used to describe the passwords. (Plural) e.g. Passwörter or Kennwörter"), DefaultValue(_passwordNamePlural)]
        public string PasswordNamePlural { get; set; }

        /// <summary>
        /// Returns true if the password meets the minimum requirements.
        /// </summary>
        [Category("Misc"), Description("Returns true if the password meets the minimum requirements (min. 8 characters, ...).")]
        public bool MinimumRequirementsMet
        {
            get { return _passwordQuality.LannetraMinimumRequirementsMet; }
        }

        /// <summary>
        /// Changes the appearance only: if true, the balloon text
        /// indicates that the user is forced to follow the rules.
        /// </summary>
        [Category("Appearance"), Description("Setting this will change the Appearance only. If true the text will indicate that the user is forced to follow the rules."), DefaultValue(false)]
        public bool MinimumQualityObligatory { get; set; }

        /// <summary>
        /// Returns the text of the textbox. (All characters are allowed)
        /// </summary>
        public string Password
        {
            get { return this.Text; }
        }

        /// <summary>
        /// Returns a handle for this control.
        /// </summary>
        public IntPtr GetMyHandle()
        {
            // One GCHandle per control: repeated calls return the same pointer, and the control
            // stays reachable through it until Dispose frees it.
            if (!_handle.IsAllocated)
            {
                _handle = GCHandle.Alloc(this);
            }
            return GCHandle.ToIntPtr(_handle);
        }

        /// <summary>
        /// Returns a value indicating the quality of the password.
        /// </summary>
        public float Quality
        {
            get { return _passwordQuality.Quality(); }
        }

        /// <summary>
        /// Checks if the password meets the minimum requirements (min. 8 characters, ...).
        /// </summary>
        /// <param name="showMessageBox">
        /// false if no messagebox should appear when password does not meet minimum requirements
        /// true otherwise
        /// </param>
        public bool AreMinimumRequirementsMet(bool showMessageBox)
        {
            bool userTrusts = false;
            if (!MinimumRequirementsMet && showMessageBox)
            {
                // Passing the length lets an empty field get the "no password" wording instead of
                // the "weak password" one.
                DialogResult dialogResult = ConfirmBadPasswordMessageBox(Text.Length);
                userTrusts = dialogResult == DialogResult.Yes;
            }

            // Without the dialog, only the computed result counts. With it, a weak password passes
            // only when the user answers Yes.
            return userTrusts || MinimumRequirementsMet;
        }

        /// <summary>
        /// Checks if the password meets the minimum requirements (min. 8 characters, ...).
        /// </summary>
        /// <param name="showMessageBox">
        /// false if no messagebox should appear when password does not meet minimum requirements
        /// true otherwise
        /// </param>
        /// <param name="password">this is the pasword to test</param>
        public static bool AreMinimumRequirementsMet(bool showMessageBox, string password)
        {
            // A fresh PasswordQuality with its own defaults, so this check ignores any instance's
            // MinimumPasswordLength and repeated-character setting.
            PasswordQuality passwordQuality = new PasswordQuality();
            passwordQuality.Calculate(password);

            bool userTrusts = false;
            if (!passwordQuality.LannetraMinimumRequirementsMet && showMessageBox)
            {
                DialogResult dialogResult = ConfirmBadPasswordMessageBox(passwordQuality.Length);
                userTrusts = dialogResult == DialogResult.Yes;
            }

            return userTrusts || passwordQuality.LannetraMinimumRequirementsMet;
        }

        ///<summary>
        /// the message for the messagebox
        ///</summary>
        private static DialogResult ConfirmBadPasswordMessageBox(int passwordLength)
        {
            string message;
            // Zero length means no password at all, which gets its own warning text.
            if (passwordLength == 0)
            {
                message = "Sie haben kein Passwort gewählt. Dadurch sind ihre Daten / die Daten ihrer Kunden ungeschützt. Wollen Sie trotzdem fortfahren?";
            }
            else
            {
                message = "Sie haben ein unsicheres Passwort gewählt. Dadurch sind ihre Daten / die Daten ihrer Kunden ungeschützt. Wollen Sie trotzdem fortfahren?";
            }
            // YesNo buttons limit the result to Yes or No.
            DialogResult dResult = MessageBox.Show(message, "Sicherheitswarnung", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            return dResult;
        }

        /// <summary>
        /// We override the baseclass CreateBalloon here in order to use our own Balloon UserControl.
        /// </summary>
        protected override void CreateBalloon()
        {
            // The base class builds the balloon from BalloonUserControlType. If that was set to
            // another type, the cast yields null and no password settings are passed on.
            base.CreateBalloon();
            PasswordBalloonUserControl passwordBalloonUserControl = Balloon as PasswordBalloonUserControl;
            if (passwordBalloonUserControl != null)
            {
                // The repeated-character setting reaches _passwordQuality only here, when a
                // balloon is created. Calculations before the first balloon run without it, and
                // later changes to CheckRepeatedCharacters wait for the next balloon.
                _passwordQuality.RepeatedCharacters.ToBeChecked = CheckRepeatedCharacters;
                passwordBalloonUserControl.passwordQuality = _passwordQuality;
                // Names and the obligatory flag are copied once per balloon, so changing these
                // properties later does not update an open balloon.
                passwordBalloonUserControl.PasswordName = PasswordName;
                passwordBalloonUserControl.PasswordNamePlural = PasswordNamePlural;
                passwordBalloonUserControl.MinimumQualityObligatory = MinimumQualityObligatory;
            }
        }

        #region COM registration functions

        /// <summary>
        /// called when registering the COM server.
        /// we'll add some registry settings required for a correct functioning.
        /// </summary>
        /// <param name="t">type information</param>
        [ComRegisterFunction]
        private static void ComRegister(Type t)
        {
            // we need the string form of the guid for registry access
            String guid_string = @"CLSID\" + t.GUID.ToString("B");

            // open the key for our CLSID 
            using (RegistryKey guid_key = Registry.ClassesRoot.OpenSubKey(guid_string, true))
            {
                // mark control as Programmable and InsertableObject
                guid_key.CreateSubKey("Control").Close();
                using (RegistryKey misc_key = guid_key.CreateSubKey("MiscStatus"))
                {
                    // for more info on bit flags see registry summary for OLEMISC
                    misc_key.SetValue("", "1");
                }

                // force the control to be registered as an activex control
                // by claiming that it has all the required ActiveX key entries
                using (RegistryKey control_key = guid_key.CreateSubKey("TypeLib"))
                {
                    // controls must include the TypeLib (even though OLE docs say TypeLib is optional
                    // for controls, ActiveX containers can choke on controls the don't  haave this key)
                    Guid typelib_guid = System.Runtime.InteropServices.Marshal.GetTypeLibGuidForAssembly(t.Assembly);
                    // The "B" format gives the braced form, e.g. {xxxxxxxx-...}, as used in the
                    // CLSID key path.
                    control_key.SetValue("", typelib_guid.ToString("B"));
                }

                // overwrite version info for the control
                // why? because .NET tries to reference it as 1.0 which is not a registered version number
                using (RegistryKey version_key = guid_key.CreateSubKey("Version"))
                {
                    System.Version version = t.Assembly.GetName().Version;
                    string versionLabel = string.Format("{0}.{1}", version.Major, version.Minor);
                    // An assembly version of 0.0.x is written as "1.0".
                    if (versionLabel == "0.0")
                        versionLabel = "1.0";
                    version_key.SetValue("", versionLabel);
                }
            }
        }

        /// <summary>
        /// called when unregistering the COM server.
        /// we remove all registry changes that we've applied for
        /// a correct COM registration.
        /// </summary>
        /// <param name="t">type information</param>
        [ComUnregisterFunction]
        private static void ComUnregister(Type t)
        {
            // we need the string form of the guid for registry access
            String guid_string = @"CLSID\" + t.GUID.ToString("B");

            // remove the whole registry key of this class
            Registry.ClassesRoot.DeleteSubKeyTree(guid_string);
        }

        #endregion

        /// <summary>
        /// Disposes the Handle
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Freed on both dispose paths, not only when disposing is true. Afterwards IsAllocated
            // is false, so a later GetMyHandle would allocate a fresh handle.
            if (_handle.IsAllocated)
            {
                _handle.Free();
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
