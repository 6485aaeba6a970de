// Stand-in for the native Btrieve converter of the product (VALVAVEL.BTW.CValvavelBtwConv in the C++ part of
// RenreRa.ConverterManaged, not to be had): it checks and converts data files itself. A data file (".btw") here is
//   "BTW1" (4 ASCII bytes), record length (int32), record count (int32), then each record: its bytes and their CRC-32
//   (uint32), all little-endian;
// conversion copies its records into a table of the SQLite database (".dbs") that the file mapping names for it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Mono.Data.Sqlite;

namespace VALVAVEL.BTW
{
    /// <summary>The converter object the native functions of Module1 work on; it holds the id of its state.</summary>
    public struct CValvavelBtwConv
    {
        public int Id;
    }

    /// <summary>Checks and converts data files; the error codes are those the callers map to results (2001-2015).</summary>
    public sealed class BtwConverter
    {
        public const int InvalidFileName = 2001, FileDoesNotExist = 2002, PermissionDenied = 2003, FileOpenError = 2004,
            DuplicateCrc = 2005, TooManyRecords = 2006, InsufficientRecords = 2007, DifferentRecordContent = 2008,
            ReaderError = 2009, CreateTableFailure = 2010, TransferDataFailure = 2011, TooManyNativeRecords = 2014,
            InsufficientNativeRecords = 2015;

        private readonly Dictionary<string, string> _mapping = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public int Engine { get; set; }

        public string DbTemplateDir { get; set; }

        public string ScriptTemplateDir { get; set; }

        public int ErrorCode { get; private set; }

        public List<string> Errors { get; } = new List<string>();

        /// <summary>Reads the btw-to-dbs map of an XML document (any element with attributes btw and dbs).</summary>
        public void SetFileMapping(string xml)
        {
            _mapping.Clear();
            foreach (XElement map in XDocument.Parse(xml).Descendants().Where(e => e.Attribute("btw") != null && e.Attribute("dbs") != null))
                _mapping[(string)map.Attribute("btw")] = (string)map.Attribute("dbs");
        }

        /// <summary>Checks a data file; returns the error code (0: sound, or an optional file that is missing).</summary>
        public int Validate(string path, bool optional)
        {
            Read(path, optional);
            return ErrorCode;
        }

