/*
 * A TextBox that withholds its password from other threads and programs. While Secure, the
 * password lives in _passwordText, and the native control holds either the typed text or, in
 * placeholder mode, one U+E000 per stored character. WndProc answers WM_GETTEXT only for managed
 * callers or within two seconds of an approval message, and it filters typed characters against a
 * permitted list. SetBaseText's flag lets TextChanged tell user edits from the class's own writes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Media;
using System.Text;

namespace Lannetra.Components.BalloonControls {
   public class SecurePasswordTextBox : TextBox {
      private const char _replacementChar = '\uE000';

      const int WM_GETTEXT = 0x000D;
      const int WM_USER = 0x0400;
      const int WM_COMMAND = 0x0111;
      const int WM_CHAR = 258;
      const uint EN_CHANGE = 0x300;    

      /// <summary>
      /// Tick count of the last approval; 0 means none.
      /// </summary>
      private long _getTextApprovalTime;
      private bool _inMyTextChange;
      private bool _isManagedSecure;
      private string _passwordText;
      private bool _placeholderMode;    



      protected override void WndProc(ref Message m){         
         switch (m.Msg){
            case WM_GETTEXT:

               bool warAufruf = IsCalledFromManagedCode();
               // 20,000,000 ticks of 100 ns are two seconds; outside that window the message never
               // reaches the control.
               warAufruf = warAufruf || (_getTextApprovalTime != 0 && DateTime.Now.Ticks - _getTextApprovalTime < 20000000);

               if (warAufruf)
                  base.WndProc(ref m);

               break;

            // Only one exact wParam/lParam pair grants approval; any other pair on this message
            // withdraws it.
            case WM_USER + 0x15:
               if ((int)m.WParam == ((1 << 14) + 561) && (int)m.LParam == ((1 << 14) + 545))
                  _getTextApprovalTime = DateTime.Now.Ticks;
               else
                  _getTextApprovalTime = 0;


               break;




            case WM_CHAR:

               // Codes 128 to 255 that arrive while a sent message is in progress, or when there
               // is no Parent, are read as Windows-1252; a permitted character goes on as its
               // UTF-16 code unit, and anything else beeps and is dropped.
               if (!IsCalledFromManagedCode() && (int)m.WParam >= 128 && (int)m.WParam <= 255){
                    
                  byte[] byteArray = { (byte)((int)m.WParam & 0xFF) };
                  char[] chars = System.Text.Encoding.GetEncoding(1252).GetChars(byteArray);

                  if (chars.Length != 0 ){
                                       
                     if(_permittedSpecialChars.Contains(chars[0])){
                        byteArray = System.Text.Encoding.Unicode.GetBytes(chars);
                        if(byteArray.Length >= 2)
                            m.WParam = (IntPtr)(byteArray[0] + (byteArray[1] << 8));

                        base.WndProc(ref m);
                     }
                     else
                        SystemSounds.Asterisk.Play();

                  }


               }
               else{
                  base.WndProc(ref m);

                  // One disallowed character clears the whole text.
                  if (TextContainsIllegalCharacters()){
                     SystemSounds.Asterisk.Play();
                     Text = "";
                  }
               }

               break;


            default:
               base.WndProc(ref m);

               break;
         }
      }


      /// <summary>
      /// A character is illegal when its Windows-1252 byte lies outside 32 to 126 and it is absent
      /// from the permitted list: 'é' passes, a tab (9) does not.
      /// </summary>
      private bool TextContainsIllegalCharacters(){
            
         foreach (char c in this.Text){                
            byte b = Encoding.GetEncoding(1252).GetBytes(new []{c})[0];
            if ( (b < 32 || b > 126) && !_permittedSpecialChars.Contains(c) ){
               return true;
            }
         }
         return false;
      }



      public SecurePasswordTextBox(){
         _isManagedSecure = true;
         _passwordText = "";
         PlaceholderMode = true;
         base.TextChanged += SecurePasswordTextBox_TextChanged;
         base.ModifiedChanged += SecurePasswordTextBox_ModifiedChanged;

         base.UseSystemPasswordChar = true;
      }

      private static string _permittedSpecialChars = "äöüßÄÖÜáàÁÀéèíìÍÌÉÈóòÓÒúùÚÙâêîôûÂÊÎÔÛµ²³€§`´^°";
      private void SecurePasswordTextBox_ModifiedChanged(object sender, EventArgs e) {
         this.PlaceholderMode = !this.Modified;
      }

      /// <summary>
      /// Typing over placeholders leaves U+E000 characters plus the input, so stripping them
      /// replaces the stored password: three placeholders plus 'x' give "x", which is written back
      /// with the caret moved to the end.
      /// </summary>
      private void SecurePasswordTextBox_TextChanged(object sender, EventArgs e){
         if (_inMyTextChange)
            return;

         bool hadReplacementChar = base.Text.Contains(_replacementChar);
         string newPassword = base.Text.Replace(_replacementChar.ToString(), "");
         _passwordText = newPassword;
         this.PlaceholderMode = newPassword.Length == 0;
         if (this.PlaceholderMode){
            _passwordText = "";
         }

         else{
            SetBaseText(_passwordText);
            if (hadReplacementChar){
               base.SelectionStart = _passwordText.Length;
               base.SelectionLength = 0;
            }
         }

         if(!IsCalledFromManagedCode())
             NativeMethods.SendMessage((int)NativeMethods.GetParent(Handle), WM_USER + 0x15, ((1 << 14) + 545), Handle);

      }

      /// <summary>
      /// The flag makes TextChanged ignore this write so it does not reprocess its own output.
      /// </summary>
      private void SetBaseText(string text){
         _inMyTextChange = true;
         base.Text = text;
         _inMyTextChange = false;
      }

      public bool Secure{
         get{
            return _isManagedSecure;
         }

         set{

            bool oldSecure = _isManagedSecure;
            
            
            // A set from outside managed code always turns Secure off, whatever the value.
            if (!IsCalledFromManagedCode())
                value = false;


            _isManagedSecure = value;

            // Turning on takes the visible text as the password before placeholders cover it;
            // turning off restores the real text.
            if (_isManagedSecure){
               if (!oldSecure){
                  _passwordText = base.Text;
               }

               PlaceholderMode = true;
            }

            else {
               if (PlaceholderMode){
                  SetBaseText(_passwordText);
                  PlaceholderMode = false;
               }

            }
         }
      }

      /// <summary>
      /// Setting false throws; the base property stays true.
      /// </summary>
      public new bool UseSystemPasswordChar{
         get {
            return true;
         }
         set{
            if (value != true)
               throw new InvalidOperationException("UseSystemPasswordChar: property must always be true");
         }
      }




      public override string Text{
         get{
            // Every managed read opens the window for native reads only while the read runs.
            long oldApprovalTime = _getTextApprovalTime;
            _getTextApprovalTime = DateTime.Now.Ticks;           
            
            string text = Secure ? _passwordText : base.Text;
            _getTextApprovalTime = oldApprovalTime;
            return text;
           
         }

         // While Secure, base.Text only gets placeholders of the value's length.
         set{
            value = value ?? "";

                _passwordText = value;
            if (Secure){
                
               SetDummyText();              
            }

            else{
               SetBaseText(value);
            }
         }

      }
      #region Properties auf Hilfsvariablen
      private bool PlaceholderMode{

         get{
            return _placeholderMode;
         }
         set{

            bool oldPlaceholderMode = _placeholderMode;

            if (Secure){
               _placeholderMode = value;
               if (_placeholderMode && !oldPlaceholderMode)
                  SetDummyText();
            }

            else{
               _placeholderMode = false;
            }
         }

      }

      #endregion

      /// <summary>
      /// Managed means the control has a Parent and no message sent from another thread or program
      /// is being handled.
      /// </summary>
      private bool IsCalledFromManagedCode() {
          NativeMethods.GetParent(Handle);
          return Parent != null && !NativeMethods.InSendMessage();
      }

        /// <summary>
        /// Clearing Modified keeps placeholder mode until the next user edit raises ModifiedChanged
        /// and ends it.
        /// </summary>
        private void SetDummyText() {
            SetBaseText(new string(_replacementChar, Text.Length));
            Modified = false;
        }
   }
}
