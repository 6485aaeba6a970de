/*
 * Wraps System.Net.Mail.MailAddress as an IMailAddress that COM clients can use, and chooses a
 * wrapper based on a prefix in the address string. Addresses marked with "EX:" are kept as raw
 * text in IncompleateMailAddress and are not parsed.
 */
using System;
using System.Runtime.InteropServices;
using System.Net.Mail;
using Lannetra.Components.Mail.Interfaces;

namespace Lannetra.Components.Mail.Generic {
    [ProgId("OutlookConnectLib.Mail.GenericMailAddress")]
    [ComVisible(true)]
    [Guid("4B8C1873-41D6-4AA1-803A-09DDAF613A7E")]
    [ClassInterface(ClassInterfaceType.None)]
    public class GenericMailAddress : IMailAddress {
        private MailAddress _delegate;

        public GenericMailAddress(MailAddress address) {
            _delegate = address;
        }

        public GenericMailAddress(string address) {
            _delegate = new MailAddress(address);
        }

        public static IMailAddress CreateGetMailAddress(string address, string displayName) {
            if (string.IsNullOrEmpty(address)) {
                return new GenericMailAddress(displayName);
            }
            if (address.StartsWith("SMTP:", StringComparison.OrdinalIgnoreCase) == true) {
                return new GenericMailAddress(new MailAddress(address.Substring(5), displayName));
            }
            if (address.StartsWith("EX:", StringComparison.OrdinalIgnoreCase) == true) {
                return new IncompleateMailAddress(address.Substring(3), displayName);
            }
            return new GenericMailAddress(new MailAddress(address, displayName));
        }

        public string DisplayName {
            get { return _delegate.DisplayName; }
        }

        public string Address {
            get { return _delegate.Address; }
        }

        public override string ToString() {
            return _delegate.ToString();
        }
    }

    public class IncompleateMailAddress : IMailAddress {
        public IncompleateMailAddress(string address, string displayName) {
            DisplayName = displayName;
            Address = address;
        }

        public string DisplayName { get; private set; }
        public string Address { get; private set; }

        /// <summary>
        /// Falls back from the display name to the address, and to the type name when both are
        /// empty.
        /// </summary>
        public override string ToString() {
            if (!string.IsNullOrEmpty(DisplayName)) {
                return DisplayName;
            }
            if (!string.IsNullOrEmpty(Address)) {
                return Address;
            }
            return base.ToString();
        }
    }
}
