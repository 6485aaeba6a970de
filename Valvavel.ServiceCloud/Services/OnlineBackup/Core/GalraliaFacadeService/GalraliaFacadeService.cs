using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.Core.GalraliaFacadeService
{
    /// <summary>
    /// Client proxy of the platform's online-backup facade ({BasicCommandUrl}GalraliaFacadeService/GalraliaFacade):
    /// the backup account of a platform session.
    /// </summary>
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "GalraliaFacadeBinding", Namespace = Namespace)]
    public class GalraliaFacadeService : SoapHttpClientProtocol
    {
        public const string Namespace = "http://web.ecrm.atlantik.haufetallatix.com/";

        /// <remarks/>
        [SoapDocumentMethod("", RequestNamespace = Namespace, ResponseNamespace = Namespace, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public galraliaInfo getAccountInfo([XmlElement(Form = XmlSchemaForm.Unqualified)] string ssoToken)
        {
            object[] results = Invoke("getAccountInfo", new object[] { ssoToken });
            return (galraliaInfo)results[0];
        }
    }

    /// <remarks/>
    [XmlType(Namespace = GalraliaFacadeService.Namespace)]
    public class galraliaInfo
    {
        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string account;

        /// <remarks/>
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public galraliaLevel level;
    }

    /// <remarks/>
    public class getAccountInfoCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal getAccountInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <remarks/>
        public galraliaInfo Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (galraliaInfo)results[0];
            }
        }
    }

    /// <remarks/>
    public class verifyAccountByEmailCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal verifyAccountByEmailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <remarks/>
        public bool Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (bool)results[0];
            }
        }
    }

    /// <remarks/>
    public class verifyAccountActiveCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal verifyAccountActiveCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <remarks/>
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
