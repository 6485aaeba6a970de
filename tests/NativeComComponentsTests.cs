using System.Xml.Linq;
using System.Linq;
using Tallatix.LexCheck.LexCheckContainer;
using System;
using System.IO;
using Tallatix.DataExchange;
using Xunit;

namespace Tests
{
    /// <summary>
    /// COM components that the native product calls.
    /// </summary>
    public class NativeComComponentsTests
    {
        private static LexCheckItem40 Finding(int id, int dataSetId, string name, eLexCheckItemWarningLevel level, bool active)
        {
            return new LexCheckItem40
            {
                lId = id, lOwner = (int)eLexCheckItemOwner.eLoge, lObjectType = (int)eLexCheckItemObjectType.eLoGeMITARBEITER,
                lWarningLevel = (int)level, lDataSetId = dataSetId, strName = name, strShortText = "Kurz " + id,
                strLongText = "Lang " + id, strDialogId = "dlg", strControlId = "ctl", bActive = active
            };
        }

        [Fact]
        public void CheckSetIsFilledAndReadAsEditList()
        {
            ILexCheckItemSet40 set = new LexCheckItemSet40();
            set.Add(Finding(1, 10, "Meier", eLexCheckItemWarningLevel.ePlausi_Warning, true));
            set.Add(Finding(2, 20, "Schulz", eLexCheckItemWarningLevel.ePlausi_Info, true));
            set.Add(Finding(3, 10, "Meier", eLexCheckItemWarningLevel.ePlausi_Info, true));
            set.Add(Finding(4, 30, "Krause", eLexCheckItemWarningLevel.ePlausi_Info, false));
            set.Add(Finding(5, 40, "Lange", eLexCheckItemWarningLevel.ePlausi_Error, true));

            XElement list = XElement.Parse(set.GetAllItemsAsXML(eLexCheckItemXMLStructure.e_XmlS_EditList, eLexCheckItemWarningLevel.ePlausi_WarningAndInfo, true));

            Assert.Equal(5, set.length);
            Assert.Equal(3, set.item(2).lId);
            Assert.Equal(new[] { "Meier", "Schulz" }, list.Elements("DataSet").Select(d => (string)d.Attribute("Name")).ToArray());
            Assert.Equal(new[] { "1", "3" }, list.Elements("DataSet").First().Elements("Item").Select(i => (string)i.Attribute("Id")).ToArray());
            set.Clear();
            Assert.Equal(0, set.length);
        }

        [Fact]
        public void CheckSetOverviewGroupsDataSetsByCheckAndScoutWidgetShowsThreeOfAll()
        {
            ILexCheckItemSet40 set = new LexCheckItemSet40();
            set.Add(Finding(1, 10, "Meier", eLexCheckItemWarningLevel.ePlausi_Warning, true));
            set.Add(Finding(2, 20, "Schulz", eLexCheckItemWarningLevel.ePlausi_Warning, true));
            set.Add(Finding(1, 30, "Krause", eLexCheckItemWarningLevel.ePlausi_Warning, true));
            set.Add(Finding(1, 40, "Lange", eLexCheckItemWarningLevel.ePlausi_Warning, false));
            set.Add(Finding(1, 50, "Adler", eLexCheckItemWarningLevel.ePlausi_Warning, true));

            XElement overview = XElement.Parse(set.GetAllItemsAsXML(eLexCheckItemXMLStructure.e_XmlS_Overwiev, eLexCheckItemWarningLevel.ePlausi_Warning, true));
            XElement widget = XElement.Parse(set.GetAllItemsAsXML(eLexCheckItemXMLStructure.e_XmlS_Overwiev_ScoutWidget, eLexCheckItemWarningLevel.ePlausi_Warning, true));

            XElement category = overview.Elements("Category").Single();
            Assert.Equal(new[] { "1", "2" }, category.Elements("Item").Select(i => (string)i.Attribute("Id")).ToArray());
            Assert.Equal(new[] { "Meier", "Krause", "Adler" }, category.Elements("Item").First().Elements("DataSet").Select(d => (string)d.Attribute("Name")).ToArray());
            Assert.Equal("Warnings", widget.Name.LocalName);
            Assert.Equal("4", (string)widget.Attribute("TotalNrOfItems"));
            Assert.Equal(new[] { "10", "30", "50" }, widget.Descendants("DataSet").Select(d => (string)d.Attribute("Id")).ToArray());
        }

