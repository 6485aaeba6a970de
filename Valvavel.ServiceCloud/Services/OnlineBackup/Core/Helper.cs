/*
 * Builds a multi-line diagnostic text from a fixed list of application values read from a context
 * help manager. Each entry is appended as a newline, two tabs, a label and the result of
 * GetApplicationValue for one key. A null manager yields an empty string instead of a report.
 */
using System.Text;
using LxContextHelpManagerLib;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.Core
{
	/// <summary>
	/// Provides helper function.
	/// </summary>
	public static class Helper
	{
		/// <summary>
		/// Gets the current context help values.
		/// </summary>
		/// <param name="lxContextHelpManager">The lx context help manager.</param>
		/// <returns></returns>
		public static string GetCurrentContextHelpValues(ILXContextHelpManager lxContextHelpManager)
		{
			if (null != lxContextHelpManager)
			{
				// The report begins with a newline, so it starts on its own line when appended
				// after other text.
				var returnReport = new StringBuilder("\nLxContextHelp settings:");

				// ReSharper disable StringLiteralTypo
				returnReport.Append("\n\t\t MaterialNr/product = ");
				// StringBuilder.Append adds nothing for a null value, so a missing setting leaves
				// its label with an empty value instead of failing.
				returnReport.Append(lxContextHelpManager.GetApplicationValue("MaterialNr"));

				returnReport.Append("\n\t\t VersionNr/version = ");
				returnReport.Append(lxContextHelpManager.GetApplicationValue("VersionNr"));

				returnReport.Append("\n\t\t Components = ");
				returnReport.Append(lxContextHelpManager.GetApplicationValue("Components"));

				returnReport.Append("\n\t\t ApplicationNr/Application = ");
				returnReport.Append(lxContextHelpManager.GetApplicationValue("Components"));

				returnReport.Append("\n\t\t ApplicationHelpFile = ");
				returnReport.Append(lxContextHelpManager.GetApplicationValue("ApplicationHelpFile"));

				returnReport.Append("\n\t\t SystemId = ");
				returnReport.Append(lxContextHelpManager.GetApplicationValue("SystemId"));

				returnReport.Append("\n\t\t PlusVersion = ");
				returnReport.Append(lxContextHelpManager.GetApplicationValue("PlusVersion"));

				returnReport.Append("\n\t\t UpdateVersion = ");
				returnReport.Append(lxContextHelpManager.GetApplicationValue("UpdateVersion"));

				returnReport.Append("\n\t\t OfficeMode = ");
				returnReport.Append(lxContextHelpManager.GetApplicationValue("OfficeMode"));

				returnReport.Append("\n\t\t ProVersion = ");
				returnReport.Append(lxContextHelpManager.GetApplicationValue("ProVersion"));

				returnReport.Append("\n\t\t PremiumVersion = ");
				returnReport.Append(lxContextHelpManager.GetApplicationValue("PremiumVersion"));

				returnReport.Append("\n\t\t demo = ");
				returnReport.Append(lxContextHelpManager.GetApplicationValue("demo"));

				returnReport.Append("\n\t\t db = ");
				returnReport.Append(lxContextHelpManager.GetApplicationValue("db"));

				// A final newline ends the last entry, so text appended after the report starts on
				// a new line.
				returnReport.Append("\n");
				return returnReport.ToString();
				// ReSharper restore StringLiteralTypo
			}
			// A null manager returns string.Empty, so callers can concatenate the result without
			// checking for null.
			return string.Empty;
		}
	}
}
