/*
 * Writes DSGVO protocol entries and exports the protocol through a ProtocolProvider, using one
 * shared instance whose properties callers set first. Every public entry method builds or receives
 * an entry and funnels into the private AddEntry. That method opens a fresh provider, switches
 * company when IsStandard is set, optionally applies ActiveUser, and adds the entry text and
 * WriteEntry flag under ApplicationName. Entry failures are logged and swallowed; export failures
 * are logged and rethrown.
 */
using System;
using Lannetra.Components.Protocol;
using Valvavel.Core.Diagnostics.Logging;
using Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries;
using Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries.CommissionRecipients;

namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol
{
    public sealed class DsgvoProtocol
    {
        #region Instance

        /// <summary>
        /// The only instance, since the constructor is private, so settings made on it apply to
        /// every later call.
        /// </summary>
        public static readonly DsgvoProtocol Instance = new DsgvoProtocol();

        #endregion

        #region Properties 

        public string ApplicationRegistryName { get; set; }

        public string ApplicationName { get; set; }

        /// <summary>
        /// Applied to the provider only by the AddEntryWithActiveUser overloads; otherwise the
        /// provider's own user stays in effect.
        /// </summary>
        public string ActiveUser { get; set; }

        public int CompanyId { get; set; }  

        /// <summary>
        /// When true, each provider is switched to the standalone init session and then to company
        /// CompanyId with ApplicationRegistryName before use.
        /// </summary>
        public bool IsStandard { get; set; }

        /// <summary>
        /// Fetched from LogManager on every access rather than stored in a field.
        /// </summary>
        private static Logger Logger => LogManager.GetCurrentClassLogger();

        #endregion

        private DsgvoProtocol() { }

        #region Public methods 

        /// <summary>
        /// Creates a protocol entry.
        /// If useActiveUser is set, the ActiveUser of the DsgvoProtocol instance is used,
        /// otherwise the user of the environment.
        /// </summary>
        private void AddEntry(IDsgvoEntry entry, bool useActiveUser)
        {
            try
            {
                // A new provider per call, disposed by the using block even when a step inside
                // throws.
                using (var protocolProvider = new ProtocolProvider())
                {
                    if (IsStandard)
                    {
                        protocolProvider.ActivateStdStandaloneInitSession();
                        protocolProvider.ChangeActiveCompany(CompanyId, ApplicationRegistryName);
                    }

                    if (useActiveUser)
                        protocolProvider.ActiveUser = ActiveUser;

                    // WriteEntry is false by AbstractEntry's default and true only for entries
                    // that override it.
                    protocolProvider.AddEntry(ApplicationName, entry.Text, entry.WriteEntry);
                }
            }
            catch (Exception e)
            {
                // Any failure here, including during provider setup, is only logged, so callers
                // see no exception from this block.
                Logger.Error(e, "Error writing DSGVO protocol entry.");
            }
        }

        /// <summary>
        /// Creates a protocol entry using the user of the environment.
        /// </summary>
        /// <typeparam name="TEntry"></typeparam>
        public void AddEntry<TEntry>()
            where TEntry : Entries.AbstractEntry, new()
        {
            // Only entry types with a public parameterless constructor fit here; customer and
            // commission recipient entries use the overloads below.
            var entry = new TEntry();

            AddEntry(entry, false);
        }

        /// <summary>
        /// Creates a protocol entry.
        /// </summary>
        public void AddEntryWithActiveUser<TEntry>()
            where TEntry : AbstractEntry, new()
        {
            var entry = new TEntry();

            AddEntry(entry, true);
        }

        /// <summary>
        /// Creates a protocol entry.
        /// </summary>
        public void AddEntryWithActiveUser(AbstractEntry entry)
        {
            AddEntry(entry, true);
        }

        /// <summary>
        /// Creates a protocol entry.
        /// </summary>
        public void AddEntry<TEntry>(CustomerInfo customerInfo)
            where TEntry : AbstractCustomerEntry
        {
            // Activator needs a public constructor taking a CustomerInfo; a TEntry without one
            // throws here, outside AddEntry's try, so the exception reaches the caller.
            var entry = (TEntry)Activator.CreateInstance(typeof(TEntry), customerInfo);

            AddEntry(entry, false);
        }

        /// <summary>
        /// Creates a protocol entry.
        /// </summary>
        public void AddEntry<TEntry>(CommissionRecipientInfo commissionRecipientInfo)
            where TEntry : AbstractCommissionRecipientEntry
        {
            // Same as the customer overload, but the constructor must accept a
            // CommissionRecipientInfo.
            var entry = (TEntry)Activator.CreateInstance(typeof(TEntry), commissionRecipientInfo);

            AddEntry(entry, false);
        }

        /// <summary>
        /// Exports the protocol of the active company to a CSV file.
        /// </summary>
        public void ExportProtocol(IntPtr windowHandleParent)
        {
            try
            {
                using (var protocolProvider = new ProtocolProvider())
                {
                    if (IsStandard)
                    {
                        protocolProvider.ActivateStdStandaloneInitSession();
                        protocolProvider.ChangeActiveCompany(CompanyId, ApplicationRegistryName);
                    }

                    // windowHandleParent is passed unchanged to ExportToCsv.
                    protocolProvider.ExportToCsv(windowHandleParent);
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "Error exporting DSGVO protocol.");
                // Unlike AddEntry, export errors are rethrown after logging, keeping the original
                // stack trace.
                throw;
            }
        }

        #endregion
    }
}
