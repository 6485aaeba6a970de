using System;
using System.Windows.Forms;

namespace Tallatix.Common.Exceptions.Presentation
{
    /// <summary>
    /// Shows an exception: the customer sees its message, the developer all of it.
    /// </summary>
    public static class ExceptionDialogs
    {
        public static void ShowExceptionToCustomer(Exception exception)
        {
            MessageBox.Show(exception.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowExceptionToDeveloper(Exception exception)
        {
            MessageBox.Show(exception.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
