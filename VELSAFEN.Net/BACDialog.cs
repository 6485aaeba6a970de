using System;
using System.IO;
using System.Text;

namespace VELSAFEN.Net
{
    /// <summary>
    /// A FinTS dialog with the bank's server (PIN/TAN over HTTPS): dialog initialisation (HKIDN, HKVVB), orders sent one
    /// per message, two-step orders finished with a TAN (HKTAN), and the dialog end (HKEND).
    /// </summary>
    public class BACDialog
    {
        private readonly IBACTransport transport;
        private string dialogId = "0";
        private int nextMessageNumber = 1;
        private BACDialogStates state = BACDialogStates.blsClosed;
        private bool messageBeenSent;

        public BACDialog(BACContact contact, IBACTransport transport, IBACSecurity security)
        {
            Contact = contact;
            Security = security;
            this.transport = transport ?? new BACHttpTransport(contact);
        }

        public BACContact Contact { get; private set; }

        public IBACSecurity Security { get; private set; }

        public BACTicket Ticket { get; set; }

        public BACDialogTypes DialogType { get; private set; }

        public IntPtr ParentHandle { get; set; }

        public string DialogId
        {
            get { return dialogId; }
        }

        public void SetState(BACDialogStates newState)
        {
            state = newState;
        }

        public void IncreaseNextMessageSeqNo()
        {
            nextMessageNumber++;
        }

        public void SetMessageBeenSent(bool sent)
        {
            messageBeenSent = sent;
        }

        private bool IsTwoStep
        {
            get { return Contact.GetActiveSecurityFunction().Id != "999"; }
        }

        /// <summary>Opens the dialog: identification and initialisation; the bank's parameter and user data go to the contact.</summary>
        public BACMessage BeginDialog(BACDialogTypes dialogType, IBACTransport unused, string customerId)
        {
            DialogType = dialogType;
            dialogId = "0";
            nextMessageNumber = 1;
            BACMessage message = NewMessage();
            BACSegment hkidn = new BACSegment(Tools.HKIDN, 2);
            hkidn[Tools.DE_KTF1, Tools.DE_LAENDERKENNZEICHEN] = Contact.CountryCode;
            hkidn[Tools.DE_KTF1, Tools.DE_BLZ] = Contact.BankCode;
            hkidn[Tools.DE_USERID, 1] = !string.IsNullOrEmpty(customerId) ? customerId : !string.IsNullOrEmpty(Contact.CustomerID) ? Contact.CustomerID : Contact.UserID;
            hkidn[Tools.DE_SYSTEMIDENT, 1] = "0";
            hkidn[Tools.DE_CUSTOMERIDENT, 1] = 1;
            message.AddTransaction(hkidn);
            BACSegment hkvvb = new BACSegment(Tools.HKVVB, 3);
            hkvvb[Tools.DE_BPD_VERSION, 1] = Contact.BankData.Version;
            hkvvb[Tools.DE_UPDVERSION, 1] = 0;
            hkvvb[Tools.DE_PRODUCTCATEGORY, 1] = 0;
            hkvvb[Tools.DE_PRODUCTNAME, 1] = "VELSAFEN";
            hkvvb[Tools.DE_PRODUCTVERSION, 1] = "1.0";
            message.AddTransaction(hkvvb);
            if (IsTwoStep)
                message.SupplyAuthenticationHKTAN(Tools.HKIDN, null, Contact);
            Send(message);
            if (message.Evaluate().Success())
            {
                dialogId = message.DialogId;
                state = BACDialogStates.blsOpen;
                TakeParameterData(message);
            }
            return message;
        }

        private void TakeParameterData(BACMessage message)
        {
            BACSegments bpd = new BACSegments();
            BACSegments upd = new BACSegments();
            foreach (BACTransaction transaction in message.Transactions)
                foreach (BACSegment segment in transaction.ResponseSegments)
                {
                    if (segment.Type == "HIBPA" || (segment.Type.StartsWith("HI") && segment.Type.EndsWith("S") && segment.Type.Length == 6))
                        bpd.Add(segment);
                    else if (segment.Type == Tools.HIUPA || segment.Type == "HIUPD")
                        upd.Add(segment);
                }
            if (bpd.Count > 0)
            {
                Contact.BankData.Clear();
                Contact.BankData.AddRange(bpd);
            }
            if (upd.Count > 0)
            {
                Contact.AccountData.UserData.Clear();
                Contact.AccountData.UserData.AddRange(upd);
                foreach (BACSegment segment in upd)
                {
                    string number = segment[Tools.DE_KTF1, Tools.DE_UNTERKONTO] as string;
                    if (segment.Type == "HIUPD" && number != null && Contact.Accounts.FindAccount(null, null, number, null, null, null) == null)
                        Contact.Accounts.Add(new BACAccount(segment[Tools.DE_KTF1, Tools.DE_BLZ] as string, number)
                        {
                            IBAN = segment["IBAN1", 1] as string,
                            Currency = segment["Kontowaehrung1", 1] as string ?? "EUR",
                            AcctName = segment["NameKontoinhaber1", 1] as string
                        });
                }
            }
        }

