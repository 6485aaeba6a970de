// Own code: what regasm's registration functions of the administration control add to a COM class's
// registration so that the native frame can host it as an ActiveX control; written from its callers.
using System;
using Microsoft.Win32;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.Administration
{
    public static class ActiveXCtrlHelper
    {
        /// <summary>
        /// Marks the class CLSID\{guid} as a control (keys "Control" and "MiscStatus").
        /// </summary>
        public static void RegasmRegisterControl(Type t)
        {
            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(ClassKey(t)))
            {
                key.CreateSubKey("Control").Close();
                using (RegistryKey miscStatus = key.CreateSubKey("MiscStatus"))
                {
                    miscStatus.SetValue(string.Empty, "131457");
                }
            }
        }

        public static void RegasmUnregisterControl(Type t)
        {
            Registry.ClassesRoot.DeleteSubKeyTree(ClassKey(t), false);
        }

        private static string ClassKey(Type t)
        {
            if (t == null)
            {
                throw new ArgumentNullException("t");
            }
            return @"CLSID\" + t.GUID.ToString("B");
        }
    }
}
