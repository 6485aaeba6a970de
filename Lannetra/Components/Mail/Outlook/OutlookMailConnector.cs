/*
 * Connects to the Outlook desktop application through COM so the mail component can read, delete
 * and send mail. The constructor either attaches to a running Outlook or starts one, logs on to a
 * MAPI profile, and points a pair of one-based read cursors at the inbox.
 * SwitchFolderAndResetIteration can move those cursors to any folder found by its full path.
 * ReadNextMailInfo, ReadReverseNextMailInfo and ReadMailById each store the fetched Outlook item
 * in a shared field, which ConvertMailItem then turns into a MailReceived with sender and
 * recipient addresses. Static members track how many connectors are alive and when one last quit
 * Outlook; these steer the attach-or-start choice and whether the static configuration probe may
 * run. Dispose releases every held COM object, logs off, quits Outlook only when this instance
 * started it, and lowers the live count.
 */
using System;
using System.Collections.Generic;
using Valvavel.Core.Diagnostics.Logging;
using Lannetra.Components.Mail.Interfaces;
using Lannetra.Components.Mail.Generic;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;
using Lannetra.Components.Mail.Export;
using Microsoft.Win32;
using Lannetra.Components.Telemetry;

namespace Lannetra.Components.Mail.Outlook
{
    using Outlook = Microsoft.Office.Interop.Outlook;

    /// <summary>
    /// Instances are built only through the internal constructor. Each must be closed or disposed
    /// so the static live count can return to zero.
    /// </summary>
    public class OutlookMailConnector : IMailConnector
    {
        /// <summary>
        /// Set to false when Outlook reports no default profile name. The constructor then returns
        /// early without logging on, which leaves the session and folder fields null.
        /// </summary>
        public bool AccountExists { get; private set; }

        /// <summary>
        /// The Outlook application object, either attached or created here. Dispose quits it only
        /// when _requiresQuit is set.
        /// </summary>
        private Outlook.Application app;
        private Outlook._NameSpace _sessionNs;
        /// <summary>
        /// The Outlook item most recently fetched by a read method. ConvertMailItem reads from this
        /// field rather than from a parameter, so the field must be assigned before each
        /// conversion.
        /// </summary>
        private Outlook.MailItem item;
        private Outlook.MAPIFolder _inboxFolder;
        /// <summary>
        /// The folder the read cursors walk through. It starts as the same COM object as
        /// _inboxFolder.
        /// </summary>
        private Outlook.MAPIFolder _subFolder;
        /// <summary>
        /// Counts connectors that were constructed and not yet disposed, across all instances.
        /// IsOutlookConfigured refuses to run its COM probe while this count is above zero.
        /// </summary>
        private static int _activeCount = 0;
        /// <summary>
        /// The time a connector last quit an Outlook it had started. The constructor ignores
        /// running Outlook processes until 30 seconds have passed since then. MinValue means no
        /// recent quit.
        /// </summary>
        private static DateTime _lastAppQuit = DateTime.MinValue;

        /// <summary>
        /// One-based position of the next item for forward reading, matching Outlook's one-based
        /// Items indexing. A value above Items.Count ends the iteration.
        /// </summary>
        private int _readCounter;
        /// <summary>
        /// Position of the next item for backward reading. A value of zero ends the iteration.
        /// </summary>
        private int _readReverseCounter;
        /// <summary>
        /// True only when this instance created the Outlook application object, so Dispose knows
        /// whether to quit it.
        /// </summary>
        private bool _requiresQuit;

