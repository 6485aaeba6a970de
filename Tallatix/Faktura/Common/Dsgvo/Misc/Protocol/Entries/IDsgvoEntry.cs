/*
 * Contract for a protocol entry: its text plus a WriteEntry flag.
 */
namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries
{
    public interface IDsgvoEntry
    {
        string Text { get; }
		bool WriteEntry { get; }
    }
}
