using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace VELSAFEN.Net
{
    /// <summary>
    /// A FinTS message: header (dialog id, message number), signatures, and transactions (an order segment with the
    /// bank's acknowledgement and response segments), plus the message acknowledgement. The text form is the FinTS
    /// message (HNHBK ... HNHBS); response segments refer to their order segment by number.
    /// </summary>
    public class BACMessage
    {
        private readonly BACTransactions transactions = new BACTransactions();
        private readonly List<BACSignature> signatures = new List<BACSignature>();

        public BACMessage()
        {
        }

        public BACMessage(string dialogId, int messageNumber, int hbciVersion)
        {
            DialogId = dialogId;
            MessageNumber = messageNumber;
            HbciVersion = hbciVersion;
        }

        public string DialogId { get; set; }

        public int MessageNumber { get; set; }

        public int HbciVersion { get; set; }

        /// <summary>The message acknowledgement (HIRMG).</summary>
        public BACSegment Acknowledgement { get; set; }

        public BACTransactions Transactions
        {
            get { return transactions; }
        }

        public List<BACSignature> Signatures
        {
            get { return signatures; }
        }

        public BACTransaction AddTransaction(BACSegment orderSegment)
        {
            BACTransaction transaction = new BACTransaction(this, orderSegment);
            transactions.Add(transaction);
            return transaction;
        }

        /// <summary>Signs the message: a signature head (security function, role) and the PIN, and the TAN if the contact holds one.</summary>
        public BACSignature AddSignature(BACDialog dialog, BACContact contact, IBACSecurity security, BACSignerRole role)
        {
            BACSecurityFunction function = contact.GetActiveSecurityFunction();
            string reference = (signatures.Count + 1).ToString(CultureInfo.InvariantCulture);
            BACSegment head = new BACSegment("HNSHK", 4);
            head["Sicherheitsprofil1", "Verfahren"] = "PIN";
            head["Sicherheitsprofil1", "Version"] = function.TwoStepProcedure == null ? 1 : 2;
            head["Sicherheitsfunktion1", 1] = function.Id;
            head["Sicherheitskontrollreferenz1", 1] = reference;
            head["Bereich1", 1] = 1;
            head["Rolle1", 1] = (int)role;
            BACSegment value = new BACSegment("HNSHA", 2);
            value["Sicherheitskontrollreferenz1", 1] = reference;
            IBACSecurityPinTAN pinTan = security as IBACSecurityPinTAN;
            if (pinTan != null && pinTan.Pin != null)
                value[Tools.DE_HNSHA5, "PIN"] = pinTan.Pin.GetPlainString();
            BACSecureString tan = contact.GetTan();
            if (tan != null)
                value[Tools.DE_HNSHA5, Tools.DE_VALUE1] = tan.GetPlainString();
            BACSignature signature = new BACSignature { SignatureHeadSegment = head, SignatureValueSegment = value };
            signatures.Add(signature);
            return signature;
        }

        /// <summary>Adds the HKTAN (process 4) that asks for the two-step authentication of <paramref name="segmentType"/>.</summary>
        public BACTransaction SupplyAuthenticationHKTAN(string segmentType, BACAccount account, BACContact contact)
        {
            BACSegment hktan = new BACSegment(Tools.HKTAN, 6);
            hktan[Tools.DE_HITAN3, 1] = 4;
            hktan["Segmentkennung1", 1] = segmentType;
            BACSecurityFunction function = contact == null ? null : contact.GetActiveSecurityFunction();
            if (function != null && function.TanMedium != null)
                hktan["TanMedium1", 1] = function.TanMedium.TANMediumBezeichnung;
            return AddTransaction(hktan);
        }

        public BACEvaluateResult Evaluate()
        {
            BACEvaluateResult result = new BACEvaluateResult();
            result.Read(Acknowledgement);
            foreach (BACTransaction transaction in transactions)
                result.Read(transaction.Acknowledgement);
            return result;
        }

        public BACEvaluateResult Evaluate(BACContact contact, BACResultState state)
        {
            return Evaluate();
        }

        /// <summary>The highest response code of the message, 0 if there is none.</summary>
        public int GetBankingErrorCode()
        {
            return Evaluate().GetStatusCode();
        }

        /// <summary>Numbers the segments in their order in the text form; answers and acknowledgements refer to their order.</summary>
        public void RenumberSegments()
        {
            int number = 1;
            foreach (BACSegment segment in OrderedSegments())
                segment.Number = number++;
            foreach (BACTransaction transaction in transactions)
            {
                int reference = transaction.OrderSegment == null ? 0 : transaction.OrderSegment.Number;
                if (transaction.Acknowledgement != null)
                    transaction.Acknowledgement.Reference = reference;
                foreach (BACSegment segment in transaction.ResponseSegments)
                    segment.Reference = reference;
            }
        }

        private List<BACSegment> OrderedSegments()
        {
            List<BACSegment> list = new List<BACSegment>();
            if (DialogId != null)
            {
                BACSegment head = new BACSegment("HNHBK", 3);
                head["Nachrichtengroesse1", 1] = "000000000000";
                head["HBCIVersion1", 1] = HbciVersion;
                head["DialogID1", 1] = DialogId;
                head["Nachrichtennummer1", 1] = MessageNumber;
                list.Add(head);
            }
            if (Acknowledgement != null)
                list.Add(Acknowledgement);
            foreach (BACSignature signature in signatures)
                list.Add(signature.SignatureHeadSegment);
            foreach (BACTransaction transaction in transactions)
            {
                if (transaction.OrderSegment != null)
                    list.Add(transaction.OrderSegment);
                if (transaction.Acknowledgement != null)
                    list.Add(transaction.Acknowledgement);
                list.AddRange(transaction.ResponseSegments);
                if (transaction.StatusSegment != null)
                    list.Add(transaction.StatusSegment);
            }
            for (int i = signatures.Count - 1; i >= 0; i--)
                list.Add(signatures[i].SignatureValueSegment);
            if (DialogId != null)
            {
                BACSegment end = new BACSegment("HNHBS", 1);
                end["Nachrichtennummer1", 1] = MessageNumber;
                list.Add(end);
            }
            return list;
        }

        /// <summary>Writes the message's FinTS text, the size in the header filled in.</summary>
        public void Save(Stream stream)
        {
            RenumberSegments();
            List<BACSegment> list = OrderedSegments();
            int number = 1;
            foreach (BACSegment segment in list)
                segment.Number = number++;
            string text = string.Concat(list.ConvertAll(s => s.ToString()));
            if (DialogId != null)
            {
                list[0]["Nachrichtengroesse1", 1] = text.Length.ToString("D12", CultureInfo.InvariantCulture);
                text = string.Concat(list.ConvertAll(s => s.ToString()));
            }
            byte[] data = BACSegment.WireEncoding.GetBytes(text);
            stream.Write(data, 0, data.Length);
        }

        /// <summary>Reads a message from its FinTS text: order segments start transactions, answers join the order they refer to.</summary>
        public void Load(byte[] data)
        {
            BACSegments segments = new BACSegments();
            segments.Load(data);
            transactions.Clear();
            signatures.Clear();
            Acknowledgement = null;
            BACTransaction last = null;
            foreach (BACSegment segment in segments)
            {
                switch (segment.Type)
                {
                    case "HNHBK":
                        HbciVersion = Convert.ToInt32(segment["HBCIVersion1", 1]);
                        DialogId = Convert.ToString(segment["DialogID1", 1]);
                        MessageNumber = Convert.ToInt32(segment["Nachrichtennummer1", 1]);
                        continue;
                    case "HNHBS":
                        continue;
                    case "HNSHK":
                        signatures.Add(new BACSignature { SignatureHeadSegment = segment });
                        continue;
                    case "HNSHA":
                        BACSignature open = signatures.Find(s => s.SignatureValueSegment == null);
                        if (open != null)
                            open.SignatureValueSegment = segment;
                        continue;
                }
                BACTransaction owner = segment.Reference > 0
                    ? transactions.Find(t => t.OrderSegment != null && t.OrderSegment.Number == segment.Reference) : null;
                if (segment.Type.StartsWith("HIRM", StringComparison.Ordinal))
                {
                    if (owner != null)
                        owner.Acknowledgement = segment;
                    else
                        Acknowledgement = segment;
                }
                else if (owner != null)
                    owner.ResponseSegments.Add(segment);
                else if (segment.Type.StartsWith("HI", StringComparison.Ordinal) && last != null)
                    last.ResponseSegments.Add(segment);
                else
                    last = AddTransaction(segment);
            }
        }

        /// <summary>
        /// Adds the bank's answer to this (sent) message: the header's dialog id, the message acknowledgement, and each
        /// answer segment to the order it refers to (segments without a reference, such as the bank and user parameter data,
        /// to the dialog initialisation or the last order).
        /// </summary>
        internal void ReadAnswer(byte[] data)
        {
            BACSegments segments = new BACSegments();
            segments.Load(data);
            BACTransaction init = transactions.Find(t => t.OrderSegment != null && t.OrderSegment.Type == Tools.HKVVB);
            foreach (BACSegment segment in segments)
            {
                if (segment.Type == "HNHBK")
                {
                    DialogId = Convert.ToString(segment["DialogID1", 1]);
                    continue;
                }
                if (segment.Type == "HNHBS" || segment.Type == "HNSHK" || segment.Type == "HNSHA")
                    continue;
                BACTransaction owner = transactions.Find(t => t.OrderSegment != null && t.OrderSegment.Number == segment.Reference);
                if (segment.Type == Tools.HIRMG)
                    Acknowledgement = segment;
                else if (segment.Type == Tools.HIRMS && owner != null)
                    owner.Acknowledgement = segment;
                else if (owner != null || (owner = init ?? (transactions.Count > 0 ? transactions[transactions.Count - 1] : null)) != null)
                    owner.ResponseSegments.Add(segment);
            }
        }

        public override string ToString()
        {
            MemoryStream stream = new MemoryStream();
            Save(stream);
            return BACSegment.WireEncoding.GetString(stream.ToArray());
        }
    }

    public class BACTransactions : List<BACTransaction>
    {
    }

    /// <summary>An order segment of a message with the bank's answer to it.</summary>
    public class BACTransaction
    {
        private readonly BACSegments responseSegments = new BACSegments();

        public BACTransaction(BACMessage message, BACSegment orderSegment)
        {
            Message = message;
            OrderSegment = orderSegment;
        }

        public BACMessage Message { get; private set; }

        public BACSegment OrderSegment { get; set; }

        /// <summary>The segment acknowledgement (HIRMS) of the order.</summary>
        public BACSegment Acknowledgement { get; set; }

        public BACSegment StatusSegment { get; set; }

        public BACSegments ResponseSegments
        {
            get { return responseSegments; }
        }
    }

    /// <summary>A signature of a message: head (HNSHK) and value (HNSHA: PIN and TAN).</summary>
    public class BACSignature
    {
        public BACSegment SignatureHeadSegment { get; set; }

        public BACSegment SignatureValueSegment { get; set; }
    }

    /// <summary>The response codes of a message's acknowledgements.</summary>
    public class BACEvaluateResult
    {
        private readonly List<KeyValuePair<int, string>> codes = new List<KeyValuePair<int, string>>();

        internal bool TanExpected { get; set; }

        /// <summary>The (code, text) pairs; the code is the first element of each group of an acknowledgement.</summary>
        public List<KeyValuePair<int, string>> Codes
        {
            get { return codes; }
        }

        internal void Read(BACSegment acknowledgement)
        {
            if (acknowledgement == null)
                return;
            foreach (object[] values in acknowledgement.GetGroups())
            {
                int code;
                string first = values.Length > 0 && values[0] != null ? BACSegment.FormatValue(values[0]) : "";
                if (first.Length > 0 && int.TryParse(first, NumberStyles.None, CultureInfo.InvariantCulture, out code))
                {
                    // code:text as the scrapers build it, or code:reference:text as FinTS has it.
                    object text = values.Length > 2 && values[2] != null ? values[2] : values.Length > 1 ? values[1] : null;
                    codes.Add(new KeyValuePair<int, string>(code, text == null ? "" : BACSegment.FormatValue(text)));
                    if (code == 30)
                        TanExpected = true;
                }
            }
        }

        public int GetStatusCode()
        {
            int max = 0;
            foreach (KeyValuePair<int, string> code in codes)
                max = Math.Max(max, code.Key);
            return max;
        }

        /// <summary>The status that a response code stands for: success below 3000, warning below 9000, else error.</summary>
        public static BACMessageStatus GetMessageStatus(int code)
        {
            return code < 3000 ? BACMessageStatus.Success : code < 9000 ? BACMessageStatus.Warning : BACMessageStatus.Error;
        }

        public bool Success()
        {
            return GetStatusCode() < 9000;
        }

        public bool IsTanExpected()
        {
            return TanExpected;
        }
    }

    public enum BACSignerRole
    {
        HBCISpecRoleIssuer = 1,
        HBCISpecRoleCosigner = 3,
        HBCISpecRoleWitness = 4
    }

    public enum BACResultState
    {
        Allowed,
        Denied
    }
}