        /// <summary>Sends one order; for two-step security an HKTAN (process 4) goes with it and the bank may answer with a challenge.</summary>
        public BACMessage ExecuteSegment(BACSegment segment)
        {
            if (state != BACDialogStates.blsOpen)
                throw new BACException(BACException.Types.TransactionFaliure, "The dialog is not open.");
            BACMessage message = NewMessage();
            message.AddTransaction(segment);
            if (IsTwoStep)
                message.SupplyAuthenticationHKTAN(segment.Type, null, Contact);
            Send(message);
            return message;
        }

        /// <summary>Finishes a two-step order: HKTAN (process 2) with the challenge's order reference, signed with the TAN.</summary>
        public BACMessage FinishTwoStepTransaction(BACMessage message, BACSecureString tan)
        {
            string reference = null;
            foreach (BACTransaction transaction in message.Transactions)
                foreach (BACSegment segment in transaction.ResponseSegments)
                    if (segment.Type == Tools.HITAN && segment[Tools.DE_HITAN3_Reference, 1] != null)
                        reference = segment.GetDEString(Tools.DE_HITAN3_Reference, 1);
            if (reference == null)
                throw new BACException(BACException.Types.TransactionFaliure, "The message holds no TAN challenge.");
            BACMessage finish = NewMessage();
            BACSegment hktan = new BACSegment(Tools.HKTAN, 6);
            hktan[Tools.DE_HITAN3, 1] = 2;
            hktan[Tools.DE_HKTAN3, 1] = reference;
            hktan["WeitereTanFolgt1", 1] = false;
            finish.AddTransaction(hktan);
            string previous = Contact["TAN"];
            Contact["TAN"] = tan.GetPlainString();
            try
            {
                Send(finish);
            }
            finally
            {
                Contact["TAN"] = previous;
            }
            return finish;
        }

        /// <summary>Ends the dialog (HKEND).</summary>
        public BACMessage EndDialog(object unused)
        {
            BACMessage message = NewMessage();
            BACSegment hkend = new BACSegment(Tools.HKEND, 1);
            hkend[Tools.DE_DIALOG_ID, 1] = dialogId;
            message.AddTransaction(hkend);
            Send(message);
            state = BACDialogStates.blsClosed;
            return message;
        }

        private BACMessage NewMessage()
        {
            return new BACMessage(dialogId, nextMessageNumber, Contact.HBCIVersion);
        }

        private void Send(BACMessage message)
        {
            message.AddSignature(this, Contact, Security, BACSignerRole.HBCISpecRoleIssuer);
            if (Ticket != null)
                Ticket.TraceMessage(message, "Sent");
            MemoryStream stream = new MemoryStream();
            message.Save(stream);
            byte[] answer = transport.Send(stream.ToArray());
            // The signature (PIN, TAN) belongs to the request only, not to the answer handed on.
            message.Signatures.Clear();
            message.ReadAnswer(answer);
            messageBeenSent = true;
            IncreaseNextMessageSeqNo();
            if (Ticket != null)
                Ticket.TraceMessage(message, "Response");
        }
    }

    /// <summary>FinTS PIN/TAN transport: each message is posted Base64-encoded to the bank's address.</summary>
    public class BACHttpTransport : IBACTransport
    {
        private readonly BACContact contact;

        public BACHttpTransport(BACContact contact)
        {
            this.contact = contact;
        }

        /// <summary>The bank's address: the option "BankServerAddress" if set, else the contact's.</summary>
        public string Url
        {
            get { return BACConfig.GetOption("BankServerAddress") ?? contact.Url; }
        }

        public byte[] Send(byte[] message)
        {
            BACHttpWebRequest request = new BACHttpWebRequest(new Uri(Url));
            request.Method = "POST";
            request.ContentType = "application/octet-stream";
            request.Body = Encoding.ASCII.GetBytes(Convert.ToBase64String(message));
            BACHttpWebResponse response = request.GetResponse();
            return Convert.FromBase64String(Encoding.ASCII.GetString(response.GetContent()).Trim());
        }
    }
}
