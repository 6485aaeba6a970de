/*
 * Reads and writes registry string values addressed by a single path whose first segment names the
 * hive (HKLM or HKCU, in short or long form, any case) and whose last segment names the value.
 * Both methods split the path the same way and use Path helpers to separate the key from the value
 * name.
 */
using System;
using System.IO;
using Microsoft.Win32;

namespace PelraVio.General
{
	public class RegUtil
	{
		public static string GetRegString(string keyValueName)
		{
			RegistryKey rootKey = null;
			string result = "";
			int num = keyValueName.IndexOfAny(new char[]
			{
				'\\',
				'/'
			});
			if (num == -1)
			{
				// Without a separator there is no hive segment, so the lookup returns an empty
				// string instead of throwing.
				return "";
			}
			string hiveName = keyValueName.Substring(0, num).ToUpper();
			if (!(hiveName == "HKLM") && !(hiveName == "HKEY_LOCAL_MACHINE"))
			{
				if (!(hiveName == "HKCU") && !(hiveName == "HKEY_CURRENT_USER"))
				{
					return "";
				}
				rootKey = Registry.CurrentUser;
			}
			else
			{
				rootKey = Registry.LocalMachine;
			}
			// For "hkcu/Software\App\Name", num is 4, so hiveName is "HKCU", the key is
			// "Software\App" and the value name is "Name".
			keyValueName = keyValueName.Substring(num + 1);
			if (rootKey != null)
			{
				string directoryName = Path.GetDirectoryName(keyValueName);
				RegistryKey registryKey = rootKey.OpenSubKey(directoryName);
				using (registryKey)
				{
					if (registryKey == null)
					{
						return "";
					}
					string name = Path.GetFileName(keyValueName);
					// A value of another type, such as a DWORD, gives null through the as-cast, so
					// it also ends as an empty string.
					result = (registryKey.GetValue(name) as string);
					if (result == null)
					{
						return "";
					}
				}
				return result;
			}
			return "";
		}

		/// <summary>
		/// Writes value under "HIVE\sub\key\ValueName", creating the key when missing; paths as in
		/// GetRegString. Returns false for an unparsable path or unknown hive.
		/// </summary>
		public static bool SetRegString(string keyValueName, string value)
		{
			int num = keyValueName.IndexOfAny(new char[]
			{
				'\\',
				'/'
			});
			if (num == -1)
			{
				return false;
			}
			string hiveName = keyValueName.Substring(0, num).ToUpper();
			RegistryKey rootKey;
			if (hiveName == "HKLM" || hiveName == "HKEY_LOCAL_MACHINE")
			{
				rootKey = Registry.LocalMachine;
			}
			else if (hiveName == "HKCU" || hiveName == "HKEY_CURRENT_USER")
			{
				rootKey = Registry.CurrentUser;
			}
			else
			{
				return false;
			}
			keyValueName = keyValueName.Substring(num + 1);
			using (RegistryKey registryKey = rootKey.CreateSubKey(Path.GetDirectoryName(keyValueName)))
			{
				registryKey.SetValue(Path.GetFileName(keyValueName), value);
			}
			return true;
		}
	}
}
