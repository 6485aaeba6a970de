using System;
using System.Linq;
using Tallatix.Common.UI.Navigation;
using Tallatix.Std.Module.Interfaces;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The launcher's navigation modules (129, 130, 131) fill the navigation bar.
    /// </summary>
    public class NavigationModulesTests
    {
        [Theory]
        [InlineData(typeof(Tallatix.Std.Module.Bh.ModuleImpl), "Buchhaltung", 8, "Journal", "lfo://Buchhalter?commandid=0x8504")]
        [InlineData(typeof(Tallatix.Std.Module.ModuleImplementation), "Business Cockpit", 2, "Detailseite", "lfo://Cockpit?commandid=0x8010")]
        [InlineData(typeof(Tallatix.Std.Module.Easy.EasyModule), "Archivierung", 1, "Online Archivierung", "lfo://Easy?commandid=0x0002")]
        public void ModuleFillsItsGroupAndAnswersAClickWithItsLink(Type moduleType, string group, int items, string caption, string link)
        {
            IModule module = (IModule)Activator.CreateInstance(moduleType);
            NavigationPanel panel = new NavigationPanel();
            panel.Groups.Add(100, "Andere", "99");
            string clicked = null;
            panel.LinkClicked += (s, e) => clicked = e.Url;

            module.Init(panel);
            // As the launcher calls it; no module reads the information object (an embedded COM type).
            typeof(IModule).GetMethod("FillNavigationBar").Invoke(module, new object[] { 50UL, null, panel.Groups });

            IPanelGroup40 filled = panel.Groups[0];
            Assert.Equal(group, filled.Caption);
            Assert.Equal(module.AppNr.ToString(), filled.Key);
            Assert.Equal(items, filled.Items.Count);
            Enumerable.Range(0, filled.Items.Count).Select(i => filled.Items[i]).Single(i => i.Caption == caption).Click();
            Assert.Equal(link, clicked);
        }
    }
}