        [Fact]
        public void CheckSetWritesAnItemAddedTwiceOnceAndNamesTheApplicationWhenTheFirstItemIsFilteredOut()
        {
            ILexCheckItemSet40 set = new LexCheckItemSet40();
            LexCheckItem40 twice = Finding(1, 10, "Meier", eLexCheckItemWarningLevel.ePlausi_Warning, true);
            set.Add(Finding(2, 20, "Schulz", eLexCheckItemWarningLevel.ePlausi_Warning, false));
            set.Add(twice);
            set.Add(twice);

            foreach (eLexCheckItemXMLStructure structure in new[] { eLexCheckItemXMLStructure.e_XmlS_EditList, eLexCheckItemXMLStructure.e_XmlS_Overwiev, eLexCheckItemXMLStructure.e_XmlS_Overwiev_ScoutWidget })
            {
                XElement xml = XElement.Parse(set.GetAllItemsAsXML(structure, eLexCheckItemWarningLevel.ePlausi_Warning, true));
                XElement list = xml.DescendantsAndSelf("LexCheckItemList").Single();
                Assert.NotNull(list.Attribute("Application"));
                Assert.Single(list.Descendants(structure == eLexCheckItemXMLStructure.e_XmlS_EditList ? "Item" : "DataSet"));
            }
        }
    
        /// <summary>
        /// A company of the native product: its folder, its application object with the product's database manager
        /// (over the SQLite global database) and configuration store.
        /// </summary>
        private static Framework.ApplicationClass Company(string root, LXBASELib.LXDatabaseClass global, int id)
        {
            string folder = Path.Combine(root, "Firma" + id);
            Directory.CreateDirectory(folder);
            global.Execute("INSERT INTO LXG_FIRMA (lID_Firma, szName, szPath) VALUES (@p0, @p1, @p2)", id, "Firma " + id, folder);
            Framework.ApplicationClass app = new Framework.ApplicationClass();
            app.Params[Framework.eAppParam.apGroup] = folder;
            app.Params[Framework.eAppParam.apHelp] = root;
            app.Params[Framework.eAppParam.apProductLine] = 1;
            app.Params[Framework.eAppParam.apProductVariant] = 0;
            app.Params[Framework.eAppParam.apDemoVersion] = 0;
            app.Services["DBManager"] = new LXBASELib.LXDBManagerClass(global, id);
            app.Services["Registry"] = new LXCONFIGURATIONLib.LXConfigClass(Path.Combine(root, "config.xml"));
            return app;
        }

        [Fact]
        public void DataOfOneCompanyIsExchangedIntoAnotherThroughTheDatacenter()
        {
            string root = Path.Combine(Path.GetTempPath(), "datacenter-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            LXBASELib.LXDatabaseClass global = new LXBASELib.LXDatabaseClass(Path.Combine(root, "global.db"));
            global.CreateTables();
            global.Execute("INSERT INTO LXG_RIGHTS (lRight, lValue) VALUES (1015, 1), (1016, 1)");
            Framework.ApplicationClass first = Company(root, global, 1);
            Framework.ApplicationClass second = Company(root, global, 2);

            IDatacenter40 source = new Datacenter40();
            source.SetEnvironment(first, Guid.NewGuid().ToString(), "BHPRO");
            File.WriteAllText(Path.Combine(root, "Firma1", "BHDaten", "Buchungen.csv"), "1;Miete;800");
            Datatransport.IDatatransport sourceTransport = (Datatransport.IDatatransport)source.Datatransport;
            string package = sourceTransport.Export(Path.Combine(root, "Firma1", "BHDaten"), "Buchungen Januar", "", "Anna");
            sourceTransport.ReExportToFile(package, source.ExportFolder);

            IDatacenter40 target = new Datacenter40();
            target.SetEnvironment(second, Guid.NewGuid().ToString(), "BHSTD");
            sourceTransport.ReExportToFile(package, target.ImportFolder);
            // The user picks the package in the dialog's import list and clicks "Import".
            System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 200 };
            user.Tick += (s, e) =>
            {
                System.Windows.Forms.Form dialog = System.Windows.Forms.Application.OpenForms.OfType<MainForm>().FirstOrDefault();
                if (dialog != null && dialog.Visible)
                {
                    user.Stop();
                    ((System.Windows.Forms.Button)dialog.Controls.Find("buttonImport", true)[0]).PerformClick();
                }
            };
            user.Start();
            ShowDialogResult result = target.ShowDialog(IntPtr.Zero);
            XElement imports = XElement.Parse(target.Import);
            Datatransport.IDatatransport targetTransport = (Datatransport.IDatatransport)target.Datatransport;
            targetTransport.Import((string)imports.Element("ImportItem").Element("Zip"), Path.Combine(root, "Firma2", "BHDaten"), "Bernd");

            Assert.Equal(ShowDialogResult.Import, result);
            Assert.Equal("Buchungen Januar", (string)imports.Element("ImportItem").Element("Description"));
            Assert.Equal("1;Miete;800", File.ReadAllText(Path.Combine(root, "Firma2", "BHDaten", "Buchungen.csv")));
            Assert.Equal("Bernd", (string)XElement.Parse(targetTransport.GetHistoryImportList()).Element("Import").Element("ImportUser"));
            Assert.Throws<System.Runtime.InteropServices.COMException>(() => sourceTransport.ReExportToMail(package, "b@firma.de"));
            Directory.Delete(root, true);
        }

