/*
 * Adds nothing to ContactInfo; its type selects the customer AddEntry overload.
 */
namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol
{
    public class CustomerInfo : ContactInfo
    {

    }
}
