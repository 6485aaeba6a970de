namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries
{
}
