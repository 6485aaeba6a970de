using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Lannetra.Components.PropertyStore;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Starts the Infoservice program (window under Xvfb) once, with one installed application
    /// whose data folder holds a property store, and finds its port in the registry.
    /// </summary>
    public class InformationServiceFixture : IDisposable
    {
        internal const string ApplicationKey = @"SOFTWARE\Tallatix\buchhalter\Verzeichnisse";
        private readonly Process _process;

        public InformationServiceFixture()
        {
            DataPath = Path.Combine(Path.GetTempPath(), "lxinfo-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(DataPath, "PropertyStore"));
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(ApplicationKey))
            {
                key.SetValue("Daten", DataPath);
            }

            // The accounting program's company list in its property store, as the service reads it.
            using (IPropertyStore store = PropertyStoreFactory.CreateInstance("LxInformationServicebuchhalter", Path.Combine(DataPath, "PropertyStore")))
            {
                store.GetOrCreateProperty("CompanyCount", PropertyValue.Create("CompanyBHStd", "1")).SetValue(PropertyValue.Create("CompanyBHStd", "1"));
                PropertyValue company = PropertyValue.Create("CompanyBHStd", "{\"name\":\"Sommer KG\",\"folder\":\"00000001\"}");
                store.GetOrCreateProperty("Company0", company).SetValue(company);
            }

            _process = Process.Start(new ProcessStartInfo("mono", "\"" + ExePath + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = Path.GetDirectoryName(ExePath),
            });
            _process.OutputDataReceived += (s, e) => { };
            _process.ErrorDataReceived += (s, e) => { };
            _process.BeginOutputReadLine();
            _process.BeginErrorReadLine();

            // The service takes the first free port from 46314 on (Mono's registry keeps what this
            // process read, so the port the service publishes there is not seen here).
            for (int i = 0; i < 300 && Port == 0; i++)
            {
                Thread.Sleep(200);
                Port = Enumerable.Range(46314, 10).FirstOrDefault(Answers);
            }
        }

        private bool Answers(int port)
        {
            Port = port;
            try
            {
                using (HttpWebResponse response = Send("GET", "/version_info"))
                {
                    return response.StatusCode == HttpStatusCode.OK;
                }
            }
            catch (WebException)
            {
                return false;
            }
            finally
            {
                Port = 0;
            }
        }

        internal static string ExePath
        {
            get
            {
                string bin = Path.GetDirectoryName(typeof(InformationServiceFixture).Assembly.Location);
                return Path.GetFullPath(Path.Combine(bin, "..", "..", "..", "..", "Lannetra", "LxInformationService", "bin", "Release", "net48", "Lannetra.LxInformationService.exe"));
            }
        }

        public int Port { get; private set; }

        public string DataPath { get; private set; }

        public HttpWebResponse Send(string method, string path, string user = "user", string password = "password", string body = null, string host = null)
        {
            var request = (HttpWebRequest)WebRequest.Create("http://localhost:" + Port + path);
            request.Method = method;
            request.Proxy = null;
            request.Accept = "application/json";
            if (host != null) request.Host = host;
            if (user != null) request.Headers["Authorization"] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password));
            if (body != null)
            {
                request.ContentType = "application/json";
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                using (Stream stream = request.GetRequestStream()) stream.Write(bytes, 0, bytes.Length);
            }
            try
            {
                return (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                return (HttpWebResponse)ex.Response;
            }
        }

        public string Get(string path)
        {
            using (HttpWebResponse response = Send("GET", path))
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                return reader.ReadToEnd();
            }
        }

        public void Dispose()
        {
            if (!_process.HasExited) _process.Kill();
            _process.WaitForExit(5000);
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Tallatix\buchhalter", false);
            Directory.Delete(DataPath, true);
        }
    }

    public class InformationServiceTests : IClassFixture<InformationServiceFixture>
    {
        private readonly InformationServiceFixture _service;

        public InformationServiceTests(InformationServiceFixture service)
        {
            _service = service;
            Assert.NotEqual(0, service.Port);
        }

        [Fact]
        public void AnswersVersionApplicationsCompaniesACompanyAndState()
        {
            Assert.Contains("\"short_version\"", _service.Get("/version_info"));
            Assert.Contains("\"application\":\"buchhalter\"", _service.Get("/applications"));
            string companies = _service.Get("/companies");
            Assert.Contains("\"total_count\":1", companies);
            Assert.Contains("\"folder\":\"00000001\"", companies);
            Assert.Contains("\"name\":\"Sommer KG\"", _service.Get("/companies/buchhalter/00000001"));
            Assert.Contains("\"timestamp\":", _service.Get("/state"));
        }

        [Fact]
        public void SubscriptionsWebHookIsCalledWhenTheStateChanges()
        {
            int hookPort = new Random().Next(20000, 40000);
            using (var hook = new HttpListener())
            {
                hook.Prefixes.Add("http://127.0.0.1:" + hookPort + "/hook/");
                hook.Start();
                string subscription = "{\"id\":7,\"url\":\"http://127.0.0.1:" + hookPort + "/hook/\",\"description\":\"Test\",\"filters\":[\"State\"]}";
                Assert.Equal(HttpStatusCode.NoContent, _service.Send("POST", "/subscriptions", body: subscription).StatusCode);
                Assert.Equal(HttpStatusCode.NoContent, _service.Send("PUT", "/subscriptions/7", body: "\"x\"").StatusCode);
                Assert.Contains("\"url\":\"http://127.0.0.1:" + hookPort + "/hook/\"", _service.Get("/subscriptions/7"));

                // The accounting program starts a sync: its property store says so.
                var received = hook.GetContextAsync();
                using (IPropertyStore store = PropertyStoreFactory.CreateInstance("TestBuchhalter", Path.Combine(_service.DataPath, "PropertyStore")))
                {
                    store.GetOrCreateProperty(AutoSyncPropertyStore.SyncInProgressPropertyName.SyncInProgressBool, false).SetValue(true);
                    Assert.True(received.Wait(20000));
                }
                using (var reader = new StreamReader(received.Result.Request.InputStream))
                {
                    Assert.Contains("NotReady", reader.ReadToEnd());
                }
                received.Result.Response.Close();
                Assert.Contains("NotReady", _service.Get("/state"));

                Assert.Equal(HttpStatusCode.NoContent, _service.Send("DELETE", "/subscriptions/7").StatusCode);
                Assert.DoesNotContain("/hook/", _service.Get("/subscriptions"));
            }
        }

        [Fact]
        public void WrongPasswordAndOtherAddressesAreRefused()
        {
            using (HttpWebResponse response = _service.Send("GET", "/companies", password: "wrong"))
            {
                Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);
                Assert.StartsWith("Basic", response.Headers["WWW-Authenticate"]);
            }
            using (HttpWebResponse response = _service.Send("GET", "/companies", host: "192.0.2.10:" + _service.Port))
            {
                Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
            }
        }

        [Fact]
        public void SwaggerDescriptionListsTheRoutes()
        {
            string swagger = _service.Get("/swagger/docs/1.0.0");
            foreach (string path in new[] { "/version_info", "/applications", "/companies/{application}/{id}", "/state", "/subscriptions/{id}" })
            {
                Assert.Contains("\"" + path + "\"", swagger);
            }
            Assert.Contains("\"basic\"", swagger);
        }

        [Fact]
        public void EncryptOptionEncryptsTheConfiguredPasswords()
        {
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            foreach (string old in Directory.GetDirectories(appData, "Lannetra.LxInformationService.exe_*"))
            {
                Directory.Delete(old, true);
            }
            using (Process encrypt = Process.Start(new ProcessStartInfo("mono", "\"" + InformationServiceFixture.ExePath + "\" -encrypt") { UseShellExecute = false }))
            {
                Assert.True(encrypt.WaitForExit(60000));
            }
            string userConfig = Directory.GetFiles(appData, "user.config", SearchOption.AllDirectories)
                .Single(f => f.Contains("Lannetra.LxInformationService.exe_"));
            string text = File.ReadAllText(userConfig);
            Assert.Contains("name=\"user\"", text);
            Assert.DoesNotContain("secret=\"password\"", text);
            Assert.DoesNotContain("plain=\"True\"", text);
            Assert.Contains("name=\"easy\"", text);
        }
    }
}
