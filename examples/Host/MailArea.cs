using System;
using Lannetra.Components.Mail;

namespace Host
{
    /// <summary>
    /// Calls IMailFactory as the native product does:
    ///   mail client                                  - default mail client and what the machine has
    ///   mail fallback DIR                            - the product's option: without a client, export mails as .msg to DIR
    ///   mail send TO SUBJECT BODY [FILE;FILE...]      - build the mail and send it through the default connector
    /// </summary>
    public static class MailArea
    {
        public static int Run(string[] args)
        {
            IMailFactory factory = new MailFactory();
            if (args.Length >= 1 && args[0] == "client")
            {
                Console.WriteLine("DefaultMailClient=" + factory.GetDefaultMailClient());
                Console.WriteLine("SimpleMapi=" + factory.IsSimpleMapiAvailable());
                Console.WriteLine("Outlook=" + factory.HasOutlookClient());
                Console.WriteLine("Thunderbird=" + factory.HasTunderbirdClient());
                Console.WriteLine("ConnectionAvailable=" + factory.IsConnectionToMailAvailable());
                return 0;
            }
            if (args.Length == 2 && args[0] == "fallback")
            {
                Lannetra.Components.Mail.Export.MsgExportOptions.UseMsgExportFallback = true;
                Lannetra.Components.Mail.Export.MsgExportOptions.MsgExportFallbackPath = args[1];
                return 0;
            }
            if (args.Length >= 4 && args[0] == "send")
            {
                try
                {
                    var mail = factory.GenerateMailObjectToSend(args[1], null, null, args[2], args[3], args.Length > 4 ? args[4] : null);
                    using (var connector = factory.GetDefaultConnetorAndLogin(null))
                    {
                        Console.WriteLine("Connector=" + connector.GetType().Name);
                        connector.SendMail(mail);
                    }
                    return 0;
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.GetType().Name + ": " + ex.Message);
                    return 1;
                }
            }
            Console.Error.WriteLine("usage: Host.exe mail client | mail fallback DIR | mail send TO SUBJECT BODY [FILE;FILE...]");
            return 2;
        }
    }
}
