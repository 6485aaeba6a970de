// Stand-in for explorer.exe, the Windows desktop (a host program that is not here), which the office export
// (080 Shell.OpenExplorer) starts with "/select,"<file>"" or "<folder>": it shows nothing and only reports the
// path it was asked to show.
using System;

namespace ExplorerStandIn
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            string path = string.Join(" ", args).Trim();
            if (path.StartsWith("/select,", StringComparison.OrdinalIgnoreCase))
            {
                path = path.Substring("/select,".Length);
            }
            Console.WriteLine("explorer: " + path.Trim('"'));
            return 0;
        }
    }
}
