/*
 * Reads and writes two msg export settings under a fixed per-user registry key: whether the export
 * fallback is enabled, and which folder it uses. Each property access opens the key again, so
 * every read sees the current stored value, and writes create the key when it is missing.
 */
using Microsoft.Win32;


namespace Lannetra.Components.Mail.Export {
	/// <summary>
	///     Convenience read/write properties for msg export options in the registry.
	/// </summary>
	public static class MsgExportOptions {
		private const string RegPath = "Software\\Tallatix\\Tallatix\\Optionen";
		private const string RegKeyUseMailExportFallback = "UseMsgExportFallback";
		private const string RegKeyMsgExportFallbackPath = "MsgExportFallbackPath";
		
		public static bool UseMsgExportFallback {
			get {
				using (var key = Registry.CurrentUser.OpenSubKey(RegPath)) {
					if (key == null) {
						return false;
					}
					// A value that bool.TryParse cannot read counts as enabled only when it is
					// exactly "1". A missing or non-string value therefore gives false.
					var value = key.GetValue(RegKeyUseMailExportFallback) as string;
					bool b;
					if (!bool.TryParse(value, out b)) {
						return value == "1";
					}
					return b;
				}
			}

			set {
				// Stores "1" or "0", which the getter reads back through its fallback branch.
				SetRegValue(RegPath, RegKeyUseMailExportFallback, value ? "1" : "0");
			}
		}

		public static string MsgExportFallbackPath {
			get {
				using (var key = Registry.CurrentUser.OpenSubKey(RegPath)) {
					return key == null ? null : key.GetValue(RegKeyMsgExportFallbackPath) as string;
				}
			}

			set {
				SetRegValue(RegPath, RegKeyMsgExportFallbackPath, value);
			}
		}
		
		private static void SetRegValue(string path, string key, string value) {
			var regkey = Registry.CurrentUser.OpenSubKey(path, true);
			if (regkey == null) {
				regkey = Registry.CurrentUser.CreateSubKey(path);
				if (regkey == null) {
					return;
				}
			}
			// A null value removes the entry, so the getter returns null afterwards; passing false
			// means no exception is thrown when the entry is already absent.
			if (value == null) {
				regkey.DeleteValue(key, false);
			} else {
				regkey.SetValue(key, value);
			}
			regkey.Dispose();
		}
	}
}
