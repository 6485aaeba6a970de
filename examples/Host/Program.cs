using System;
using System.Linq;
using System.Reflection;

namespace Host
{
    /// <summary>
    /// Host.exe &lt;area&gt; args...: hands the arguments to the static Run(string[]) of the class
    /// named &lt;Area&gt;Area (case-insensitive) and returns its exit code.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            Type[] areas = typeof(Program).Assembly.GetTypes().Where(t => t.Name.EndsWith("Area", StringComparison.Ordinal)).ToArray();
            Type area = args.Length == 0 ? null : areas.FirstOrDefault(t => string.Equals(t.Name, args[0] + "Area", StringComparison.OrdinalIgnoreCase));
            if (area == null)
            {
                Console.Error.WriteLine("usage: Host.exe <area> args...; areas: " + string.Join(", ", areas.Select(t => t.Name.Substring(0, t.Name.Length - 4).ToLowerInvariant())));
                return 2;
            }

            MethodInfo run = area.GetMethod("Run", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(string[]) }, null);
            return (int)run.Invoke(null, new object[] { args.Skip(1).ToArray() });
        }
    }
}