        internal OutlookMailConnector(object profile)
        {
            Process[] processes = null;
            try
            {
                // The count is raised first so that every failure path below can lower it again. A
                // successful construction, including the early return for a missing profile,
                // leaves it raised until Dispose.
                Interlocked.Increment(ref _activeCount);
                processes = Process.GetProcessesByName("OUTLOOK");
                int processCount = processes.Length;
                // Example: with _lastAppQuit still at DateTime.MinValue the span is huge, so any
                // running OUTLOOK process is attached. If this class quit Outlook 10 seconds ago,
                // a lingering process is ignored and a new instance is created instead.
                TimeSpan timeSinceLogOff = DateTime.Now - _lastAppQuit;
                if (processCount != 0 && timeSinceLogOff.TotalSeconds > 30)
                {
                    MailFactory.Log(LogLevel.Debug, "Connect to running outlook, last Logoff: " + timeSinceLogOff.TotalSeconds);
                    app = Marshal.GetActiveObject("Outlook.Application") as Outlook.Application;
                    _requiresQuit = false;
                }
                else
                {
                    // Creates the application object from the class ID in the literal. This
                    // instance now owns it and will quit it on Dispose.
                    Type outlookAppType = Type.GetTypeFromCLSID(new Guid("0006F03A-0000-0000-C000-000000000046"));
                    app = Activator.CreateInstance(outlookAppType) as Outlook.Application;
                    _requiresQuit = true;
                }
                // An empty default profile name is taken to mean that no account exists. After the
                // early return, app stays set and the live count stays raised; Dispose later
                // undoes both.
                if (String.IsNullOrEmpty(app.DefaultProfileName))
                {
                    AccountExists = false;
                    MailFactory.Log(LogLevel.Debug, "No Outlook account exists");
                    return;
                }
                AccountExists = true;

                if (String.IsNullOrEmpty(app.DefaultProfileName))
                {
                    AccountExists = false;
                    MailFactory.Log(LogLevel.Debug, "No Outlook account exists");
                    return;
                }
                AccountExists = true;

                _sessionNs = app.GetNamespace("MAPI");
                try
                {
                    // The first attempt joins a session silently, with no dialog and no new
                    // session.
                    _sessionNs.Logon(profile, null, false, false);
                }
                catch (COMException ex)
                {
                    MailFactory.Log(LogLevel.Warn, String.Format("(HRESULT:0x{0:X8})", ex.ErrorCode));
                    MailFactory.Log(LogLevel.Warn, ex, "Connect to outlook, no new session");
                    MailFactory.Log(LogLevel.Info, "Retry Connect to outlook, with new session");
                    // The retry allows the profile dialog and forces a new session. If the retry
                    // also fails, the outer COMException handler logs the error and rethrows it.
                    _sessionNs.Logon(profile, null, true, true);
                }
                // Telemetry counts a null profile or the literal LatestProfile as
                // UseDefaultProfile, and any other profile value as UseSpecialProfile.
                CountTelemetryProfileUsage(profile == null || "LatestProfile".Equals(profile) ? "UseDefaultProfile" : "UseSpecialProfile");

                _inboxFolder = _sessionNs.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox);

                _subFolder = _inboxFolder;
                _readCounter = 1;
                _readReverseCounter = _subFolder.Items.Count;

                MailFactory.Log(LogLevel.Debug, "Current folder '" + _inboxFolder.Name + "' contains '" + _subFolder.Items.Count + "' items.");
            }
            catch (COMException ex)
            {
                MailFactory.Log(LogLevel.Warn, String.Format("(HRESULT:0x{0:X8})", ex.ErrorCode));
                // These message markers are treated as Outlook running under another user account.
                // In that case the raw COM error is wrapped in an exception with that explanation.
                if (ex.Message.Contains("(CO_E_SERVER_EXEC_FAILURE)") || ex.Message.Contains("0x800702E4") || ex.Message.Contains("MK_E_UNAVAILABLE"))
                {
                    MailFactory.Log(LogLevel.Error, "Outlook is running under a different user account and must be closed to enable a connection via Outlook Object Model.");
                    Interlocked.Decrement(ref _activeCount);
                    throw new Exception("Outlook is running under a different user account and must be closed to enable a connection.", ex);
                }
                MailFactory.Log(LogLevel.Error, ex, "Connect to outlook");
                Interlocked.Decrement(ref _activeCount);
                throw;
            }
            catch
            {
                Interlocked.Decrement(ref _activeCount);
                throw;
            }
        }

        /// <summary>
        /// Combines the 15.0 and 16.0 registry checks. The result is configured if either version
        /// lists a profile, not installed only if neither version has a profile key, and not
        /// configured otherwise. Example: 15.0 NotInstalled with 16.0 NotConfigured gives
        /// NotConfigured.
        /// </summary>
        internal static OutlookState IsOutlook2013or16InstalledNotConfigured()
        {
            OutlookState office15 = IsOutlookInstalledAndNotConfigured("15.0");
            OutlookState office16 = IsOutlookInstalledAndNotConfigured("16.0");
            MailFactory.Log(LogLevel.Debug, "Outlook 2013:" + office15);
            MailFactory.Log(LogLevel.Debug, "Outlook 2016:" + office16);
            if (office15 == OutlookState.InstalledAndConfigured || office16 == OutlookState.InstalledAndConfigured)
            {
                return OutlookState.InstalledAndConfigured;
            }
            if (office15 == OutlookState.NotInstalled && office16 == OutlookState.NotInstalled)
            {
                return OutlookState.NotInstalled;
            }
            else
            {
                return OutlookState.NotConfigured;
            }
        }

        /// <summary>
        /// Equivalent to Dispose.
        /// </summary>
        public void Close()
        {
            Dispose();
        }