        [Fact]
        public void DatacenterWithoutRightsShowsOnlyTheNoRightsMessage()
        {
            string root = Path.Combine(Path.GetTempPath(), "datacenter-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            LXBASELib.LXDatabaseClass global = new LXBASELib.LXDatabaseClass(Path.Combine(root, "global.db"));
            global.CreateTables();
            global.Execute("INSERT INTO LXG_RIGHTS (lRight, lValue) VALUES (1015, 0), (1016, 0)");
            IDatacenter40 datacenter = new Datacenter40();
            datacenter.SetEnvironment(Company(root, global, 1), Guid.NewGuid().ToString(), "BHSTD");
            // The user closes each window shown: the message, not the component's dialog.
            System.Collections.Generic.List<string> shown = new System.Collections.Generic.List<string>();
            System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 200 };
            user.Tick += (s, e) =>
            {
                foreach (System.Windows.Forms.Form window in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Visible).ToList())
                {
                    shown.Add(window.GetType().Name);
                    window.Close();
                }
            };
            user.Start();
            ShowDialogResult result = datacenter.ShowDialog(IntPtr.Zero);
            user.Stop();
            Assert.Equal(ShowDialogResult.Cancel, result);
            Assert.NotEmpty(shown);
            Assert.DoesNotContain(nameof(MainForm), shown);
            Directory.Delete(root, true);
        }
    