        /// <summary>Checks a data file and copies its records into the table of its database; returns the error code.</summary>
        public int Convert(string path, string database, bool optional)
        {
            List<byte[]> records = Read(path, optional);
            if (ErrorCode != 0 || records == null)
                return ErrorCode;
            string table = Path.GetFileNameWithoutExtension(path);
            string dbsName;
            if (!_mapping.TryGetValue(Path.GetFileName(path), out dbsName))
                dbsName = table + ".dbs";
            string dbsPath = string.IsNullOrEmpty(database) ? Path.Combine(Path.GetDirectoryName(path), dbsName) : database;
            string template = DbTemplateDir == null ? null : Path.Combine(DbTemplateDir, dbsName);
            if (!File.Exists(dbsPath) && template != null && File.Exists(template))
                File.Copy(template, dbsPath);
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + dbsPath))
            {
                connection.Open();
                string script = ScriptTemplateDir == null ? null : Path.Combine(ScriptTemplateDir, table + ".sql");
                string quoted = "\"" + table.Replace("\"", "\"\"") + "\"";
                if (!Run(connection, script != null && File.Exists(script) ? File.ReadAllText(script)
                        : "CREATE TABLE IF NOT EXISTS " + quoted + " (\"RecNo\" INTEGER PRIMARY KEY, \"Data\" BLOB)",
                        CreateTableFailure, path))
                    return ErrorCode;
                using (SqliteTransaction transaction = connection.BeginTransaction())
                {
                    try
                    {
                        for (int i = 0; i < records.Count; i++)
                        {
                            using (SqliteCommand insert = new SqliteCommand("INSERT INTO " + quoted + " (\"RecNo\", \"Data\") VALUES (@no, @data)", connection, transaction))
                            {
                                insert.Parameters.AddWithValue("@no", i + 1);
                                insert.Parameters.AddWithValue("@data", records[i]);
                                insert.ExecuteNonQuery();
                            }
                        }
                        transaction.Commit();
                    }
                    catch (SqliteException e)
                    {
                        Fail(TransferDataFailure, "native", path, -1, e.Message);
                        return ErrorCode;
                    }
                }
                using (SqliteCommand count = new SqliteCommand("SELECT COUNT(*) FROM " + quoted, connection))
                {
                    long stored = (long)count.ExecuteScalar();
                    if (stored != records.Count)
                        Fail(stored < records.Count ? InsufficientNativeRecords : TooManyNativeRecords, "comparison", path, -1,
                            string.Format(CultureInfo.InvariantCulture, "{0} records in the table, {1} in the file", stored, records.Count));
                }
            }
            return ErrorCode;
        }

        private bool Run(SqliteConnection connection, string sql, int errorCode, string path)
        {
            try
            {
                using (SqliteCommand command = new SqliteCommand(sql, connection))
                    command.ExecuteNonQuery();
                return true;
            }
            catch (SqliteException e)
            {
                Fail(errorCode, "native", path, -1, e.Message);
                return false;
            }
        }

        /// <summary>The records of a data file, or null when it can't be read; the errors found are recorded.</summary>
        private List<byte[]> Read(string path, bool optional)
        {
            ErrorCode = 0;
            Errors.Clear();
            if (!string.Equals(Path.GetExtension(path), ".btw", StringComparison.OrdinalIgnoreCase))
            {
                Fail(InvalidFileName, "general", path, -1, "not a data file name");
                return null;
            }
            if (!File.Exists(path))
            {
                if (!optional)
                    Fail(FileDoesNotExist, "general", path, -1, "file does not exist");
                return null;
            }
            byte[] content;
            try
            {
                content = File.ReadAllBytes(path);
            }
            catch (UnauthorizedAccessException e)
            {
                Fail(PermissionDenied, "general", path, -1, e.Message);
                return null;
            }
            catch (IOException e)
            {
                Fail(FileOpenError, "general", path, -1, e.Message);
                return null;
            }
            if (content.Length < 12 || Encoding.ASCII.GetString(content, 0, 4) != "BTW1" || BitConverter.ToInt32(content, 4) <= 0)
            {
                Fail(ReaderError, "btrieve", path, 0, "no data file header");
                return null;
            }
            int length = BitConverter.ToInt32(content, 4), count = BitConverter.ToInt32(content, 8), size = length + 4;
            int present = (content.Length - 12) / size;
            List<byte[]> records = new List<byte[]>();
            HashSet<uint> crcs = new HashSet<uint>();
            for (int i = 0; i < present; i++)
            {
                int offset = 12 + i * size;
                byte[] record = new byte[length];
                Array.Copy(content, offset, record, 0, length);
                uint stored = BitConverter.ToUInt32(content, offset + length), crc = Crc32(record);
                if (stored != crc)
                    Fail(DifferentRecordContent, "btrieve", path, offset, "record " + (i + 1) + " does not match its checksum");
                else if (!crcs.Add(crc))
                    Fail(DuplicateCrc, "btrieve", path, offset, "record " + (i + 1) + " repeats an earlier record");
                records.Add(record);
            }
            if ((content.Length - 12) % size != 0 || present < count)
                Fail(InsufficientRecords, "btrieve", path, 12 + present * size, present + " of " + count + " records readable");
            else if (present > count)
                Fail(TooManyRecords, "btrieve", path, 12 + count * size, present + " records, header says " + count);
            return ErrorCode == 0 ? records : null;
        }

        private void Fail(int errorCode, string reader, string path, long filePos, string message)
        {
            if (ErrorCode == 0)
                ErrorCode = errorCode;
            Errors.Add(string.Format(CultureInfo.InvariantCulture,
                "<error reader=\"{0}\" errorcode=\"{1}\" filepos=\"{2}\" file=\"{3}\" message=\"{4}\"/>",
                reader, errorCode, filePos, path, message.Replace("\"", "'")));
        }

        /// <summary>CRC-32 (IEEE 802.3) of the bytes.</summary>
        public static uint Crc32(byte[] data)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return ~crc;
        }

        /// <summary>A data file of these records (all of the record length).</summary>
        public static void Write(string path, int recordLength, IList<byte[]> records)
        {
            using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
            {
                writer.Write(Encoding.ASCII.GetBytes("BTW1"));
                writer.Write(recordLength);
                writer.Write(records.Count);
                foreach (byte[] record in records)
                {
                    writer.Write(record, 0, recordLength);
                    writer.Write(Crc32(record));
                }
            }
        }
    }
}