        /// <summary>
        /// Answers from the registry when it can: true if either version lists profiles, false if
        /// either version has an empty profile key. Only when neither version has a profile key
        /// does it ask a live Outlook for its default profile name.
        /// </summary>
        internal static bool IsOutlookConfigured()
        {
            OutlookState office15 = IsOutlookInstalledAndNotConfigured("15.0");
            OutlookState office16 = IsOutlookInstalledAndNotConfigured("16.0");
            MailFactory.Log(LogLevel.Debug, "Outlook 2013:" + office15);
            MailFactory.Log(LogLevel.Debug, "Outlook 2016:" + office16);
            if (office15 == OutlookState.InstalledAndConfigured || office16 == OutlookState.InstalledAndConfigured)
            {
                return true;
            }
            if (office15 == OutlookState.NotConfigured || office16 == OutlookState.NotConfigured)
            {
                return false;
            }
            // The COM probe below is refused while any connector is alive; the error message
            // states that the check is only possible before connecting.
            if (_activeCount > 0)
            {
                String erMsg = "Outlook connection is in use, check if outlook is configured is only possible before connecting.";
                MailFactory.Log(LogLevel.Error, erMsg);
                throw new Exception(erMsg);
            }
            Outlook.Application outlookApp = null;
            Process[] processes = null;
            try
            {
                processes = Process.GetProcessesByName("OUTLOOK");
                int processCount = processes.Length;
                // Unlike the constructor, this probe has no 30-second wait. An instance started
                // here is never quit, only released.
                if (processCount != 0)
                {
                    MailFactory.Log(LogLevel.Debug, "Connect to running outlook");
                    outlookApp = Marshal.GetActiveObject("Outlook.Application") as Outlook.Application;
                }
                else
                {
                    Type outlookAppType = Type.GetTypeFromCLSID(new Guid("0006F03A-0000-0000-C000-000000000046"));
                    outlookApp = Activator.CreateInstance(outlookAppType) as Outlook.Application;
                }
                MailFactory.Log(LogLevel.Debug, "DefaultProfileName: " + outlookApp.DefaultProfileName);
                // The return value is computed before the finally block runs, so the application
                // object is released on both success and failure.
                return !String.IsNullOrEmpty(outlookApp.DefaultProfileName);
            }
            catch (COMException ex)
            {
                MailFactory.Log(LogLevel.Warn, String.Format("(HRESULT:0x{0:X8}) Message: {1}", ex.ErrorCode, ex.Message));
                if (ex.Message.Contains("(CO_E_SERVER_EXEC_FAILURE)") || ex.Message.Contains("0x800702E4") || ex.Message.Contains("MK_E_UNAVAILABLE"))
                {
                    MailFactory.Log(LogLevel.Error, "Outlook is running under a different user account and must be closed to enable a connection via Outlook Object Model.");
                    throw new Exception("Outlook is running under a different user account and must be closed to enable a connection.", ex);
                }
                MailFactory.Log(LogLevel.Error, ex, "Connect to outlook");
                throw;
            }
            finally
            {
                if (outlookApp != null)
                {
                    Marshal.FinalReleaseComObject(outlookApp);
                }
            }
        }

        /// <summary>
        /// Despite its name, this returns one of three states for one Office version string such as
        /// 15.0. It checks the per-user Profiles key under both the Wow6432Node path and the normal
        /// path. A key found under either path counts as installed. Any subkey under either path
        /// counts as configured.
        /// </summary>
        internal static OutlookState IsOutlookInstalledAndNotConfigured(String version)
        {
            RegistryKey profiles_Wow = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Wow6432Node\Microsoft\Office\" + version + @"\Outlook\Profiles", false);
            RegistryKey profiles = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Office\" + version + @"\Outlook\Profiles", false);
            if (profiles_Wow == null && profiles == null)
            {
                MailFactory.Log(LogLevel.Debug, "HKCU.." + version + @"\Outlook\Profiles not found, no office " + version);
                return OutlookState.NotInstalled;
            }
            if (profiles_Wow != null && profiles_Wow.SubKeyCount > 0)
            {
                MailFactory.Log(LogLevel.Debug, "HKCU.." + version + @"\Outlook\Profiles lists profiles for version " + version);
                return OutlookState.InstalledAndConfigured;
            }
            if (profiles != null && profiles.SubKeyCount > 0)
            {
                MailFactory.Log(LogLevel.Debug, "HKCU.." + version + @"\Outlook\Profiles lists profiles for version " + version);
                return OutlookState.InstalledAndConfigured;
            }
            return OutlookState.NotConfigured;
        }

