using System;

namespace Tallatix.ApplicationFrame.Modules.GlobalParams
{
    /// <summary>
    /// Parameterclass for the MessageBox
    /// </summary>
    public class MessageBoxParams
    {
        private MessageBoxButtons _buttonsType;
        /// <summary>
        /// The only mutable field; it is written again after the dialog closes to hold the answer.
        /// </summary>
        private DialogResult _returnedValue;
        private string _message;
        private MessageBoxIcon _messageBoxIcon;
        private MessageBoxDefaultButton _defaultButton;

        /// <summary>
        /// Constructor for MessageBoxParams
        /// </summary>
        /// <param name="returnedValue">Returned Value of Show()</param>
        /// <param name="buttons">Which Buttons should be shown</param>
        /// <param name="message">The Message which should be shown</param>
        /// <param name="messageBoxIcon">Which Icon should be shown</param>
        /// <param name="defaultButton">Which Button should be Default</param>
        public MessageBoxParams(DialogResult returnedValue, MessageBoxButtons buttons, string message, MessageBoxIcon messageBoxIcon, MessageBoxDefaultButton defaultButton)
        {
            _returnedValue = returnedValue;
            _messageBoxIcon = messageBoxIcon;
            _buttonsType = buttons;
            _message = message;
            _defaultButton = defaultButton;
        }

        /// <summary>
        /// The Message which should be shown
        /// </summary>
        public string Message { get { return this._message; } }
        /// <summary>
        /// Which Buttons should be shown
        /// </summary>
        public MessageBoxButtons ButtonsType { get { return this._buttonsType; } }
        /// <summary>
        /// Which Button should be Default
        /// </summary>
        public MessageBoxDefaultButton DefaultButton { get { return this._defaultButton; } }
        /// <summary>
        /// Which Icon should be shown
        /// </summary>
        public MessageBoxIcon IconType { get { return this._messageBoxIcon; } }
        /// <summary>
        /// Returned Value of Show()
        /// </summary>
        public DialogResult ReturnedValue { get { return this._returnedValue; } set { this._returnedValue = value; } }

        /// <summary>
        /// Buttons for the MessageBox
        /// </summary>
        public enum MessageBoxButtons
        {
            /// <summary>
            /// The order gives the numeric values 0 to 5; reordering changes what a cast to int
            /// produces.
            /// </summary>
            Ok,
            OkCancel,
            AbortRetryIgnore,
            YesNoCancel,
            YesNo,
            RetryCancel
        }

        /// <summary>
        /// Value which is returned when button was pressed
        /// </summary>
        public enum DialogResult
        {
            /// <summary>
            /// None is the default value, meaning no answer was recorded.
            /// </summary>
            None,
            Ok,
            Cancel,
            Abort,
            Retry,
            Ignore,
            Yes,
            No
        }

        /// <summary>
        /// Icon for messagebox
        /// </summary>
        [Flags]
        public enum MessageBoxIcon
        {
            /// <summary>
            /// Values mirror the Win32 MB_ICON* style bits, so a cast to int can be passed on as a
            /// style flag. Names that share a value (Hand, Stop, Error) are aliases and compare
            /// equal.
            /// </summary>
            None = 0,
            Hand = 0x00000010,
            Stop = 0x00000010,
            Error = 0x00000010,
            Question = 0x00000020,
            /// <summary>
            /// 0x30 is the bit pattern of Hand and Question together (0x10 | 0x20), so testing
            /// HasFlag(Hand) on Warning also returns true; compare with == instead.
            /// </summary>
            Exclamation = 0x00000030,
            Warning = 0x00000030,
            Asterisk = 0x00000040,
            Information = 0x00000040
        }

        /// <summary>
        /// Default Button
        /// </summary>
        [Flags]
        public enum MessageBoxDefaultButton
        {
            /// <summary>
            /// Button1 is zero, so HasFlag(Button1) is true for every value; compare with ==
            /// instead.
            /// </summary>
            Button1 = 0x00000000,
            /// <summary>
            /// Values sit in the 0x100 range so they can be combined with an icon value by bitwise
            /// OR without overlap, for example Question | Button2 gives 0x120.
            /// </summary>
            Button2 = 0x00000100,
            Button3 = 0x00000200,
        }
    }
}
