using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PelraVio.General
{
	/// <summary>
	/// Reads Windows-style INI files ("[Section]", "Key=Value" lines; ';' starts a comment):
	/// values by section and key, and the list of section names.
	/// </summary>
	public class IniFile
	{
		/// <summary>
		/// The value of key in section, matched without regard to case; "" when the file, the
		/// section or the key is missing.
		/// </summary>
		public static string GetValue(string filePath, string section, string key)
		{
			string current = null;
			foreach (string raw in ReadLines(filePath))
			{
				string line = raw.Trim();
				if (line.StartsWith("[") && line.EndsWith("]"))
				{
					current = line.Substring(1, line.Length - 2).Trim();
				}
				else if (current != null && string.Equals(current, section, StringComparison.OrdinalIgnoreCase))
				{
					int equals = line.IndexOf('=');
					if (equals > 0 && string.Equals(line.Substring(0, equals).Trim(), key, StringComparison.OrdinalIgnoreCase))
					{
						return line.Substring(equals + 1).Trim();
					}
				}
			}
			return "";
		}

		/// <summary>
		/// Writes the section names into buffer as the Windows API does: each name ended by '\0',
		/// the list cut off at the buffer's size. Returns the number of bytes written.
		/// </summary>
		public static int GetPrivateProfileSectionNames(byte[] buffer, int size, string filePath)
		{
			var names = new StringBuilder();
			foreach (string raw in ReadLines(filePath))
			{
				string line = raw.Trim();
				if (line.StartsWith("[") && line.EndsWith("]"))
				{
					names.Append(line.Substring(1, line.Length - 2).Trim()).Append('\0');
				}
			}
			byte[] bytes = Encoding.Default.GetBytes(names.ToString());
			int count = Math.Min(bytes.Length, Math.Min(size, buffer.Length));
			Array.Copy(bytes, buffer, count);
			return count;
		}

		private static IEnumerable<string> ReadLines(string filePath)
		{
			return File.Exists(filePath) ? File.ReadAllLines(filePath, Encoding.Default) : new string[0];
		}
	}
}
