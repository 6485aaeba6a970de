// Stand-in for the service-cloud platform's servers (discovery, business-platform, login,
// registration and service-page web services, desktop authentication), which can't be had.
// It listens on 127.0.0.1 and answers the SOAP calls of the platform client from its own small
// store: accounts made by registration (the licence key of the product gets a certificate),
// users with e-mail and password, sessions, desktop information and the service catalogue.
// Subscriptions are billing: a service is never subscribed unless the caller's own Subscribe
// call says so. The accounts (licence key, product, certificate, associated user) are kept in the
// file the host names (else in memory only), so a restarted server knows the certificates it issued.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace CloudServer
{
    public sealed class CloudServer : IDisposable
    {
        public const string PlatformNamespace = "http://services.sp.vendor.example/schemas/BusinessPlatform/1.0/";
        public const string CertificateIssuerName = "ServiceCloud-CA";
        private const string TaxIdServiceId = "SIDN0024";
        private const string OnlineBackupServiceId = "SIDN0025";
        private const string TaxIdServicePath = "TaxIdNumber/TaxIdNumberServiceService";
        private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";

        // Private key of the registration server; the client encrypts the message key with its public half.
        private const string RegistrationKey = "<RSAKeyValue><Modulus>h4X1qXzFNO4FuMWujzzO3U6OQ9MpMuD5f0Ed7XNHbLeHw0/1TapYbJQjbSXjbCSwbJS53ZqQD3Q1b6HrNv59wAyHayBr9BPC43koHC7YOL1N3qSu57purKuzuPFDYagHWqTND6nlf0oBlgOvxWY7jOK1JW0akIKuByovmgO2rHkJBUhnklhjD3n4F4KLMmmizBTb8EAaLbszSXXcxSfk7dXIRQfV3pMyM/xFCNoZmOBAr93+K7Ea2HDIm34iWhVxCcJ5FGreBpQimCTUvYIA/DWr2sGQNdgZKScJD2rXfuVlN7LqCbp78FCAuJAr1guF+4YgWMk6AGykvJY19uUxnw==</Modulus><Exponent>AQAB</Exponent><P>vgoD6L0wRQ3WY+2GKVunsSRSQvGE1amxwq6/P7FpfcluE4ZAAC7iGwel6yx8/eHEiVQOa6fiQH3PZTND8IXV/5a6AZCrGakw2cM8WIblDswoxjHebP/UvAnx73BLesD2Si4AS83yREsqG2nc6DtdFdJgFPALcN2IA0vPDf7pfkc=</P><Q>to/sISY2xw+VYVln2QY9rBIzEa+ZGJdRLwMP538b+so679udTHYQxs/pVTox8fKmXCkpgi4bfP9Lomj7Yb4SVQ6b5eZCPHqQRTLY7Ge1QdsSxm+kdmIkE0gLLmGceOBIQNnADxC6ygDCG7DZ6xSd7ynA1Kqa5kRmEKdanN1XJek=</Q><DP>e3JuD6W10WWnusn0uLD9QajidvIE4/aTrm9tdKZ+bGOIyc4PjQ7neb+CHD6OAy3BSaP8qhooctRHAOpIW9nUpW737URYoRay0QJuFOOrr+0XH4gNgKi/PFcJfgxoO5lVY+J19sgVdB+PfrdJ9OF7Gk3KdE9qXyrIy7tXCTRp4Mk=</DP><DQ>Rnq3qXCMUztD60pN2i4bnxODnb9R9nlsgR7IhBHBZoeuSy1Yw80M2wQnS5zk7UhFS20ktjpAqHgS5gdrjSeJAkdajl3fkmOq0Nw5fMLo6hy+Wdd+AaoPzVXR4z0R4GSN4GNwTyChTB0Q0wnqh2P1OQDAjhmzJVSgpqtFQyv8Wgk=</DQ><InverseQ>s1oSzLKStnDYnb6JPIvDf6PrIWN36mOb1rPplMuBvegDNN6Kv++7VvK6ldQufmUNGZxj6CulSH8+aMC3YHcDhKWpnpaVc0v8Y+qx3MvIGiBE6aRgR7j94ro9Fd16S+tJotXPFgxSABgCbErptJWDuD8EAZJKX+G8XquAtjpEFNQ=</InverseQ><D>a3KSKyZ5VFXCw5Q3qekUOfImaS/p4iTsqy/9gl17q353bSrf2gvMv4lT7R21CfCsz+m60y/QN/ByzWcbDicHnFRSqWSzMnjYc3GDk5SwaYvtSTBYW/E7/jrD60WdnreR3RP8YQbapekPCNkzatZ7MGAuLtYp0ZlKUPPpebqoAmVsjw8od6Nww8juEOEy999nLAT3yo3VNYGAv7O1E3sTXQtRrqny0nWAQUdN/SUroE9LVwTCvq/OvLNoqPYsFOj/Mb/CU5NLQVL79mlQI0MeUsFcMA65B+JosObTU5mLABlhs9IkIIYs/8FjfHrt7Jz5KYQduvH93VmLgadFQoJkgQ==</D></RSAKeyValue>";

        private readonly HttpListener _listener = new HttpListener();
        private readonly Thread _thread;
        private readonly object _lock = new object();
        private readonly Dictionary<string, Account> _accountsByLicenseKey = new Dictionary<string, Account>();
        private readonly Dictionary<string, string> _passwords = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Session> _sessions = new Dictionary<string, Session>();
        private readonly Dictionary<string, DesktopInformation> _desktops = new Dictionary<string, DesktopInformation>();
        private readonly Dictionary<string, string> _serviceNames = new Dictionary<string, string>();
        private readonly HashSet<string> _subscriptions = new HashSet<string>();
        private readonly string _accountsFile;

        public CloudServer(int port, string accountsFile = null)
        {
            _accountsFile = string.IsNullOrEmpty(accountsFile) ? null : Path.GetFullPath(accountsFile);
            if (_accountsFile != null && File.Exists(_accountsFile))
            {
                foreach (XElement a in XDocument.Load(_accountsFile).Root.Elements("account"))
                {
                    _accountsByLicenseKey[(string)a.Attribute("licenseKey")] = new Account
                    {
                        LicenseKey = (string)a.Attribute("licenseKey"),
                        Product = (string)a.Attribute("product"),
                        Version = (string)a.Attribute("version"),
                        ProductMaterialNumber = (string)a.Attribute("productMaterialNumber"),
                        Email = (string)a.Attribute("email"),
                        Certificate = Convert.FromBase64String(a.Value)
                    };
                }
            }
            BaseUrl = "http://127.0.0.1:" + port.ToString(CultureInfo.InvariantCulture) + "/";
            _serviceNames.Add("SIDN0024", "Steuer-ID-Prüfung");
            _serviceNames.Add(OnlineBackupServiceId, "Online-Backup");
            _listener.Prefixes.Add(BaseUrl);
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true, Name = "CloudServer" };
            _thread.Start();
        }

        public string BaseUrl { get; private set; }

        /// <summary>
        /// The discovery address the product's context help gives (URL id 26).
        /// </summary>
        public string DiscoveryUrl
        {
            get { return BaseUrl + "lsd"; }
        }

        /// <summary>
        /// A user of the portal, who can log in with e-mail and password.
        /// </summary>
        public void AddUser(string email, string password)
        {
            lock (_lock)
            {
                _passwords[email] = password;
            }
        }

        /// <summary>
        /// The e-mail address of the user a session belongs to (null for an unknown session or one of the product's
        /// certificate alone); other services of the platform (the backup storage) ask it who a token is.
        /// </summary>
        public string UserOf(string token)
        {
            lock (_lock)
            {
                Session session;
                return token != null && _sessions.TryGetValue(token, out session) ? session.Email : null;
            }
        }

        /// <summary>
        /// Records an order of a service, as the billing of the portal would.
        /// </summary>
        public void Subscribe(string serviceId)
        {
            lock (_lock)
            {
                _subscriptions.Add(serviceId);
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Handle(context);
                }
                catch (Exception ex)
                {
                    Reply(context, 500, "text/xml", Fault("Server$" + ex.GetType().Name + "$" + ex.Message));
                }
            }
        }

        private void Handle(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath.TrimEnd('/');
            if (context.Request.HttpMethod == "GET")
            {
                if (path.EndsWith("/lsd", StringComparison.Ordinal))
                {
                    Reply(context, 200, "text/plain", "baseurl=" + BaseUrl.TrimEnd('/') + "\nssourl=" + BaseUrl + "sso\nloginurl=" + BaseUrl + "opensso/LoginService\n");
                }
                else
                {
                    Reply(context, 200, "text/html", "<html><body>" + WebUtility.HtmlEncode(path) + "</body></html>");
                }
                return;
            }

            XElement body;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                body = XDocument.Parse(reader.ReadToEnd()).Root.Element(XName.Get("Body", SoapNamespace));
            }
            string token = context.Request.Cookies["ssoToken"] == null ? null : context.Request.Cookies["ssoToken"].Value;
            XElement answer;
            try
            {
                lock (_lock)
                {
                    answer = path.EndsWith("DesktopAuthWSService", StringComparison.Ordinal) ? DesktopAuth(body)
                        : path.EndsWith(TaxIdServicePath, StringComparison.Ordinal) ? TaxIdCheck.Check(body.Elements().First(), SessionOf(token) != null && _subscriptions.Contains(TaxIdServiceId))
                        : path.EndsWith(GalraliaFacade.Path, StringComparison.Ordinal) ? GalraliaFacade.GetAccountInfo(body.Elements().First(), t => SessionOf(t).Email, _subscriptions.Contains(OnlineBackupServiceId))
                        : Platform(body.Elements().First(), token);
                }
            }
            catch (FaultException ex)
            {
                Reply(context, 500, "text/xml", Fault(ex.Message));
                return;
            }
            Reply(context, 200, "text/xml", Envelope(answer));
        }

        // The ASMX services: document/literal, wrapped in the operation's element.
        private XElement Platform(XElement call, string token)
        {
            XNamespace ns = PlatformNamespace;
            Func<string, string> arg = name => (string)call.Elements().FirstOrDefault(e => e.Name.LocalName == name);
            string operation = call.Name.LocalName;
            var response = new XElement(ns + (operation + "Response"));
            switch (operation)
            {
                case "loginWithCert":
                    response.Add(new XElement(ns + "return", LoginWithCertificate(Convert.FromBase64String(arg("cert")), arg("guid"), arg("product"), arg("version"))));
                    break;
                case "logout":
                    _sessions.Remove(arg("ssoToken") ?? string.Empty);
                    break;
                case "isTokenValid":
                    response.Add(new XElement(ns + "return", _sessions.ContainsKey(arg("ssoToken") ?? string.Empty)));
                    break;
                case "requestRegistration":
                    response.Add(new XElement(ns + "return", Convert.ToBase64String(Register(Convert.FromBase64String(arg("message")), Convert.FromBase64String(arg("input"))))));
                    break;
                case "removeUserAssociation":
                    SessionOf(arg("ssoToken")).Email = null;
                    SessionOf(arg("ssoToken")).Account.Email = null;
                    SaveAccounts();
                    break;
                case "requestAddProduct":
                    SessionOf(token);
                    break;
                case "getAccountState":
                    response.Add(new XElement(ns + "return", SessionOf(token).Email == null ? 2 : 8));
                    break;
                case "getAdministrationURL":
                    response.Add(new XElement(ns + "return", BaseUrl + "administration"));
                    break;
                case "getRegistrationURL":
                    response.Add(new XElement(ns + "return", BaseUrl + "registration"));
                    break;
                case "getAvailableServices":
                    SessionOf(token);
                    foreach (string serviceId in _serviceNames.Keys)
                    {
                        response.Add(ServiceInfo(ns + "return", serviceId));
                    }
                    break;
                case "getServiceInfo":
                    SessionOf(token);
                    if (!_serviceNames.ContainsKey(arg("serviceId") ?? string.Empty))
                    {
                        throw new FaultException("Server$UnknownService$" + arg("serviceId"));
                    }
                    response.Add(ServiceInfo(ns + "return", arg("serviceId")));
                    break;
                default:
                    throw new FaultException("Client$UnknownOperation$" + operation);
            }
            return response;
        }

        private XElement ServiceInfo(XName name, string serviceId)
        {
            XNamespace ns = PlatformNamespace;
            bool subscribed = _subscriptions.Contains(serviceId);
            return new XElement(name,
                new XElement(ns + "Id", serviceId),
                new XElement(ns + "Name", _serviceNames[serviceId]),
                new XElement(ns + "Description", _serviceNames[serviceId]),
                // The client reads a state text in the form "text|start|length|link": the link is "Dienst", to the service's page.
                new XElement(ns + "StatusDescription", "Der Dienst ist " + (subscribed ? "bestellt." : "nicht bestellt.") + "|4|6|" + BaseUrl + "services/" + serviceId),
                new XElement(ns + "canUse", subscribed),
                new XElement(ns + "isSubscribed", subscribed),
                new XElement(ns + "RequiredAccountState", 0),
                new XElement(ns + "UsageRequirements", 1),
                new XElement(ns + "Version", "1.0"),
                new XElement(ns + "UsagePeriod", subscribed ? 8 : 0),
                new XElement(ns + "UsagePeriodSpecified", true),
                new XElement(ns + "WebServiceUrl", serviceId == TaxIdServiceId ? BaseUrl + TaxIdServicePath : string.Empty),
                new XElement(ns + "DescriptionUrl", BaseUrl + "services/" + serviceId));
        }

        // The desktop authentication: the parts of the request message stand in the body unwrapped;
        // the operation is told by them.
        private XElement DesktopAuth(XElement body)
        {
            Func<string, XElement> part = name => body.Descendants().FirstOrDefault(e => e.Name.LocalName == name);
            Func<string, string> arg = name => part(name) == null ? null : part(name).Value;
            if (part("cert") != null)
            {
                return Response("loginWithCert", new XElement("ssoToken", LoginWithCertificate(Convert.FromBase64String(arg("cert")), arg("guid"), arg("product"), arg("version"))));
            }
            if (part("Message") != null)
            {
                return Response("requestRegistration", new XElement("Certificate", Convert.ToBase64String(Register(Convert.FromBase64String(arg("Message")), Convert.FromBase64String(arg("Input"))))));
            }
            if (part("email") != null)
            {
                string password;
                if (!_passwords.TryGetValue(arg("email"), out password) || password != arg("password"))
                {
                    throw new FaultException("Client$UserPasswordWrong$E-Mail oder Passwort sind falsch.");
                }
                Session session = SessionOf(arg("certificateToken"));
                session.Email = arg("email");
                session.Account.Email = session.Email;
                SaveAccounts();
                return Response("loginWithUser", new XElement("ssoToken", NewSession(session.Account, session.Email)));
            }
            if (part("installationDate") != null)
            {
                Session session = SessionOf(arg("ssoToken"));
                DesktopInformation desktop;
                if (!_desktops.TryGetValue(arg("serialNumber"), out desktop))
                {
                    desktop = new DesktopInformation { InstallationDate = DateTime.Parse(arg("installationDate"), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind), RegistrationDate = DateTime.Now };
                    _desktops.Add(arg("serialNumber"), desktop);
                }
                desktop.Account = session.Account;
                desktop.HardwareHash = arg("hardwareHash");
                return Response("updateDesktopInformation", new XElement("realInstallationDate", desktop.InstallationDate.ToString("s", CultureInfo.InvariantCulture)));
            }
            if (part("checkHardwareHashRequest") != null)
            {
                SessionOf(arg("ssoToken"));
                DesktopInformation desktop = KnownDesktop(arg("serialNumber"));
                string result = desktop.HardwareHash == arg("hardwareHash") ? "IdenticalHardwareId" : "HardwareIdDoesNotMatch";
                return Response("checkHardwareHash", new XElement("checkHardwareHashResponse", result));
            }
            if (part("serialNumber") != null)
            {
                SessionOf(arg("ssoToken"));
                DesktopInformation desktop = KnownDesktop(arg("serialNumber"));
                return Response("retrieveDesktopInformation",
                    new XElement("serialNoRegDate", desktop.RegistrationDate.ToString("s", CultureInfo.InvariantCulture)),
                    new XElement("product", desktop.Account.Product),
                    new XElement("guid", desktop.Account.LicenseKey),
                    new XElement("productVersion", desktop.Account.Version),
                    new XElement("productMaterialNumber", desktop.Account.ProductMaterialNumber),
                    new XElement("hardwareHash", desktop.HardwareHash),
                    new XElement("installationDate", desktop.InstallationDate.ToString("s", CultureInfo.InvariantCulture)));
            }
            if (part("ssoToken") != null)
            {
                // logout and isTokenValid send the same message; both get the token's validity.
                return Response("isTokenValid", new XElement("valid", _sessions.ContainsKey(arg("ssoToken"))));
            }
            throw new FaultException("Client$UnknownOperation$" + body);
        }

        // The replies are wrapped as the client's contract (no namespace of its own) expects:
        // <op>Response/<op>Result in http://tempuri.org/, holding the reply's unqualified fields.
        private static XElement Response(string operation, params object[] content)
        {
            XNamespace contract = "http://tempuri.org/";
            return new XElement(contract + (operation + "Response"), new XElement(contract + (operation + "Result"), content));
        }

        private DesktopInformation KnownDesktop(string serialNumber)
        {
            DesktopInformation desktop;
            if (serialNumber == null || !_desktops.TryGetValue(serialNumber, out desktop))
            {
                throw new FaultException("No license2DesktopProductSerialNumber found for licenseId " + serialNumber);
            }
            return desktop;
        }

        private Session SessionOf(string token)
        {
            Session session;
            if (token == null || !_sessions.TryGetValue(token, out session))
            {
                throw new FaultException("Client$NotLoggedIn$Die Methode verlangt eine Anmeldung.");
            }
            return session;
        }

        private string NewSession(Account account, string email)
        {
            string token = Guid.NewGuid().ToString("N");
            _sessions.Add(token, new Session { Account = account, Email = email });
            return token;
        }

        private string LoginWithCertificate(byte[] certificate, string licenseKey, string product, string version)
        {
            Account account;
            if (licenseKey == null || !_accountsByLicenseKey.TryGetValue(licenseKey, out account) || !account.Certificate.SequenceEqual(certificate))
            {
                throw new FaultException("Client$CertificateNotFound$Das Zertifikat ist unbekannt.");
            }
            if (account.Product != product)
            {
                throw new FaultException("Client$WrongProduct$Das Zertifikat gehört zu einem anderen Produkt.");
            }
            return NewSession(account, account.Email);
        }

        // Decrypts the registration message (KEY=value lines), makes the account and its
        // certificate, and returns the certificate encrypted with the message's own key.
        private byte[] Register(byte[] encryptedKeyIV, byte[] encryptedMessage)
        {
            byte[] keyIV;
            using (var rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(RegistrationKey);
                keyIV = Convert.FromBase64String(Encoding.UTF8.GetString(rsa.Decrypt(encryptedKeyIV, false)));
            }
            byte[] iv = keyIV.Take(8).ToArray();
            byte[] key = keyIV.Skip(8).Take(24).ToArray();
            Dictionary<string, string> request;
            using (var tripleDes = TripleDES.Create())
            using (var decryptor = tripleDes.CreateDecryptor(key, iv))
            {
                string text = Encoding.UTF8.GetString(decryptor.TransformFinalBlock(encryptedMessage, 0, encryptedMessage.Length));
                request = text.Split('\n').Where(l => l.Contains("=")).ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => l.Substring(l.IndexOf('=') + 1));
            }
            string licenseKey;
            if (!request.TryGetValue("GUID", out licenseKey) || string.IsNullOrEmpty(licenseKey))
            {
                throw new FaultException("Client$MissingProductInfo$GUID fehlt.");
            }
            var account = new Account
            {
                LicenseKey = licenseKey,
                Product = request.ContainsKey("PRODUCT") ? request["PRODUCT"] : null,
                Version = request.ContainsKey("VERSION") ? request["VERSION"] : null,
                ProductMaterialNumber = request.ContainsKey("PRODUCT_MATERIAL_NUMBER") ? request["PRODUCT_MATERIAL_NUMBER"] : null,
                Certificate = CertificateAuthority.Issue(CertificateIssuerName, licenseKey)
            };
            _accountsByLicenseKey[licenseKey] = account;
            SaveAccounts();
            using (var tripleDes = TripleDES.Create())
            using (var encryptor = tripleDes.CreateEncryptor(key, iv))
            {
                return encryptor.TransformFinalBlock(account.Certificate, 0, account.Certificate.Length);
            }
        }

        private void SaveAccounts()
        {
            if (_accountsFile == null)
            {
                return;
            }
            new XDocument(new XElement("accounts", _accountsByLicenseKey.Values.Select(a => new XElement("account",
                new XAttribute("licenseKey", a.LicenseKey),
                a.Product == null ? null : new XAttribute("product", a.Product),
                a.Version == null ? null : new XAttribute("version", a.Version),
                a.ProductMaterialNumber == null ? null : new XAttribute("productMaterialNumber", a.ProductMaterialNumber),
                a.Email == null ? null : new XAttribute("email", a.Email),
                Convert.ToBase64String(a.Certificate))))).Save(_accountsFile);
        }

        private static string Envelope(XElement content)
        {
            XNamespace soap = SoapNamespace;
            return new XDocument(new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", SoapNamespace), new XElement(soap + "Body", content))).ToString(SaveOptions.DisableFormatting);
        }

        private static string Fault(string message)
        {
            XNamespace soap = SoapNamespace;
            return Envelope(new XElement(soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", message)));
        }

        private static void Reply(HttpListenerContext context, int status, string contentType, string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType + "; charset=utf-8";
            context.Response.ContentLength64 = data.Length;
            // Each test closes its stand-in; a kept-alive connection to a closed one hangs the client's next call.
            context.Response.KeepAlive = false;
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.Close();
        }

        internal sealed class FaultException : Exception
        {
            public FaultException(string message)
                : base(message)
            {
            }
        }

        private sealed class Account
        {
            public string LicenseKey;
            public string Product;
            public string Version;
            public string ProductMaterialNumber;
            public byte[] Certificate;
            // The user the account was associated with by a log-on with e-mail and password; later log-ons with
            // the certificate are his.
            public string Email;
        }

        private sealed class Session
        {
            public Account Account;
            public string Email;
        }

        private sealed class DesktopInformation
        {
            public Account Account;
            public string HardwareHash;
            public DateTime InstallationDate;
            public DateTime RegistrationDate;
        }
    }
}
