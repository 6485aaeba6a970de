using System;

namespace VELSAFEN.Web.Scraper
{
    /// <summary>The loyalty programme targets, found by their class name (e.g. "FlyingBlueTarget") or their ID.</summary>
    public static class LoyaltyPrograms
    {
        public static Target GetTarget(string name)
        {
            foreach (Type type in typeof(Target).Assembly.GetTypes())
            {
                if (type.IsAbstract || !typeof(Target).IsAssignableFrom(type))
                    continue;
                if (type.Name == name || type.FullName == name)
                    return (Target)Activator.CreateInstance(type);
            }
            foreach (Type type in typeof(Target).Assembly.GetTypes())
                if (!type.IsAbstract && typeof(Target).IsAssignableFrom(type))
                {
                    Target target = (Target)Activator.CreateInstance(type);
                    if (target.ID == name)
                        return target;
                }
            return null;
        }
    }

    /// <summary>The web scrapers (dialogs imitating a bank server), found by their class name or a scraper id ending in it (e.g. "WebScraping.CommerzbankScraper").</summary>
    public static class BACScrapers
    {
        public static VELSAFEN.Net.IDialog GetWebScraper(string id)
        {
            foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (System.Reflection.ReflectionTypeLoadException e)
                {
                    types = Array.FindAll(e.Types, t => t != null);
                }
                foreach (Type type in types)
                    if (!type.IsAbstract && typeof(BACWebScraper).IsAssignableFrom(type) && (type.Name == id || type.FullName == id || id.EndsWith("." + type.Name, StringComparison.Ordinal)))
                        return (VELSAFEN.Net.IDialog)Activator.CreateInstance(type);
            }
            return null;
        }
    }
}
