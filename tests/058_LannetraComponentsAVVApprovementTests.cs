using System;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Lannetra.Components.AVVApprovement;
using Xunit;

namespace Tests
{
    public class AVVApprovementTests
    {
        [Fact]
        public void AgreementIsShownOnceAndTheApprovalRemembered()
        {
            int port = new Random().Next(20000, 40000);
            string url = "http://127.0.0.1:" + port + "/dsgvo/avv.html";
            int downloads = 0;
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                listener.Start();
                new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            HttpListenerContext c = listener.GetContext();
                            downloads++;
                            byte[] page = Encoding.UTF8.GetBytes("<html><head><title>AVV Datensicherung</title></head><body><a href=\"about:SetApprovementValue\">Zustimmen</a></body></html>");
                            c.Response.OutputStream.Write(page, 0, page.Length);
                            c.Response.Close();
                        }
                    }
                    catch (Exception) { }
                }) { IsBackground = true }.Start();

                string title = null;
                var timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<ApprovalDialog>().FirstOrDefault();
                    if (dialog == null || !dialog.Visible) return;
                    timer.Stop();
                    title = dialog.Text;
                    // The user clicks the approval link of the page.
                    typeof(ApprovalDialog).GetMethod("webBrowser_Navigating", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(dialog, new object[] { null, new WebBrowserNavigatingEventArgs(new Uri("about:SetApprovementValue"), "") });
                };
                timer.Start();

                Assert.False(new AVVApprovement(url).CheckApproval());
                Assert.True(new AVVApprovement(url).RequestApproval());
                Assert.Equal("AVV Datensicherung", title);
                Assert.True(new AVVApprovement(url).CheckApproval());
                Assert.True(new AVVApprovement(url).RequestApproval());
                Assert.Equal(1, downloads);
                listener.Stop();
            }
        }
    }
}