        /// <summary>
        /// Returns the display names of the session's accounts in collection order. Before logon,
        /// or when the session has no Accounts collection, it returns null; otherwise the array may
        /// be empty.
        /// </summary>
        public string[] AvailableAccountNames
        {
            get
            {
                if (_sessionNs == null || _sessionNs.Accounts == null)
                {
                    return null;
                }
                List<String> accountList = new List<String>();
                foreach (Outlook.Account account in _sessionNs.Accounts)
                {
                    accountList.Add(account.DisplayName);
                }
                return accountList.ToArray();
            }
        }

        #region IMailConnector Members

        public void SendMail(IMailItem mail)
        {
            // The export connector decides through UseMsgExportFallback whether mail goes out
            // through it instead of Outlook. When it does, Outlook is not touched at all.
            MsgExportConnector msgExportConnector = new MsgExportConnector();
            if (msgExportConnector.UseMsgExportFallback)
            {
                msgExportConnector.SendMail(mail);
                return;
            }
            SendMailInternal(mail);
        }

        /// <summary>
        /// Lists the full folder path of every folder in every store, depth-first with each parent
        /// before its children. These paths are the names SwitchFolderAndResetIteration matches
        /// against. Store entries that are not Outlook.Folder become null and are skipped.
        /// </summary>
        public string[] GetInboxFolders()
        {
            List<string> folders = new List<string>();
            foreach (var f in _sessionNs.Folders)
            {
                GetFolders(f as Outlook.Folder, folders);
            }
            return folders.ToArray();
        }

        public void SwitchFolderAndResetIteration(string foldername)
        {
            MailFactory.Log(LogLevel.Trace, "SwitchFolderAndResetIteration '" + foldername + "'");
            try
            {
                // The previous folder is released before the search begins.
                if (_subFolder != null)
                {
                    Marshal.FinalReleaseComObject(_subFolder);
                }
                foreach (Outlook.Folder f in _sessionNs.Folders)
                {
                    _subFolder = GetFoldersByName(foldername, f);
                    if (_subFolder != null)
                    {
                        break;
                    }
                }
                // When the search finds nothing, the field is null at this point. The exception is
                // logged by the catch below and rethrown.
                if (_subFolder == null)
                {
                    throw new ArgumentException("Folder '" + foldername + " not found.");
                }
                MailFactory.Log(LogLevel.Debug, "Switch folder to '" + foldername + "' Containing " + _subFolder.Items.Count + " items.");
                // Both cursors restart: forward reading at the first item, backward reading at the
                // last.
                _readCounter = 1;
                _readReverseCounter = _subFolder.Items.Count;
            }
            catch (Exception e)
            {
                MailFactory.Log(LogLevel.Error, "Switch folder to '" + foldername + "': " + e.Message);
                throw;
            }
        }

        /// <summary>
        /// Returns the next MailItem in forward order, or null once the cursor passes Items.Count.
        /// Entries that are not MailItem are skipped by advancing the cursor and recursing, so a
        /// long run of such entries deepens the call stack. Example: with three items where the
        /// second is not a mail, successive calls return item 1, then item 3, then null.
        /// </summary>
        public IMailItem ReadNextMailInfo()
        {
            if (_subFolder != null && _subFolder.Items != null && _readCounter <= _subFolder.Items.Count)
            {
                // Telemetry counts one read for each pass that starts at the first position.
                if (_readCounter == 1)
                {
                    CountTelemetryRead();
                }

                item = _subFolder.Items[_readCounter] as Outlook.MailItem;
                if (item != null)
                {
                    IMailItem is_mail = ConvertMailItem();
                    // The cursor advances only after conversion succeeds. If ConvertMailItem
                    // throws, the same item is tried again on the next call.
                    _readCounter++;
                    return is_mail;
                }
                else
                {
                    _readCounter++;
                    return ReadNextMailInfo();
                }
            }
            return null;
        }

        /// <summary>
        /// Mirror of ReadNextMailInfo that walks from the last item down to position 1. It returns
        /// null once the cursor reaches 0.
        /// </summary>
        public IMailItem ReadReverseNextMailInfo()
        {
            if (_subFolder != null && _subFolder.Items != null && _readReverseCounter > 0)
            {
                // Telemetry fires while the cursor still sits on the last item, which marks the
                // first read of a backward pass.
                if (_readReverseCounter == _subFolder.Items.Count)
                {
                    CountTelemetryRead();
                }

                item = _subFolder.Items[_readReverseCounter] as Outlook.MailItem;
                if (item != null)
                {
                    IMailItem mail_item = ConvertMailItem();
                    _readReverseCounter--;
                    return mail_item;
                }
                else
                {
                    _readReverseCounter--;
                    return ReadReverseNextMailInfo();
                }
            }
            return null;
        }

