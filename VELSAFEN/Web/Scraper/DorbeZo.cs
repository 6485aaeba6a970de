/*
 * Routes each bank contact to one of several concrete scraper classes, chosen by the contact's
 * bank code, and forwards the work to it. RetrieveBPDs picks between the OldDorbeZo and NewDorbeZo
 * definitions by groups of codes. BeginDialog builds the matching instance with a per-bank string,
 * hands it this object's Ticket and Dialog, and keeps it in innerScraper for Execute and
 * Disconnect, so BeginDialog must succeed first. Unknown codes raise DetailedException.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using VELSAFEN.Net;
using System.Runtime.CompilerServices;
namespace VELSAFEN.Web.Scraper
{
    public class DorbeZo : BACWebScraper
    {
        /// <summary>
        /// Stays null until BeginDialog assigns it; a failed BeginDialog leaves any earlier
        /// instance in place.
        /// </summary>
        private VELSAFEN.Net.IDialog innerScraper;
        protected string startURL;

        public override List<ParameterInfo> Parameters
        {
            // Builds a new list on every call: one string parameter whose ID and Name share a
            // table entry, 1 to 15 characters, shown crypted and not marked as a password.
            [MethodImpl(MethodImplOptions.NoInlining)]
			get { return new List<ParameterInfo> { new ParameterInfo { ID = Strings.StringTable.Get(8814 ), Name = Strings.StringTable.Get(8814 ), Info = Strings.StringTable.Get(8824 ), Type = ParameterType.String, MinLength = 1, MaxLength = 15, ShowCrypted = true, IsPassword = false } }; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void RetrieveBPDs(ref BACSegments bpdSegments)
        {
            string bankCode = contact.BankCode;
            // Codes are compared by exact string equality, so a null or unlisted code matches
            // neither group and reaches the throw.
            if (bankCode == Strings.StringTable.Get(31202 ) || bankCode == Strings.StringTable.Get(31222 ) || bankCode == Strings.StringTable.Get(31242 ) || bankCode == Strings.StringTable.Get(31262 ) || bankCode == Strings.StringTable.Get(31282 )
                || bankCode == Strings.StringTable.Get(31302 ))
            {
                BACWebScraper.RetrieveBPDs(typeof(OldDorbeZo), ref bpdSegments);
            }
            else if (bankCode == Strings.StringTable.Get(31322 ) || bankCode == Strings.StringTable.Get(31342 ) || bankCode == Strings.StringTable.Get(31362 ) || bankCode == Strings.StringTable.Get(24722 ))
            {
                BACWebScraper.RetrieveBPDs(typeof(NewDorbeZo), ref bpdSegments);
            }
            else
            {
                throw new ErrorDetails.DetailedException(Strings.StringTable.Get(10846 ), Strings.StringTable.Get(11376 ), Strings.StringTable.Get(31382 ));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override BACMessage BeginDialog(BACDialogTypes aDialogType, BACContact aContact, IBACSecurity aSecurity, IBACTransport aTransport, string sCustomerID)
        {
            string bankCode = aContact.BankCode;
            // Each branch fixes both the class and its constructor string; some codes share a
            // string, such as the two codes in the second branch.
            if (bankCode == Strings.StringTable.Get(31202 )) innerScraper = new OldDorbeZo(Strings.StringTable.Get(31496 ) );
            else if (bankCode == Strings.StringTable.Get(31222 ) || bankCode == Strings.StringTable.Get(31242 )) innerScraper = new OldDorbeZo(Strings.StringTable.Get(31592 ) );
            else if (bankCode == Strings.StringTable.Get(31322 )) innerScraper = new NewDorbeZo(Strings.StringTable.Get(31688 ) );
            else if (bankCode == Strings.StringTable.Get(31342 )) innerScraper = new NewDorbeZo(Strings.StringTable.Get(31784 ) );
            else if (bankCode == Strings.StringTable.Get(31362 )) innerScraper = new NewDorbeZo(Strings.StringTable.Get(31880 ) );
            else if (bankCode == Strings.StringTable.Get(31262 )) innerScraper = new OldDorbeZo(Strings.StringTable.Get(31976 ) );
            else if (bankCode == Strings.StringTable.Get(24722 )) innerScraper = new BayernDorbeZo(Strings.StringTable.Get(32072 ) );
            else if (bankCode == Strings.StringTable.Get(31282 ) || bankCode == Strings.StringTable.Get(31302 )) innerScraper = new OldDorbeZo(Strings.StringTable.Get(32164 ) );
            else throw new ErrorDetails.DetailedException(Strings.StringTable.Get(10846 ), Strings.StringTable.Get(11376 ), Strings.StringTable.Get(31382 ));
            // Set before the inner BeginDialog runs so the inner instance works with the same
            // ticket and dialog as this wrapper.
            innerScraper.Ticket = this.Ticket;
            innerScraper.Dialog = this.Dialog;
            return innerScraper.BeginDialog(aDialogType, aContact, aSecurity, aTransport, sCustomerID);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override BACMessage Execute(BACSegment aSegment, BACAccount aOrderingAccount)
        {
            // Relies on innerScraper from BeginDialog; without a prior successful call it is null.
            return innerScraper.Execute(aSegment, aOrderingAccount);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Disconnect()
        {
            // Makes Disconnect harmless when no dialog was ever started.
            if (innerScraper != null)
            {
                innerScraper.Disconnect();
            }
        }
    }
}
