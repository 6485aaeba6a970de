using System;
using System.Text;

namespace VELSAFEN.Net
{
    public enum BACDialogResults
    {
        Ok,
        Cancel,
        Retry,
        Cancelled = Cancel,
        DialogCancel = Cancel,
        _dialogOk = Ok
    }

    /// <summary>
    /// Asks the user for data a dialog needs (the TAN of a two-step order). This base has no window: it answers
    /// <see cref="BACDialogResults.Ok"/> when the contact already holds a TAN (field "TAN") and
    /// <see cref="BACDialogResults.Retry"/> (no TAN to be had) otherwise. Programs with a user interface install their own.
    /// </summary>
    public class BACDialogDataProvider
    {
        public delegate void Action();

        public virtual BACDialogResults QueryTAN(IntPtr parentHandle, BACContact contact, BACChallengeResponseData data,
                                                 BACTwoStepProcedure procedure, BACSegment orderSegment)
        {
            return contact != null && contact.GetTan() != null ? BACDialogResults.Ok : BACDialogResults.Retry;
        }

        /// <summary>
        /// Asks for the values of security fields (PIN, TAN...). This base has no window: each field takes the contact's
        /// field of its name; <see cref="BACDialogResults.Cancel"/> if one of them is missing. A TAN field is asked through
        /// <see cref="QueryTAN"/> first (its label as the challenge), which a program's provider answers.
        /// </summary>
        public virtual BACDialogResults QuerySecurityQuestion(IntPtr parentHandle, BACContact contact, System.Collections.Generic.IEnumerable<BACSecurityField> fields)
        {
            foreach (BACSecurityField field in fields)
            {
                if (field.Name == "TAN")
                    QueryTAN(parentHandle, contact, new BACChallengeResponseData { Challenge = field.Label }, null, null);
                string answer = contact == null ? null : contact[field.Name];
                if (string.IsNullOrEmpty(answer))
                    return BACDialogResults.Cancel;
                field.Value = answer;
            }
            return BACDialogResults.Ok;
        }

        /// <summary>Runs <paramref name="action"/> where the user interface runs; without one, right here.</summary>
        public virtual void RunInMainThread(Action action, object state = null)
        {
            action();
        }
    }

    /// <summary>A field the user is asked for by <see cref="BACDialogDataProvider.QuerySecurityQuestion"/>.</summary>
    public class BACSecurityField
    {
        public BACSecurityField(string id, string name, string label, int minLength, int maxLength)
        {
            ID = id;
            Name = name;
            Label = label;
            MinLength = minLength;
            MaxLength = maxLength;
        }

        public string ID { get; private set; }
        public string Name { get; private set; }
        public string Label { get; private set; }
        public int MinLength { get; private set; }
        public int MaxLength { get; private set; }
        public BACSecureString Value { get; set; }
    }

    /// <summary>The challenge of a two-step order (from the bank's HITAN) for the TAN input.</summary>
    public class BACChallengeResponseData
    {
        public BACChallengeResponseData()
        {
        }

        public BACChallengeResponseData(BACSegment hitan, BACSecurityFunction securityFunction)
        {
            Challenge = hitan.GetDEString(Tools.DE_HITAN3_Message, 1);
            OrderReference = hitan.GetDEString(Tools.DE_HITAN3_Reference, 1);
            ChallengeData = hitan[Tools.DE_HITAN3_Challenge, 1] as byte[];
            TanMedium = hitan.GetDEString(Tools.DE_HITAN3_TANMediumName, 1);
            SegmentVersion = hitan.Version;
            SecurityFunction = securityFunction;
        }

        public string Challenge { get; set; }
        public DateTime ChallengeTimestamp { get; set; }
        public bool IsTanInputRequired { get; set; } = true;
        /// <summary>Data shown beside the challenge (e.g. an image).</summary>
        public object AdditionalData { get; set; }
        public string DialogHeader { get; set; }
        public string DialogTitle { get; set; }
        public string TanDescription { get; set; }
        public string TANListNumber { get; set; }
        public byte[] OrderHash { get; set; }
        public UI.BACOpticalTanParameterData OpticalTanParameterData { get; set; }
        public string OrderReference { get; set; }
        public byte[] ChallengeData { get; set; }
        public string TanMedium { get; set; }
        public int SegmentVersion { get; set; }
        public BACSecurityFunction SecurityFunction { get; set; }
        public BACPhotoTan PhotoTan { get; set; }
    }

    /// <summary>A photoTAN challenge: an image and its MIME type.</summary>
    public class BACPhotoTan
    {
        public string MimeType { get; set; }
        public byte[] PhotoData { get; set; }

        /// <summary>The challenge bytes as FinTS carries them: length and MIME type, length and image (lengths as 2 bytes, big-endian).</summary>
        public byte[] GetChallengeBytes()
        {
            byte[] mime = Encoding.ASCII.GetBytes(MimeType ?? "");
            byte[] photo = PhotoData ?? new byte[0];
            byte[] data = new byte[4 + mime.Length + photo.Length];
            data[0] = (byte)(mime.Length >> 8);
            data[1] = (byte)mime.Length;
            Array.Copy(mime, 0, data, 2, mime.Length);
            data[2 + mime.Length] = (byte)(photo.Length >> 8);
            data[3 + mime.Length] = (byte)photo.Length;
            Array.Copy(photo, 0, data, 4 + mime.Length, photo.Length);
            return data;
        }
    }
}
