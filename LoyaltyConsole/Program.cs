/*
 * Runs a line-based request loop over standard input and output. Each input line is a
 * Base64-encoded XML request whose root element names a command, and each reply is a
 * Base64-encoded XML Response document written back as one line. Connect, ExecuteSegment,
 * FinishTwoStepTransaction and Disconnect share the static dialog, so Connect has to come before
 * the others and Disconnect clears it; LoyaltyTransaction works through its own target for each
 * request. Handlers catch their own errors and report them in an ErrorMessage node, so the loop
 * keeps going. The loop ends on an empty or missing line, and ends with exit code 1 when a request
 * cannot be decoded or names an unknown command.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using VELSAFEN.Net;
using VELSAFEN.Recaptcha;
using VELSAFEN.Web.Scraper;

namespace LoyaltyConsole
{
    internal class Program
    {
        /// <summary>
        /// Set by Connect and used by every later dialog request in this process until Disconnect
        /// sets it back to null.
        /// </summary>
        static BACDialog dialog;

        /// <summary>
        /// Returns null, so no log is collected, unless the request has a non-empty Ticket node.
        /// The value "2" also turns on extended tracing; any other non-empty value, such as "1",
        /// gives a ticket without it.
        /// </summary>
        static BACTicket CreateTicket(XmlDocument inputDoc)
        {
            BACTicket ticket = null;

            string sTicket = Tools.GetNodeString(inputDoc.DocumentElement, "Ticket");
            if (!String.IsNullOrEmpty(sTicket))
            {
                ticket = new BACTicket();
                if (sTicket == "2") 
                {
                    ticket.IsExtendedTraceOn = true;
                }
            }
            return ticket;
        }

        /// <summary>
        /// The ticket is cleared after its log is copied, so the next response carries only entries
        /// written since then. A null ticket adds nothing to the response.
        /// </summary>
        static void AddTicketData(XmlDocument outputDoc, BACTicket ticket)
        {
            if (ticket != null)
            {
                var data = Encoding.UTF8.GetBytes(ticket.LogText);
                Tools.SetNodeString(outputDoc.DocumentElement, "Ticket", Convert.ToBase64String(data));
                ticket.Clear();
            }
        }
        
        /// <summary>
        /// Only the message text is returned, as UTF-8 Base64 so any characters survive inside the
        /// XML node; the full exception goes only to the global trace.
        /// </summary>
        static void AddException(XmlDocument outputDoc, Exception error)
        {
            var data = Encoding.UTF8.GetBytes(error.Message);
            Tools.SetNodeString(outputDoc.DocumentElement, "ErrorMessage", Convert.ToBase64String(data));
        }

        static void Connect(XmlDocument inputDoc, XmlDocument outputDoc)
        {               
            try {
                if (BACBanking.Ticket != null) BACBanking.Ticket.Trace(BACMonitorTraceLevel.Entry, "IDIALOG.Connect");

                var contact = new BACContact();
                // The Contact node holds Base64 bytes, while the Pin below arrives as plain text
                // in the request.
                contact.Load(Convert.FromBase64String(Tools.GetNodeString(inputDoc.DocumentElement, "Contact")));

                var sPin = new BACSecureString(Tools.GetNodeString(inputDoc.DocumentElement, "Pin"));

                var security = contact.Authenticate(sPin);

                // Replaces any dialog left from an earlier Connect without ending it.
                dialog = new BACDialog(contact, null, security);
   
                // The ticket is attached before BeginDialog, so the opening exchange runs with
                // this request's ticket in place.
                dialog.Ticket = CreateTicket(inputDoc);

                var segment = dialog.BeginDialog(BACDialogTypes.Messages, null, null);
                var stream = new MemoryStream();
                segment.Save(stream);
                Tools.SetNodeString(outputDoc.DocumentElement, "Message", Convert.ToBase64String(stream.ToArray()));
                
                AddTicketData(outputDoc, dialog.Ticket);
               
            }
            catch (Exception error)
            {
                if (BACBanking.Ticket != null) BACBanking.Ticket.Trace(BACMonitorTraceLevel.Error, "Console error.", error);
                // If Connect fails before the new dialog is assigned, dialog still points at the
                // previous session, and that session's ticket log is what gets returned here.
                if (dialog != null) AddTicketData(outputDoc, dialog.Ticket);
                AddException(outputDoc, error);
            }
        }

        /// <summary>
        /// Needs an open dialog from Connect; without one, the dialog.ExecuteSegment call throws
        /// and the failure comes back as ErrorMessage.
        /// </summary>
        static void ExecuteSegment(XmlDocument inputDoc, XmlDocument outputDoc)
        {
            try {
                if (BACBanking.Ticket != null) BACBanking.Ticket.Trace(BACMonitorTraceLevel.Entry, "IDIALOG.ExecuteSegment");
                
                var segment = new BACSegment();
                segment.Load(Convert.FromBase64String(Tools.GetNodeString(inputDoc.DocumentElement, "Segment")));

                var response = dialog.ExecuteSegment(segment);

                var stream = new MemoryStream();
                response.Save(stream);
                Tools.SetNodeString(outputDoc.DocumentElement, "Message", Convert.ToBase64String(stream.ToArray()));

                AddTicketData(outputDoc, dialog.Ticket);
            }
            catch (Exception error)
            {
                if (BACBanking.Ticket != null) BACBanking.Ticket.Trace(BACMonitorTraceLevel.Error, "Console error.", error);
                if (dialog != null) AddTicketData(outputDoc, dialog.Ticket);
                AddException(outputDoc, error);
            }
        }

        /// <summary>
        /// Takes a saved message and a TAN, hands both to the open dialog and returns the resulting
        /// message in the Message node.
        /// </summary>
        static void FinishTwoStepTransaction(XmlDocument inputDoc, XmlDocument outputDoc)
        {
            try
            {
                if (BACBanking.Ticket != null) BACBanking.Ticket.Trace(BACMonitorTraceLevel.Entry, "IDIALOG.ExecuteSegment");

                var segment = new BACMessage();
                segment.Load(Convert.FromBase64String(Tools.GetNodeString(inputDoc.DocumentElement, "Message")));

                var sTan = new BACSecureString(Tools.GetNodeString(inputDoc.DocumentElement, "Tan"));

                segment = dialog.FinishTwoStepTransaction(segment, sTan);

                var stream = new MemoryStream();
                segment.Save(stream);
                Tools.SetNodeString(outputDoc.DocumentElement, "Message", Convert.ToBase64String(stream.ToArray()));

                AddTicketData(outputDoc, dialog.Ticket);
            }
            catch (Exception error)
            {
                if (BACBanking.Ticket != null) BACBanking.Ticket.Trace(BACMonitorTraceLevel.Error, "Console error.", error);
                if (dialog != null) AddTicketData(outputDoc, dialog.Ticket);
                AddException(outputDoc, error);
            }
        }

        /// <summary>
        /// With no open dialog this does nothing and the reply is an empty Response.
        /// </summary>
        static void Disconnect(XmlDocument inputDoc, XmlDocument outputDoc)
        {
            try
            {
                
                if (dialog != null) {
                    dialog.EndDialog(null);

                    
                    // Read after EndDialog so entries written while ending are included. dialog is
                    // cleared only after this succeeds, so if EndDialog throws, the catch still
                    // reports the same dialog's ticket.
                    AddTicketData(outputDoc, dialog.Ticket);

                    dialog = null;
                }
            }
            catch (Exception error)
            {
                if (BACBanking.Ticket != null) BACBanking.Ticket.Trace(BACMonitorTraceLevel.Error, "Console error.", error);
                if (dialog != null) AddTicketData(outputDoc, dialog.Ticket);
                AddException(outputDoc, error);
            }
        }

        /// <summary>
        /// Reads the request as nested elements: the root's first child names the target, its first
        /// child names the transaction, and that element's first child holds the parameters. For
        /// example, LoyaltyTransaction &gt; Shop &gt; Balance &gt; Args &gt; User with text "a"
        /// gives target "Shop", transaction "Balance" and parameters {User: "a"}.
        /// </summary>
        static void LoyaltyTransaction(XmlDocument inputDoc, XmlDocument outputDoc)
        {
            Target target = null;
            try
            {
                Transaction transaction = new Transaction();
                System.Collections.Hashtable parameters = new System.Collections.Hashtable();
                transaction.Name = inputDoc.DocumentElement.FirstChild.FirstChild.Name;
                // Every child of the parameter element must be an element to pass the cast in this
                // foreach.
                foreach (XmlElement node in inputDoc.DocumentElement.FirstChild.FirstChild.FirstChild.ChildNodes)
                {
                    // Hashtable.Add throws on a repeated parameter name, which ends the request
                    // with an ErrorMessage.
                    parameters.Add(node.Name, node.InnerText);
                }

                target = LoyaltyPrograms.GetTarget(inputDoc.DocumentElement.FirstChild.Name);
                // Thrown while target is still null, so the catch adds no ticket data, only the
                // error.
                if (target == null) throw new Exception("LoyaltyTarget " + inputDoc.DocumentElement.FirstChild.Name + " not found");

                target.Ticket = CreateTicket(inputDoc);
                var result = target.Execute(transaction, parameters);
                // The result string is returned as UTF-8 Base64 in the Response node.
                var data = Encoding.UTF8.GetBytes(result);
                Tools.SetNodeString(outputDoc.DocumentElement, "Response", Convert.ToBase64String(data));
                AddTicketData(outputDoc, target.Ticket);
            }
            catch (Exception error)
            {
                if (BACBanking.Ticket != null) BACBanking.Ticket.Trace(BACMonitorTraceLevel.Error, "Console error.", error);
                if (target != null) AddTicketData(outputDoc, target.Ticket);
                AddException(outputDoc, error);
            }
        }

        static void Main(string[] args)
        {
            string ticket;
            try {
                if (BACBanking.Ticket != null) BACBanking.Ticket.Trace(BACMonitorTraceLevel.Entry, "Console started.");

                System.IO.Stream streamIn = Console.OpenStandardInput();
                StreamWriter streamOut = new StreamWriter(Console.OpenStandardOutput(), Encoding.Default);
                StreamWriter streamError = new StreamWriter(Console.OpenStandardError(), Encoding.Default);

                // One reader for the whole session: its buffer may already hold the following requests.
                var reader = new StreamReader(streamIn, Encoding.Default);
                while (true)
                {
                    if (BACBanking.Ticket != null) BACBanking.Ticket.Trace(BACMonitorTraceLevel.Entry, "Waiting for input.");

                    // ReadLine returns null at end of input; both that and a blank line stop the
                    // loop.
                    var sw = reader.ReadLine();
                    if (String.IsNullOrEmpty(sw))
                    {
                         if (BACBanking.Ticket != null) BACBanking.Ticket.Trace(BACMonitorTraceLevel.Entry, "Exit loop.");
                         break;
                    }
                   
                    var request = new XmlDocument();
                    // With no resolver, loading the request does not fetch external DTDs or
                    // entities.
                    request.XmlResolver = null;
                    var aswRequest = new MemoryStream(Convert.FromBase64String(sw));
                    request.Load(aswRequest);

                    var response = new XmlDocument();
                    // Every reply starts as an empty Response element, and the handlers add their
                    // child nodes to it.
                    response.LoadXml("<Response/>");
                 
                    if (request.DocumentElement.Name == "Connect")
                    {
                        Connect(request, response);
                    }
                    else if (request.DocumentElement.Name == "ExecuteSegment")
                    {
                        ExecuteSegment(request, response);
                    }
                    else if (request.DocumentElement.Name == "FinishTwoStepTransaction")
                    {
                        FinishTwoStepTransaction(request, response);
                    }
                    else if (request.DocumentElement.Name == "Disconnect")
                    {
                        Disconnect(request, response);
                    }
                    else if (request.DocumentElement.Name == "LoyaltyTransaction")
                    {
                        LoyaltyTransaction(request, response);
                    }
                    else
                    {
                        // Not caught inside the loop: it reaches the outer catch, so no reply line
                        // is written for this request, the session ends and the exit code becomes
                        // 1. Invalid Base64 or XML in a request ends the session in the same way.
                        throw new Exception("Unknown console command " + request.DocumentElement.Name);
                    }
                    var stream = new MemoryStream();
                    response.Save(stream);
                    ticket = Convert.ToBase64String(stream.ToArray());
                    if (BACBanking.Ticket != null) BACBanking.Ticket.Trace(BACMonitorTraceLevel.Entry, "Writing response." + ticket);

                    streamOut.WriteLine(ticket);
                    // Flushed after every line so the reading process gets this reply before it
                    // sends the next request.
                    streamOut.Flush();

                    if (BACBanking.Ticket != null) BACBanking.Ticket.Trace(BACMonitorTraceLevel.Entry, "Loop.");
                }
             }
            catch (Exception error)
            {
                if (BACBanking.Ticket != null) BACBanking.Ticket.Trace(BACMonitorTraceLevel.Error, "Console error.", error);
                // Signals abnormal termination to the parent process; a normal exit through an
                // empty line leaves the default code.
                Environment.ExitCode = 1;
            }
            finally
            {
                if (BACBanking.Ticket != null) BACBanking.Ticket.Trace(BACMonitorTraceLevel.Entry, "Console stopped.");
            }
        }
    }
}
