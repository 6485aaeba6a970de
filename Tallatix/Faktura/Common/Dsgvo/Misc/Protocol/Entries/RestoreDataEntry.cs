/*
 * Fixed-text entry for opening the data restore; it overrides WriteEntry so that it always returns
 * true.
 */
namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries
{
	public class RestoreDataEntry : AbstractEntry
    {
		public override bool WriteEntry { get { return true; } }

		public RestoreDataEntry()
			: base("Datenrücksicherung aufgerufen")
        {
        }
    }
}
