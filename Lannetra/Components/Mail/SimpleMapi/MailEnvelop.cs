/*
 * Plain message summary record: id, date, sender, subject, unread flag and an int atts.
 */
using System;

namespace Lannetra.Components.Mail.SimpleMapi
{
	public class MailEnvelop
	{
		public string id;
		public DateTime date;
		public string from;
		public string subject;
		public bool unread;
		public int atts;
	}
}