        [Fact]
        public void PortalWindowOpensOnAPageAndFollowsItsCallbacks()
        {
            string folder = Path.Combine(Path.GetTempPath(), "portal-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string start = Path.Combine(folder, "start.html");
            string details = Path.Combine(folder, "details.html");
            File.WriteAllText(start, "<html><head><title>Business-Portal</title></head><body><p>Willkommen</p></body></html>");
            File.WriteAllText(details, "<html><head><title>Details</title></head><body>Mehr</body></html>");
            Tallatix.Common.UI.PortalWindow.IPortalWindow40 portal = new Tallatix.Common.UI.PortalWindow.PortalWindowImplementation40();
            portal.SetContextHelpManager(new LxContextHelpManagerLib.LXContextHelpManagerClass());

            portal.OpenBusinessPortal(0, new Uri(start).AbsoluteUri);
            var window = System.Windows.Forms.Application.OpenForms.OfType<Tallatix.Common.UI.PortalWindow.PortalWindowForm>().Single();
            window.Callback.OpenDetails(new Uri(details).AbsoluteUri, null);

            Assert.NotEqual(0, portal.GetHWnd());
            Assert.True(window.Visible);
            Assert.Equal("Details", window.Text);
            Assert.Equal(2, window.History.Count);
            Assert.Equal(new Uri(start), window.History.MoveBack().Url);
            portal.ShowWindow(false);
            Assert.False(window.Visible);
            portal.CloseWindow();
            Assert.True(window.IsDisposed);
            Directory.Delete(folder, true);
        }
    
        [Fact]
        public void StartPageShowsTheWorkflowAndAnswersAClickedStep()
        {
            using (System.Windows.Forms.Form hostWindow = new System.Windows.Forms.Form())
            {
                Tallatix.Components.UI.Startpage.MainWorkflow40 workflow = new Tallatix.Components.UI.Startpage.MainWorkflow40();
                workflow.Dock = System.Windows.Forms.DockStyle.Fill;
                hostWindow.Controls.Add(workflow);
                string clicked = null;
                workflow.ItemClick += (itemId, e) => clicked = ((Tallatix.Components.UI.Startpage.LinkClickedEventArgs)e).Link;
                hostWindow.Show();
                workflow.SVGFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Startpage", "MainWorkflow.svg");
                workflow.SetItemText("idBuchen", "Buchen (3 offen)");

                AxRenesisXLib.AxRenesisCtrlSpecial player = (AxRenesisXLib.AxRenesisCtrlSpecial)workflow.SvgPanel;
                player.ClickElement("idBuchen");

                Assert.Equal("lfo://Buchhalter?commandid=0x8504", clicked);
                Assert.Contains(player.Expressions, x => x.Contains("SetItemText('idBuchen','Buchen (3 offen)')"));
                hostWindow.Close();
            }
        }

        [Fact]
        public void StartPageShowsAShortLisaTextWhole()
        {
            using (System.Windows.Forms.Form hostWindow = new System.Windows.Forms.Form())
            {
                Tallatix.Components.UI.Startpage.MainWorkflow40 workflow = new Tallatix.Components.UI.Startpage.MainWorkflow40();
                hostWindow.Controls.Add(workflow);
                hostWindow.Show();
                workflow.SVGFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Startpage", "MainWorkflow.svg");
                workflow.SetLisaText("Neu", "Kurze Nachricht");

                AxRenesisXLib.AxRenesisCtrlSpecial player = (AxRenesisXLib.AxRenesisCtrlSpecial)workflow.SvgPanel;
                Assert.Contains(player.Expressions, x => x.Contains("SetLisaText('idInfo','Kurze Nachricht<br>')"));
                hostWindow.Close();
            }
        }

        [Fact]
        public void StartPageTakesTheScriptsScrollSizesWithADecimalPointUnderAGermanCulture()
        {
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            using (System.Windows.Forms.Form hostWindow = new System.Windows.Forms.Form())
            {
                Tallatix.Components.UI.Startpage.MainWorkflow40 workflow = new Tallatix.Components.UI.Startpage.MainWorkflow40();
                hostWindow.Controls.Add(workflow);
                hostWindow.Show();
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                try
                {
                    workflow.SetSVGScrollSizeFromJS("812.5", "600.25");
                }
                finally
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                }

                Assert.Equal(new System.Drawing.Size(812, 600), ((System.Windows.Forms.Panel)workflow.Controls.Find("panelScroll", true)[0]).AutoScrollMinSize);
                hostWindow.Close();
            }
        }

        [Fact]
        public void StartPageControlShowsItsWorkflowPageAndPassesAClickedStepToTheHost()
        {
            using (System.Windows.Forms.Form hostWindow = new System.Windows.Forms.Form())
            {
                Tallatix.Components.UI.Startpage.StartpageControl40 startPage = new Tallatix.Components.UI.Startpage.StartpageControl40();
                hostWindow.Controls.Add(startPage);
                string clickedId = null, clickedLink = null, page = null;
                startPage.OnMainWorkflowItemClick2 += (itemId, link, e) => { clickedId = itemId; clickedLink = link; };
                startPage.OnPageChanged += (sender, newPageName) => page = newPageName;
                startPage.HtmlPath = AppDomain.CurrentDomain.BaseDirectory;
                hostWindow.Show();
                startPage.MainWorkflowSVGFile = "MainWorkflow.svg";

                Assert.True(startPage.IsStartPageActive);
                Assert.True(((System.Windows.Forms.Control)startPage.MainWorkflow).Visible);
                ((AxRenesisXLib.AxRenesisCtrlSpecial)startPage.SvgPanel).ClickElement("idBuchen");
                Assert.Equal("idBuchen", clickedId);
                Assert.Equal("lfo://Buchhalter?commandid=0x8504", clickedLink);

                startPage.ShowContent();
                startPage.ShowInfoCenter();
                Assert.True(startPage.IsInfoCenterActive);
                Assert.Equal("itemMyTallatix", page);
                Assert.False(((System.Windows.Forms.Control)startPage.MainWorkflow).Visible);
                hostWindow.Close();
            }
        }
    }
}
