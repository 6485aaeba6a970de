// Event arguments of the desktop-authentication client's asynchronous calls, in the form
// svcutil gives (the client is 034's AtlantikService.cs), and the service's fault type.
using System;
using System.ComponentModel;

namespace Valvavel.ServiceCloud.Core.AtlantikDesktopAuthService
{
    /// <summary>
    /// Fault detail the desktop-authentication service sends with its errors.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "http://interfaces.telrotia.sdd.atlantik.valvavel.de/")]
    public partial class DesktopAuthenticationException
    {
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string message { get; set; }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class loginWithCertCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        public loginWithCertCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (string)results[0];
            }
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class requestRegistrationCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        public requestRegistrationCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public byte[] Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (byte[])results[0];
            }
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class updateDesktopInformationCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        public updateDesktopInformationCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public DateTime Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (DateTime)results[0];
            }
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class checkHardwareHashCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        public checkHardwareHashCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public checkHardwareHashResponse Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (checkHardwareHashResponse)results[0];
            }
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class resendActivationEmailCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        public resendActivationEmailCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public resendActivationEmailResponse Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (resendActivationEmailResponse)results[0];
            }
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class loginWithUserCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        public loginWithUserCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (string)results[0];
            }
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    public partial class isTokenValidCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        public isTokenValidCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public bool Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (bool)results[0];
            }
        }
    }
}
