// Stand-in for the native backup host's module integration (Lannetra.Common.ExternDasiModuleIntegration):
// the action and function codes it passes to DoAction, and the registration of a module under the
// host's component category (CLSID\{guid}\Implemented Categories\{catid} in HKEY_CLASSES_ROOT).
using System;
using System.Linq;
using Microsoft.Win32;

namespace Lannetra.Common.ExternDasiModuleIntegration
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CatidAttribute : Attribute
    {
        public CatidAttribute(string catid)
        {
            Catid = catid;
        }

        public string Catid { get; private set; }
    }

    public enum FunctionTyp
    {
        FunctionTypBackup = 0,
        FunctionTypUpdateDataBase = 1,
    }

    public static class DasiActions
    {
        public const int ActionMahnungInit = 2;
        public const int ActionMahnungDelete = 3;
    }

    public static class COMWithCatid
    {
        public static void RegisterModule(Type type)
        {
            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(CategoryKey(type)))
            {
            }
        }

        public static void UnregisterModule(Type type)
        {
            Registry.ClassesRoot.DeleteSubKeyTree(CategoryKey(type), false);
        }

        private static string CategoryKey(Type type)
        {
            var catid = type.GetCustomAttributes(typeof(CatidAttribute), false).Cast<CatidAttribute>().Single();
            return @"CLSID\{" + type.GUID.ToString().ToUpperInvariant() + @"}\Implemented Categories\{" + catid.Catid.ToUpperInvariant() + "}";
        }
    }
}