        /// <summary>
        /// Looks up an item by its Outlook entry ID, without a store ID. This is the same value
        /// ConvertMailItem passes to MailReceived as its identifier.
        /// </summary>
        public IMailItem ReadMailById(string identifier)
        {
            String id = identifier;
            if (String.IsNullOrEmpty(id))
            {
                MailFactory.Log(LogLevel.Warn, "A non string or empty identifier was used to request a outlook email.");
                throw new ArgumentException("Outlook requires a non empty string das identifier.");
            }
            // An item that exists but is not a MailItem becomes null here and is reported as not
            // found.
            item = _sessionNs.GetItemFromID(id, System.Reflection.Missing.Value) as Outlook.MailItem;
            if (item != null)
            {
                return ConvertMailItem();
            }
            String errorMessage = "Mail with id '" + identifier + "' not found.";
            MailFactory.Log(LogLevel.Error, errorMessage);
            throw new ArgumentException(errorMessage);
        }

        /// <summary>
        /// Builds a MailReceived from the item field. Attachments are wrapped one by one, and
        /// recipients are sorted into To, Cc and Bcc by their type. The entry ID becomes the
        /// identifier that ReadMailById and DeleteMail use later.
        /// </summary>
        private IMailItem ConvertMailItem()
        {
            List<IMailAttachment> attachments = new List<IMailAttachment>();
            foreach (Outlook.Attachment outlookAttachment in item.Attachments)
            {
                attachments.Add(new OutlookMailAttachment(outlookAttachment));
            }
            List<IMailAddress> to = new List<IMailAddress>();
            List<IMailAddress> cc = new List<IMailAddress>();
            List<IMailAddress> bcc = new List<IMailAddress>();
            // A recipient that throws is logged and left out, so one bad address does not fail the
            // whole mail. The helpers silently drop recipients whose type is not To, Cc or Bcc.
            foreach (Outlook.Recipient recipient in item.Recipients)
            {
                string smtpAddress = null;
                try
                {
                    smtpAddress = GetSmtpAddress(recipient);
                    // A recipient without a resolvable SMTP address keeps its display name with an
                    // empty address.
                    if (!string.IsNullOrEmpty(smtpAddress))
                    {
                        AddSmtpAdress(recipient, to, smtpAddress, cc, bcc);
                    }
                    else
                    {
                        AddNameWithoutAddress(recipient, to, cc, bcc);
                    }
                }
                catch (Exception e)
                {
                    MailFactory.Log(LogLevel.Error, "recipient '" + recipient.Name + "'/'" + smtpAddress + "': " + e.Message);
                }
            }
            IMailAddress sender = GetSenderOfMailItem();
            IMailItem received = new MailReceived(sender, to.ToArray(), cc.ToArray(), bcc.ToArray(), item.ReceivedTime, item.Subject, item.Body, attachments, item.EntryID);
            return received;
        }

        /// <summary>
        /// This attribute lets the catch below also receive corrupted-state exceptions, such as
        /// access violations raised inside the COM calls. The .NET Framework does not otherwise
        /// deliver those to managed catch blocks.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        private IMailAddress GetSenderOfMailItem()
        {
            try
            {
                // SMTP senders use their address directly. Exchange (EX) senders are resolved to
                // their primary SMTP address through the Exchange user. Any other type yields an
                // incomplete address that holds only the name.
                if (item.SenderEmailType == "SMTP")
                {
                    return GenericMailAddress.CreateGetMailAddress(item.SenderEmailAddress, item.SenderName);
                }
                else if (item.SenderEmailType == "EX")
                {
                    return GenericMailAddress.CreateGetMailAddress(item.Sender.GetExchangeUser().PrimarySmtpAddress, item.SenderName);
                }
                return new IncompleateMailAddress("", item.SenderName);
            }
            catch (Exception e)
            {
                // Fallback chain: log the error and return a name-only address. If reading the
                // name fails too, log again and return null. If logging the sender address itself
                // fails, log the outer error and return null.
                try
                {
                    MailFactory.Log(LogLevel.Debug, "Sender '" + item.SenderEmailAddress + "': " + e.Message);
                    try
                    {
                        return new IncompleateMailAddress("", item.SenderName);
                    }
                    catch (Exception)
                    {
                        MailFactory.Log(LogLevel.Warn, "Sender '" + item.SenderEmailAddress + "': " + e.Message);
                    }
                }
                catch (Exception ex)
                {
                    MailFactory.Log(LogLevel.Error, "Unable to get sender of email: " + ex.Message);
                }
                return null;
            }
        }

