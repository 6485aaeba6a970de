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
		private readonly string _filePath;

		public IniFile(string filePath)
		{
			_filePath = filePath;
		}

		public string GetValue(string section, string key)
		{
			return GetValue(_filePath, section, key);
		}

		/// <summary>
		/// Sets key in section to value as the Windows API does: the key's line is replaced, or added at the
		/// end of its section, or the section is added at the end of the file.
		/// </summary>
		public static void WritePrivateProfileStringWrapper(string section, string key, string value, string filePath)
		{
			var lines = new List<string>(ReadLines(filePath));
			string current = null;
			int insertAt = -1;
			for (int i = 0; i < lines.Count; i++)
			{
				string line = lines[i].Trim();
				if (line.StartsWith("[") && line.EndsWith("]"))
				{
					current = line.Substring(1, line.Length - 2).Trim();
					if (string.Equals(current, section, StringComparison.OrdinalIgnoreCase))
					{
						insertAt = i + 1;
					}
				}
				else if (current != null && string.Equals(current, section, StringComparison.OrdinalIgnoreCase))
				{
					int equals = line.IndexOf('=');
					if (equals > 0 && string.Equals(line.Substring(0, equals).Trim(), key, StringComparison.OrdinalIgnoreCase))
					{
						lines[i] = key + "=" + value;
						File.WriteAllLines(filePath, lines, Encoding.Default);
						return;
					}
					if (line.Length > 0)
					{
						insertAt = i + 1;
					}
				}
			}
			if (insertAt < 0)
			{
				lines.Add("[" + section + "]");
				insertAt = lines.Count;
			}
			lines.Insert(insertAt, key + "=" + value);
			File.WriteAllLines(filePath, lines, Encoding.Default);
		}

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
		/// Writes the section names into buffer as the Windows API does: each name ended by '\0'.
		/// Returns the number of bytes written; a list that does not fit is cut off and ended by two
		/// '\0', and size - 2 is returned.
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
			int limit = Math.Min(size, buffer.Length);
			if (bytes.Length >= limit)
			{
				Array.Copy(bytes, buffer, limit - 2);
				buffer[limit - 2] = 0;
				buffer[limit - 1] = 0;
				return limit - 2;
			}
			Array.Copy(bytes, buffer, bytes.Length);
			return bytes.Length;
		}

		private static IEnumerable<string> ReadLines(string filePath)
		{
			return File.Exists(filePath) ? File.ReadAllLines(filePath, Encoding.Default) : new string[0];
		}
	}
}
