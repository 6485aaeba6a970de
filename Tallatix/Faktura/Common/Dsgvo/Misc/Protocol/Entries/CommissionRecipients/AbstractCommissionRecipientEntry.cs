/*
 * Abstract base for protocol entries about commission recipients; it adds nothing to the contact
 * entry except requiring a CommissionRecipientInfo when constructed.
 */
using Lannetra.Components.AVVApprovement;
using Lannetra.Components.Protocol.Execution.Entries;
using Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries.Newsletter;

namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries.CommissionRecipients
{
	public abstract class AbstractCommissionRecipientEntry : AbstractContactEntry
	{
		/// <summary>
		/// Passes both arguments to the base constructor unchanged, so subclasses can only supply
		/// commission recipient info, not other contact info.
		/// </summary>
		protected AbstractCommissionRecipientEntry(CommissionRecipientInfo commissionRecipientInfo, string textTemplate) : base(commissionRecipientInfo, textTemplate)
		{
		}
	}
}