        /// <summary>
        /// Versucht zu gegebenen Recipient den SMTP Adresse aufzulösen.
        /// </summary>
        private static String GetSmtpAddress(Outlook.Recipient recipient)
        {
            // Returns null for an unresolved recipient or when the property read fails. Only a
            // null recipient throws.
            if (recipient != null)
            {
                if (!recipient.Resolved)
                {
                    MailFactory.Log(LogLevel.Warn, "recipient '" + recipient.Name + "': is not resolved");
                    return null;
                }
                Outlook.PropertyAccessor pa = recipient.PropertyAccessor;
                try
                {
                    // Reads the recipient's SMTP address through the PropertyAccessor, using the
                    // property tag given in the schema URL.
                    return pa.GetProperty("http://schemas.microsoft.com/mapi/proptag/0x39FE001E").ToString();
                }
                catch (Exception ex)
                {
                    MailFactory.Log(LogLevel.Warn, "recipient '" + recipient.Name + "': " + ex.Message);
                    return null;
                }
            }
            else
            {
                throw new ArgumentNullException();
            }
        }

        /// <summary>
        /// Adds a name-only address to the list that matches the recipient's type. Other types are
        /// ignored.
        /// </summary>
        private static void AddNameWithoutAddress(Outlook.Recipient recipient, List<IMailAddress> to, List<IMailAddress> cc, List<IMailAddress> bcc)
        {
            if (recipient.Type == (int)Outlook.OlMailRecipientType.olTo)
            {
                to.Add(new IncompleateMailAddress("", recipient.Name));
            }
            else if (recipient.Type == (int)Outlook.OlMailRecipientType.olCC)
            {
                cc.Add(new IncompleateMailAddress("", recipient.Name));
            }
            else if (recipient.Type == (int)Outlook.OlMailRecipientType.olBCC)
            {
                bcc.Add(new IncompleateMailAddress("", recipient.Name));
            }
        }

        /// <summary>
        /// Sorts recipients the same way as AddNameWithoutAddress, but with a full address. Note
        /// that smtpAddress sits between to and cc in the parameter list.
        /// </summary>
        private static void AddSmtpAdress(Outlook.Recipient recipient, List<IMailAddress> to, string smtpAddress, List<IMailAddress> cc, List<IMailAddress> bcc)
        {
            if (recipient.Type == (int)Outlook.OlMailRecipientType.olTo)
            {
                to.Add(GenericMailAddress.CreateGetMailAddress(smtpAddress, recipient.Name));
            }
            else if (recipient.Type == (int)Outlook.OlMailRecipientType.olCC)
            {
                cc.Add(GenericMailAddress.CreateGetMailAddress(smtpAddress, recipient.Name));
            }
            else if (recipient.Type == (int)Outlook.OlMailRecipientType.olBCC)
            {
                bcc.Add(GenericMailAddress.CreateGetMailAddress(smtpAddress, recipient.Name));
            }
        }

        /// <summary>
        /// Adds one to the summed ReadMails field. A missing telemetry instance is skipped and any
        /// failure is only logged, so telemetry problems never interrupt reading.
        /// </summary>
        private static void CountTelemetryRead()
        {
            try
            {
                ITelemetry instance = Telemetry.Telemetry.GetCurrentInstance();
                if (instance != null)
                {
                    instance.AddRecord(new Record("Components.Mail", new Field("ReadMails", 1, AggregationType.Sum)), true);
                }
            }
            catch (Exception ex)
            {
                MailFactory.Log(LogLevel.Warn, "Fail to update mail client record: " + ex.Message);
            }
        }

        /// <summary>
        /// Works like CountTelemetryRead, but the field name is the profile label chosen by the
        /// constructor.
        /// </summary>
        private static void CountTelemetryProfileUsage(string profile)
        {
            try
            {
                ITelemetry instance = Telemetry.Telemetry.GetCurrentInstance();
                if (instance != null)
                {
                    instance.AddRecord(new Record("Components.Mail", new Field(profile, 1, AggregationType.Sum)), true);
                }
            }
            catch (Exception ex)
            {
                MailFactory.Log(LogLevel.Warn, "Fail to update mail client record: " + ex.Message);
            }
        }

        #endregion

        #region IMailConnector Members


        /// <summary>
        /// Rewinds both cursors on the current folder. The folder must be set, because Items.Count
        /// is read from it.
        /// </summary>
        public void ResetMailIteration()
        {
            MailFactory.Log(LogLevel.Trace, "ResetMailIteration");
            _readCounter = 1;
            _readReverseCounter = _subFolder.Items.Count;
        }

        /// <summary>
        /// Reverse reading is always available through ReadReverseNextMailInfo.
        /// </summary>
        public bool IsReverseListSupported()
        {
            return true;
        }

