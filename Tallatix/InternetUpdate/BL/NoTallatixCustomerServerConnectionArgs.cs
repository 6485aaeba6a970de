/*
 * Event data holding the message that describes a failed connection to the customer server.
 */
using System;

namespace Tallatix.InternetUpdate.BL
{
    public class NoTallatixCustomerServerConnectionArgs : EventArgs
    {
        public string Message { get; private set; }

        public NoTallatixCustomerServerConnectionArgs(string message)
        {
            Message = message;
        }
    }
}
