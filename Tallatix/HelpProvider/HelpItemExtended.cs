/*
 * Pairs a lookup identifier with a HelpItem; HelpProviderParameters deserializes a list of these
 * and builds its identifier-to-item map from them.
 */
namespace Tallatix.HelpProvider
{
	public class HelpItemExtended
	{
		string _identifier;
		HelpItem _helpItem;

		public HelpItemExtended()
		{
			_helpItem = new HelpItem();
		}

		public string Identifier
		{
			get { return _identifier; }
			set { _identifier = value; }
		}

		public HelpItem HelpItem
		{
			get { return _helpItem; }
			set { _helpItem = value; }
		}
	}
}