        /// <summary>
        /// Counts every entry in the folder, including the non-mail items the read methods skip.
        /// The result can therefore exceed the number of mails the readers return.
        /// </summary>
        public int GetCurrentFolderMailCount()
        {
            if (_subFolder == null)
            {
                return 0;
            }
            return _subFolder.Items.Count;
        }

        /// <summary>
        /// Accepts only MailReceived, whose identifier is the Outlook entry ID. With
        /// forcePermanentDelete, the same ID is looked up again after the first Delete. If it still
        /// resolves, the item is deleted a second time; otherwise only a warning is logged.
        /// </summary>
        public void DeleteMail(IMailItem mail, bool forcePermanentDelete)
        {
            // This local variable shadows the item field, so deleting does not disturb the item
            // the read methods last fetched.
            Outlook.MailItem item = null;
            try
            {
                MailReceived received = mail as MailReceived;
                if (received == null)
                {
                    throw new ArgumentException("Only 'MailReceived' is supported, but was '" + mail.GetType() + "'");
                }
                item = _sessionNs.GetItemFromID(received.Identifier, System.Reflection.Missing.Value) as Outlook.MailItem;
                if (item != null)
                {
                    item.Delete();
                    if (forcePermanentDelete)
                    {
                        item = _sessionNs.GetItemFromID(received.Identifier, System.Reflection.Missing.Value) as Outlook.MailItem;
                        if (item != null)
                        {
                            item.Delete();
                        }
                        else
                        {
                            MailFactory.Log(LogLevel.Warn, "Unable to permanent delete, object with id '" + received.Identifier + " only found before delete.");
                        }
                    }
                }
                else
                {
                    MailFactory.Log(LogLevel.Error, "Unable to delete, outlook object with id '" + received.Identifier + "is not from type Outlook.MailItem.");
                    throw new InvalidOperationException("Element is not a email object");
                }
            }
            catch (Exception e)
            {
                // Every failure, including the type check above, is logged with its stack trace
                // and rethrown.
                MailFactory.Log(LogLevel.Error, "Delete '" + mail.Subject + "': " + e.GetType().Name + " (" + e.Message + ")\r\n" + e.StackTrace);
                throw;
            }
            finally
            {
                if (item != null)
                {
                    Marshal.FinalReleaseComObject(item);
                }
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
        }

        /// <summary>
        /// Releases objects in order: the current item, the read folder and the inbox, then the
        /// session after Logoff, then the application. Outlook is quit only if this instance
        /// started it, and the quit time is recorded so the next constructor waits 30 seconds
        /// before attaching to a running process. When this instance had attached instead, the time
        /// is reset so the next constructor may attach at once.
        /// </summary>
        protected virtual void Dispose(bool b)
        {
            if (b)
            {
                if (item != null)
                {
                    Marshal.FinalReleaseComObject(item);
                }
                if (_subFolder != null)
                {
                    Marshal.FinalReleaseComObject(_subFolder);
                }
                if (_inboxFolder != null)
                {
                    Marshal.FinalReleaseComObject(_inboxFolder);
                }
                if (_sessionNs != null)
                {
                    _sessionNs.Logoff();
                    Marshal.FinalReleaseComObject(_sessionNs);
                    MailFactory.Log(LogLevel.Debug, "Outlook connection loged off.");
                }
                _sessionNs = null;
                if (app != null)
                {
                    if (_requiresQuit)
                    {
                        app.Quit();
                        _lastAppQuit = DateTime.Now;
                        MailFactory.Log(LogLevel.Debug, "Outlook App quit.");
                    }
                    else
                    {
                        _lastAppQuit = DateTime.MinValue;
                    }
                    Marshal.FinalReleaseComObject(app);
                }
                app = null;
                _inboxFolder = null;
                // Two collect-and-wait rounds let any pending COM wrapper finalizers run, so their
                // references to Outlook are released.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                // Balances the increment made in the constructor.
                Interlocked.Decrement(ref _activeCount);
            }
        }

        #endregion

        #region private helpers

        /// <summary>
        /// Reads the default From address of the configured user.
        /// If no user and no account are defined null will be returned
        /// </summary>
        public String DefaultFrom
        {
            // For an Exchange user this returns the primary SMTP address. For other users
            // GetExchangeUser returns null, and the resulting NullReferenceException falls through
            // to the SMTP address of the first non-null account.
            get
            {
                try
                {
                    return app.Session.CurrentUser.AddressEntry.GetExchangeUser().PrimarySmtpAddress;
                }
                catch (NullReferenceException)
                {
                    foreach (Outlook.Account acc in _sessionNs.Accounts)
                    {
                        if (acc != null)
                        {
                            return acc.SmtpAddress;
                        }
                    }
                    return null;
                }
            }
        }

        /// <summary>
        /// Builds and sends a new Outlook mail. Recipients are added by the string form of each
        /// address and resolved together, and then attachments are added from file paths with their
        /// display names. The mail is sent only when the current user's address entry is of type EX
        /// or SMTP; any other type throws.
        /// </summary>
        private void SendMailInternal(IMailItem mail)
        {
            Outlook.MailItem outlookMail = null;
            try
            {
                outlookMail = app.CreateItem(Outlook.OlItemType.olMailItem) as Outlook.MailItem;
                outlookMail.Subject = mail.Subject;
                outlookMail.Body = mail.Message;
                Outlook.AddressEntry currentUser = app.Session.CurrentUser.AddressEntry;
                if (currentUser.Type == "EX" || currentUser.Type == "SMTP")
                {
                    foreach (IMailAddress address in mail.To)
                    {
                        Outlook.Recipient to;
                        to = outlookMail.Recipients.Add(address.ToString());
                        to.Type = (int)Outlook.OlMailRecipientType.olTo;
                    }
                    foreach (IMailAddress address in mail.Cc)
                    {
                        Outlook.Recipient cc;
                        cc = outlookMail.Recipients.Add(address.ToString());
                        cc.Type = (int)Outlook.OlMailRecipientType.olCC;
                    }
                    foreach (IMailAddress address in mail.Bcc)
                    {
                        Outlook.Recipient bcc;
                        bcc = outlookMail.Recipients.Add(address.ToString());
                        bcc.Type = (int)Outlook.OlMailRecipientType.olBCC;
                    }
                    outlookMail.Recipients.ResolveAll();
                    foreach (IMailAttachment attachment in mail.Attachments)
                    {
                        outlookMail.Attachments.Add(attachment.FileName, Type.Missing, Type.Missing, attachment.DisplayName);
                    }
                    outlookMail.Send();
                }
                else
                {
                    throw new Exception("Unexpected user type '" + currentUser.Type + "'");
                }
            }
            catch (COMException ex)
            {
                // The configuration error is raised only when the mail object was created and the
                // COM message contains either of the two listed texts. Otherwise the COM error is
                // logged and rethrown as it is.
                if (outlookMail != null)
                {
                    if (ex.Message.Contains("(0x80040056)") || ex.Message.Contains("Fehler beim Ausführen der Operation"))
                    {
                        MailFactory.Log(LogLevel.Error, "Send Mail failed '" + ex.GetType().Name + "' : " + ex.Message + "\r\n" + mail);
                        throw new InvalidOperationException("Outlook meldet einen Fehler in der Konfiguration und lehnt den Mailversand ab.", ex);
                    }
                }
                MailFactory.Log(LogLevel.Error, "Send Mail failed '" + ex.GetType().Name + "' : " + ex.Message + "\r\n" + mail);
                throw;
            }
            catch (Exception ex)
            {
                MailFactory.Log(LogLevel.Error, "Send Mail failed '" + ex.GetType().Name + "' : " + ex.Message + "\r\n" + mail);
                throw;
            }
            finally
            {
                // The new mail object is released whether sending succeeded or failed.
                if (outlookMail != null)
                {
                    Marshal.FinalReleaseComObject(outlookMail);
                }
            }
        }

        /// <summary>
        /// Pre-order walk that adds each folder's full path before those of its subfolders. Null
        /// input is ignored, which covers store entries that are not Outlook.Folder.
        /// </summary>
        private static void GetFolders(Outlook.MAPIFolder folder, List<string> list)
        {
            if (folder == null)
            {
                return;
            }
            list.Add(folder.FullFolderPath);
            if (folder.Folders.Count > 0)
            {
                foreach (Outlook.MAPIFolder subfolder in folder.Folders)
                {
                    GetFolders(subfolder, list);
                }
            }
        }

        /// <summary>
        /// Depth-first search that compares full folder paths case-insensitively. It returns the
        /// first match in pre-order, or null if there is none.
        /// </summary>
        private static Outlook.MAPIFolder GetFoldersByName(string name, Outlook.MAPIFolder folder)
        {
            if (folder.FullFolderPath.Equals(name, StringComparison.OrdinalIgnoreCase))
            {
                return folder;
            }
            if (folder.Folders.Count > 0)
            {
                foreach (Outlook.MAPIFolder subfolder in folder.Folders)
                {
                    Outlook.MAPIFolder tmp = GetFoldersByName(name, subfolder);
                    if (tmp != null)
                    {
                        return tmp;
                    }
                }
            }
            return null;
        }
        #endregion
    }
}
