using System;
using System.Linq;
using Tallatix.Common.UI.Navigation;
using Tallatix.Std.Module.Interfaces;

namespace Host
{
    /// <summary>
    /// Does the launcher's part for the navigation modules (129-131): loads every IModule of the library, lets each
    /// fill its group of the navigation bar and lists the groups and links; with a caption, clicks that item:
    ///   navigation [CAPTION]
    /// </summary>
    public static class NavigationArea
    {
        public static int Run(string[] args)
        {
            NavigationPanel panel = new NavigationPanel();
            panel.LinkClicked += (s, e) => Console.WriteLine("open " + e.Url);
            ulong pos = 0;
            foreach (Type type in typeof(IModule).Assembly.GetTypes().Where(t => typeof(IModule).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract))
            {
                IModule module = (IModule)Activator.CreateInstance(type);
                module.Init(panel);
                typeof(IModule).GetMethod("FillNavigationBar").Invoke(module, new object[] { pos++, null, panel.Groups });
            }
            for (int g = 0; g < panel.Groups.Count; g++)
            {
                IPanelGroup40 group = panel.Groups[g];
                Console.WriteLine(group.Caption + " (" + group.Key + ")");
                for (int i = 0; i < group.Items.Count; i++)
                {
                    IPanelItem40 item = group.Items[i];
                    Console.WriteLine("  " + item.Id + " " + item.Caption + " -> " + item.Url);
                    if (args.Length > 0 && item.Caption == args[0])
                    {
                        item.Click();
                    }
                }
            }
            return 0;
        }
    }
}
