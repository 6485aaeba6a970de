using System;
using System.Globalization;

namespace Galralia.Internal
{
    /// <summary>
    /// One entry of the folder's change log on the server: a committed version of a file (or its removal), or a
    /// control entry (an event). The client writes the entry text (GenerateEntry), the server adds the version's id
    /// and the commit time; paths are kept encrypted with the folder's key.
    /// </summary>
    class RemFile
    {
        public const string ControlPrefix = "E";
        public const string FilePrefix = "F";

        public long Id;
        public DateTime commitDate;
        public Guid PathId;
        public string SubPath;
        public Guid EncFileKey;
        public uint ECrc;
        public uint RCrc;
        public long Bytes;
        public bool Exists;
        public DateTime FileDate;
        public string Control;

        public DateTime Date
        {
            get { return commitDate; }
        }

        /// <summary>
        /// The entry text of the file version the head is about to commit (exists) or remove.
        /// </summary>
        public static string GenerateEntry(ChangedHead ch, uint ecrc, uint rcrc, bool exists)
        {
            return string.Join("\t", FilePrefix, ch.PathId.ToString("N"),
                ch.FInfo.Crypto.EncryptStringBase64(ch.SubPath), ch.EncFileKey.ToString("N"),
                ecrc.ToString(CultureInfo.InvariantCulture), rcrc.ToString(CultureInfo.InvariantCulture),
                (exists ? ch.LBytes : 0).ToString(CultureInfo.InvariantCulture), exists ? "1" : "0",
                ch.Date.ToUniversalTime().Ticks.ToString(CultureInfo.InvariantCulture));
        }

        public static string GenerateControlEntry(string control)
        {
            return ControlPrefix + "\t" + Convert.ToBase64String(CryptoBase.EncodeString(control));
        }

        /// <summary>
        /// Reads one line of the server's log: version id, commit time (UTC ticks) and the entry text.
        /// </summary>
        public static RemFile Parse(string line, Crypto2 crypto)
        {
            var f = line.Split('\t');
            var r = new RemFile();
            r.Id = long.Parse(f[0], CultureInfo.InvariantCulture);
            r.commitDate = new DateTime(long.Parse(f[1], CultureInfo.InvariantCulture), DateTimeKind.Utc).ToLocalTime();
            if (f[2] == ControlPrefix)
            {
                r.Control = CryptoBase.DecodeString(Convert.FromBase64String(f[3]));
                return r;
            }
            r.PathId = new Guid(f[3]);
            r.SubPath = crypto.DecryptStringBase64(f[4]);
            r.EncFileKey = new Guid(f[5]);
            r.ECrc = uint.Parse(f[6], CultureInfo.InvariantCulture);
            r.RCrc = uint.Parse(f[7], CultureInfo.InvariantCulture);
            r.Bytes = long.Parse(f[8], CultureInfo.InvariantCulture);
            r.Exists = f[9] == "1";
            r.FileDate = new DateTime(long.Parse(f[10], CultureInfo.InvariantCulture), DateTimeKind.Utc).ToLocalTime();
            return r;
        }
    }
}
