using System;
using System.Runtime.CompilerServices;
using VELSAFEN.Net;

namespace VELSAFEN.Web.Scraper
{
    /// <summary>
    /// The order types a scraper may serve. Each bank's scraper overrides those its site offers; an order type that it
    /// does not override is answered with "not supported".
    /// </summary>
    public partial class BACWebScraper
    {
        /// <summary>The status of a log-in that the bank refuses until the PIN is changed (or terms confirmed) in its web banking.</summary>
        public const string SYS_ERROR_PIN_MUST_BE_CHANGED = "9931";

        /// <summary>The transport item of the dialog.</summary>
        protected BACTransportItem m_aTransport;

        /// <summary>The balance segments (HISAL) of the accounts, which ExecuteHKSAL answers from.</summary>
        protected BACSegments balanceSegments
        {
            get { return bpdSegments; }
        }

        private static void NotSupported(BACTransaction transaction)
        {
            throw new BankProtocol.BankStatusException("9999", Tools.HIRMS3050_ORDERSEGMENT, "<" + transaction.OrderSegment.Type + ">");
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public virtual BACMessage FinishTwoStepTransactionImpl(BACMessage message, BACSecureString tan)
        {
            throw new BankProtocol.BankStatusException("9999", Tools.HIRMS3050_ORDERSEGMENT, "<" + Tools.HKTAN + ">");
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected virtual void ExecuteHKKAZ(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction, bool allAccounts, DateTime startDate, DateTime endDate)
        {
            NotSupported(transaction);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected virtual void ExecuteDKKKU(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction, DateTime startDate, DateTime endDate)
        {
            NotSupported(transaction);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected virtual void ExecuteHKWPD(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction) { NotSupported(transaction); }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected virtual void ExecuteHKUEB(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction) { NotSupported(transaction); }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected virtual void ExecuteHKTUE(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction) { NotSupported(transaction); }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected virtual void ExecuteHKDAB(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction) { NotSupported(transaction); }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected virtual void ExecuteHKDAE(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction) { NotSupported(transaction); }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected virtual void ExecuteHKDAN(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction) { NotSupported(transaction); }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected virtual void ExecuteHKDAL(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction) { NotSupported(transaction); }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected virtual void ExecuteHKKDM(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction) { NotSupported(transaction); }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected virtual void ExecuteHKAUB(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction) { NotSupported(transaction); }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected virtual void ExecuteHKKAU(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction) { NotSupported(transaction); }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected virtual void ExecuteHKEKA(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction) { NotSupported(transaction); }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected virtual void ExecuteHKQTG(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction) { NotSupported(transaction); }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected virtual void ExecuteDKKKS(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction) { NotSupported(transaction); }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected virtual void ExecuteDKBUM(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction) { NotSupported(transaction); }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected virtual void ExecuteDKBKU(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction) { NotSupported(transaction); }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected virtual void ExecuteDKBKD(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction) { NotSupported(transaction); }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected virtual void ExecuteHKCDB(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction) { NotSupported(transaction); }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected virtual void ExecuteHKCCS(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction, BACSepaMessage message) { NotSupported(transaction); }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected virtual void ExecuteHKCSE(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction, BACSepaMessage message) { NotSupported(transaction); }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected virtual void ExecuteHKCDE(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction, BACSepaMessage message) { NotSupported(transaction); }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected virtual void ExecuteHKCDN(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction, BACSepaMessage message) { NotSupported(transaction); }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected virtual void ExecuteHKCDL(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction, BACSepaMessage message) { NotSupported(transaction); }
    }
}
