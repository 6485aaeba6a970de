/*
 * Plain attachment record with public fields for position, name and path.
 */
namespace Lannetra.Components.Mail.SimpleMapi
{
	public class MailAttach
	{
		public int position;
		public string name;
		public string path;
	}
}
