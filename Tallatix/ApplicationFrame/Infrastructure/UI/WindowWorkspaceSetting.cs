/*
 * Declares three public string constants whose values equal their own names, so callers avoid
 * repeating literal strings.
 */
using System;
using System.Windows.Forms;

namespace Tallatix.ApplicationFrame.Infrastructure.UI
{
    public class WindowWorkspaceSetting
    {
        public const String AcceptButton = "AcceptButton";

        public const String CancelButton = "CancelButton";

        public const String FormBorderStyle = "FormBorderStyle";
    }
}
