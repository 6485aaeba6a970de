/*
 * Reads and writes per-user switches for the Simple MAPI fallback in the current user's registry,
 * and probes the local machine registry for a virtualized mail client install. The setters store
 * flags as the strings "1" or "0", while the getters also accept "true" or "false". A missing key
 * or a non-string value reads as false. All writes go through SetRegValue, which creates the key
 * if it is absent.
 */
using Microsoft.Win32;

namespace Lannetra.Components.Mail.SimpleMapi
{
   public static class SimpleMapiOptions
   {
      private const string RegPath = @"Software\Tallatix\Tallatix\Optionen";
      private const string RegKeyUseSMapiFallback = "UseSMapiFallback";
      private const string RegKeyForceSMapiFallback = "ForceSMapiFallback";

      private const string RegPathVirtualOutlook = @"SOFTWARE\WOW6432Node\Microsoft\Office\15.0\Common\InstallRoot\Virtual";

      #region Properties

      public static bool UseSMapiFallback
      {
         get
         {
            using (RegistryKey regKey = Registry.CurrentUser.OpenSubKey(RegPath))
            {
               if (regKey == null)
               {
                  return false;
               }

               // A non-string value such as a DWORD becomes null here, so TryParse fails and null
               // == "1" is false. For example, "True" gives true via TryParse, "1" gives true
               // through the fallback check, and "0" gives false.
               var value = regKey.GetValue(RegKeyUseSMapiFallback) as string;
               if (!bool.TryParse(value, out var result))
               {
                  return value == "1";
               }

               return result;
            }
         }
         set
         {
            var valueString = value ? "1" : "0";
            SetRegValue(RegPath, RegKeyUseSMapiFallback, valueString);
         }
      }

      public static bool ForceSMapiFallback
      {
         get
         {
            using (RegistryKey regKey = Registry.CurrentUser.OpenSubKey(RegPath))
            {
               if (regKey == null)
               {
                  return false;
               }

               var value = regKey.GetValue(RegKeyForceSMapiFallback) as string;
               if (!bool.TryParse(value, out var result))
               {
                  return value == "1";
               }

               return result;
            }
         }
         set
         {
            var valueString = value ? "1" : "0";
            SetRegValue(RegPath, RegKeyForceSMapiFallback, valueString);
         }
      }

      /// <summary>
      /// Looks for a VirtualOutlook value under the WOW6432Node path for versions 15.0, 16.0 and
      /// 14.0, in that order. A value of any type found in any of the three keys yields true.
      /// </summary>
      public static bool IsVirualOutlook
      {
         get
         {
            using (RegistryKey regKey1 = Registry.LocalMachine.OpenSubKey(RegPathVirtualOutlook))
            {
               if (regKey1?.GetValue("VirtualOutlook") != null)
               {
                  return true;
               }
            }

            using (RegistryKey regKey2 = Registry.LocalMachine.OpenSubKey(RegPathVirtualOutlook.Replace("15.0", "16.0")))
            {
               if (regKey2?.GetValue("VirtualOutlook") != null)
               {
                  return true;
               }
            }

            using (RegistryKey regKey3 = Registry.LocalMachine.OpenSubKey(RegPathVirtualOutlook.Replace("15.0", "14.0")))
            {
               if (regKey3?.GetValue("VirtualOutlook") != null)
               {
                  return true;
               }
            }

            return false;
         }
      }

      #endregion

      #region Registry Helper

      /// <summary>
      /// Opens the key writable and creates it if it is missing. A null value deletes the entry,
      /// and does not throw if the entry is absent; any other value is stored as a string.
      /// </summary>
      private static void SetRegValue(string path, string key, string value)
      {
         RegistryKey rk = Registry.CurrentUser.OpenSubKey(path, true);
         if (rk == null)
         {
            rk = Registry.CurrentUser.CreateSubKey(path);
            if (rk == null)
            {
               return;
            }
         }

         if (value == null)
         {
            rk.DeleteValue(key, false);
         }
         else
         {
            rk.SetValue(key, value);
         }

         rk.Dispose();
      }

      #endregion
   }
}
