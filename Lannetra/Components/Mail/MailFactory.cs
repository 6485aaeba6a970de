using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Lannetra.Components.Mail.Export;
using Lannetra.Components.Mail.Generic;
using Lannetra.Components.Mail.Interfaces;
using Lannetra.Components.Mail.Outlook;
using Lannetra.Components.Mail.SimpleMapi;
using Microsoft.Win32;
using Valvavel.Core.Diagnostics.Logging;

namespace Lannetra.Components.Mail
{
	/// <summary>
	/// COM entry of the mail library: picks the connector (Outlook, Simple MAPI of the default
	/// client, or the .msg export when neither is there), builds mails to send and answers what
	/// mail clients the machine has.
	/// </summary>
	[ComVisible(true)]
	[ProgId("OutlookConnectLib.Mail.MailFactory")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof(IMailFactory))]
	public class MailFactory : IMailFactory
	{
		private const string ClientsMailKey = @"Software\Clients\Mail";
		private const string OutlookClientName = "Microsoft Outlook";
		private const string ThunderbirdClientName = "Mozilla Thunderbird";

		private static readonly Logger Logger = LogManager.GetLogger("Lannetra.Components.Mail");

		internal static void Log(LogLevel level, string message)
		{
			Logger.Log(level, message.Replace("{", "{{").Replace("}", "}}"), new object[] { string.Empty });
		}

		internal static void Log(LogLevel level, Exception exception, string message)
		{
			Logger.Log(level, exception, message.Replace("{", "{{").Replace("}", "}}"), new object[] { string.Empty });
		}

		/// <summary>
		/// Parses a list of addresses separated by ';' ("Name &lt;a@b.de&gt;; c@d.de"). Null or
		/// empty gives no address; an entry that is no mail address, an empty one too, throws.
		/// </summary>
		internal static IMailAddress[] GetMailAddress(string addresses)
		{
			if (string.IsNullOrEmpty(addresses))
			{
				return new IMailAddress[0];
			}
			return addresses.Split(';').Select(a => (IMailAddress)new GenericMailAddress(a.Trim())).ToArray();
		}

		public IMailConnector GetDefaultConnetorAndLogin(object profile)
		{
			if ((SimpleMapiOptions.ForceSMapiFallback || SimpleMapiOptions.IsVirualOutlook) && IsSimpleMapiAvailable())
			{
				Log(LogLevel.Info, "Connect through Simple MAPI");
				return new SimpleMapiConnector();
			}
			if (OutlookMailConnector.IsOutlook2013or16InstalledNotConfigured() == OutlookState.InstalledAndConfigured)
			{
				var outlook = new OutlookMailConnector(profile);
				if (outlook.AccountExists)
				{
					Log(LogLevel.Info, "Connect to Outlook");
					return outlook;
				}
				outlook.Dispose();
			}
			if (SimpleMapiOptions.UseSMapiFallback && IsSimpleMapiAvailable())
			{
				Log(LogLevel.Info, "Connect through Simple MAPI");
				return new SimpleMapiConnector();
			}
			Log(LogLevel.Info, "No mail client to connect to, mails are exported as .msg files");
			return new MsgExportConnector();
		}

		/// <summary>
		/// attachments holds file paths separated by ';'.
		/// </summary>
		public IMailItem GenerateMailObjectToSend(string to, string cc, string bcc, string subject, string message, string attachments)
		{
			var attachmentsList = string.IsNullOrEmpty(attachments)
				? new IMailAttachment[0]
				: attachments.Split(';').Where(a => a.Trim().Length > 0)
					.Select(a => (IMailAttachment)new SendMailAttachment(new FileInfo(a.Trim()))).ToArray();
			return GenerateMailObjectToSend(to, cc, bcc, subject, message, attachmentsList);
		}

		public IMailItem GenerateMailObjectToSend(string to, string cc, string bcc, string subject, string message, IMailAttachment[] attachmentsList)
		{
			return new MailToSend(null, to, cc, bcc, subject ?? string.Empty, message, attachmentsList);
		}

		/// <summary>
		/// Name of the default mail client (Clients\Mail of the user, then of the machine); empty
		/// when none is set.
		/// </summary>
		public string GetDefaultMailClient()
		{
			foreach (var root in new[] { Registry.CurrentUser, Registry.LocalMachine })
			{
				using (var key = root.OpenSubKey(ClientsMailKey))
				{
					var client = key == null ? null : key.GetValue(null) as string;
					if (!string.IsNullOrEmpty(client))
					{
						return client;
					}
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// Simple MAPI is there when the machine's Windows Messaging Subsystem says MAPI=1.
		/// </summary>
		public bool IsSimpleMapiAvailable()
		{
			using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows Messaging Subsystem"))
			{
				return key != null && "1".Equals(key.GetValue("MAPI") as string);
			}
		}

		public string DefaultFrom
		{
			get
			{
				using (var connector = GetDefaultConnetorAndLogin(null))
				{
					return connector.DefaultFrom;
				}
			}
		}

		public bool IsConnectionToMailAvailable()
		{
			return OutlookMailConnector.IsOutlook2013or16InstalledNotConfigured() == OutlookState.InstalledAndConfigured
				|| (SimpleMapiOptions.UseSMapiFallback && IsSimpleMapiAvailable())
				|| MsgExportOptions.UseMsgExportFallback;
		}

		public bool IsConfiguredDefaultOutlookInstalled()
		{
			return IsDefaultClient(OutlookClientName)
				&& OutlookMailConnector.IsOutlook2013or16InstalledNotConfigured() == OutlookState.InstalledAndConfigured;
		}

		public bool HasOutlookClient()
		{
			return HasClient(OutlookClientName);
		}

		public bool HasTunderbirdClient()
		{
			return HasClient(ThunderbirdClientName);
		}

		public bool IsOutlookSetForSimpleMapi
		{
			get { return IsDefaultClient(OutlookClientName) && IsSimpleMapiAvailable(); }
		}

		public bool IsThunderbirdSetForSimpleMapi
		{
			get { return IsDefaultClient(ThunderbirdClientName) && IsSimpleMapiAvailable(); }
		}

		private bool IsDefaultClient(string name)
		{
			return string.Equals(GetDefaultMailClient(), name, StringComparison.OrdinalIgnoreCase);
		}

		private static bool HasClient(string name)
		{
			using (var key = Registry.LocalMachine.OpenSubKey(ClientsMailKey + @"\" + name))
			{
				return key != null;
			}
		}
	}
}
