/*
 * Holds one backup event and converts it to a line-based text control string and back.
 * ToControlString writes the header "?LxEvent2", then file name, byte count, user name, event
 * type, status code and Id, one per line, followed by a metadata block. FromControlString reads
 * the same lines in the same order. Free-text fields are Base64-encoded UTF-8, so newlines or tabs
 * inside them can't break the layout. CommitDate is not stored in the string; the caller supplies
 * it when parsing.
 */
namespace Galralia.Internal
{
    using System;
    using System.IO;
    using System.Text;
    using System.Collections.Generic;

    using Galralia.Tallatix;

    class LxEvent
    {
        /* -------------------------------------------------------------------- */
        public string FileName;
        public long Bytes;
        public DateTime CommitDate;
        public string Username;
        public EventType EventType;
        public ErrorStatus StatusCode;
        public long Id = 0;
        public BackupMetaData BackupMeta;

        /* -------------------------------------------------------------------- */
        public LxEvent()
        { }

        /* -------------------------------------------------------------------- */
        public LxEvent(EventType et, string username, ErrorStatus state)
        {
            // Sets FileName to an empty string and gives BackupMeta a fresh dictionary, since
            // MimeEnc cannot encode null.
            FileName = "";
            Bytes = 0;
            Username = username;
            EventType = et;
            StatusCode = state;
            Id = 0;
            BackupMeta = new BackupMetaData();
        }

        /* -------------------------------------------------------------------- */
        public LxEvent(ChangedHead ch, EventType et, string username, ErrorStatus state, long id, BackupMetaData backupMeta)
        {
            FileName = ch.SubPath;
            Bytes = ch.Len;
            Username = username;
            EventType = et;
            StatusCode = state;
            Id = id;
            BackupMeta = backupMeta;
        }

        /* -------------------------------------------------------------------- */
        public static OperationStatus Conv(ErrorStatus err)
        {
            // NoError maps to AllDone and every other code to ProgressStatus.Error; for example,
            // FileMissing becomes (FileMissing, Error).
            if (err == ErrorStatus.NoError)
                return new OperationStatus(err, ProgressStatus.AllDone);

            return new OperationStatus(err, ProgressStatus.Error);
        }

        /* -------------------------------------------------------------------- */
        public OnlineBackupEvent GetEvent()
        {
            OnlineBackupEvent ev = new OnlineBackupEvent();
            ev.FileName = FileName;
            ev.BackupMetaData = BackupMeta;
            ev.EventDate = CommitDate;
            ev.EventType = EventType;
            ev.OperationStatus = Conv(StatusCode);
            ev.Username = Username;
            return ev;
        }

        /* -------------------------------------------------------------------- */
        private static void ReadMeta(MetaDataDictionary meta, StringReader sr)
        {
            string data = sr.ReadLine();
            if (data != "MetaStart")
                throw new Exception("Unknown meta headerId");
            int cnt = int.Parse(sr.ReadLine());
            Trace.WriteLine("ReadMeta vvv");
            for (int q = 0; q < cnt; ++q) {
                string rl = sr.ReadLine();
                // Each entry is a key, a tab and a value, both in Base64. Base64 never contains a
                // tab, so splitting at the first tab is unambiguous, and the limit of 2 keeps any
                // further text in the value.
                var pair = rl.Split(new char[] { '\t' }, 2);

                string s1 = null, s2 = null;
                // A bad entry, such as one with no tab or invalid Base64, is logged and skipped so
                // the remaining pairs still load. A wrong marker or a non-numeric count still
                // throws.
                try {
                    s1 = MimeDec(pair[0]);
                    s2 = MimeDec(pair[1]);
                    meta[s1] = s2;
                }
                catch (Exception e) {
                    Trace.WriteLine("ReadMeta failed (" + s1 + "," + s2 + ") : " + e);
                }
            }
            Trace.WriteLine("ReadMeta ^^^");
        }

        private static void WriteMeta(MetaDataDictionary meta, StringBuilder s)
        {
            // Stamps the current UTC ticks into the caller's dictionary before writing. Calling
            // ToControlString therefore changes BackupMeta, and the count below includes this
            // entry.
            if (meta != null)
                meta["__api_ClientCommitTick"] = DateTime.Now.ToUniversalTime().Ticks.ToString();
            s.Append("MetaStart\n");
            if (meta == null) {
                s.Append("0\n");
            }
            else {
                // A count line, then one line per entry: the shape ReadMeta expects.
                s.Append(meta.Count + "\n");
                foreach (KeyValuePair<string, string> pair in meta) {
                    s.Append(MimeEnc(pair.Key) + "\t" + MimeEnc(pair.Value) + "\n");
                }
            }
        }

        public string ToControlString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("?LxEvent2\n");
            sb.Append(MimeEnc(FileName) + "\n");
            sb.Append(Bytes + "\n");
            sb.Append(MimeEnc(Username) + "\n");
            sb.Append((int)EventType + "\n");
            sb.Append((int)StatusCode + "\n");
            sb.Append(Id + "\n");
            WriteMeta(BackupMeta, sb);
            return sb.ToString();
        }

        /// <summary>
        /// Each field must sit on its own line in ToControlString's order. A wrong header or a
        /// non-numeric field throws. commitDate comes from the caller because the string doesn't
        /// carry it.
        /// </summary>
        public static LxEvent FromControlString(string s, DateTime commitDate)
        {
            StringReader sr = new StringReader(s);
            LxEvent ls = new LxEvent();
            ls.CommitDate = commitDate;
            string hdr = sr.ReadLine();
            if (hdr != "?LxEvent2")
                throw new Exception("Unknown header id in control string");
            ls.FileName = MimeDec(sr.ReadLine());
            ls.Bytes = long.Parse(sr.ReadLine());
            ls.Username = MimeDec(sr.ReadLine());
            ls.EventType = (EventType)int.Parse(sr.ReadLine());
            ls.StatusCode = (ErrorStatus)int.Parse(sr.ReadLine());
            ls.Id = long.Parse(sr.ReadLine());
            ls.BackupMeta = new BackupMetaData();
            ReadMeta(ls.BackupMeta, sr);
            return ls;
        }

        static string MimeEnc(string s)
        {
            // Encodes to UTF-8 and then Base64, so "a" becomes "YQ==". MimeDec reverses this and
            // throws FormatException on input that isn't Base64.
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(s));
        }

        static string MimeDec(string s)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(s));
        }
    }
}
