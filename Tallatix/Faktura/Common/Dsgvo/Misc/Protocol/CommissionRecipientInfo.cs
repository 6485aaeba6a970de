/*
 * Adds nothing to ContactInfo; its type selects the commission recipient AddEntry overload.
 */
namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol
{
    public class CommissionRecipientInfo : ContactInfo
    {

    }
}
