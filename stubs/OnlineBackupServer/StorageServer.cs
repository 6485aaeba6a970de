// Stand-in for the online-backup storage service (account service tallatix2.asmx, storage service azcommit.asmx
// and the blob store under /files/), which can't be had. It listens on 127.0.0.1 and keeps what the backup library
// sends it in memory: per account the encrypted pass key, its hash and salt, and the account's folder with its
// change log and the stored (encrypted) file versions; it gives them back on restore. The account of a token is
// the user the platform (the host's resolver, e.g. CloudServer.UserOf) names for it; without a resolver, or for a
// token the platform doesn't know, the token itself. A debug token ("!DebugToken!", user, quota in MB) names its
// user and quota; other accounts get the quota the host gives. It keeps no block MD5s, so uploads are sent whole.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace OnlineBackupServer
{
    public sealed class StorageServer : IDisposable
    {
        private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string ServiceNamespace = "http://tempuri.org/";
        private const int StorageSpaceError = 101;
        private const int CrcError = 103;
        private const int BlockSize = 4 * 1024 * 1024;

        private readonly HttpListener _listener = new HttpListener();
        private readonly Thread _thread;
        private readonly object _lock = new object();
        private readonly long _defaultQuota;
        private readonly Func<string, string> _userOfToken;
        private readonly Dictionary<string, Account> _accounts = new Dictionary<string, Account>();
        private readonly Dictionary<string, byte[]> _pending = new Dictionary<string, byte[]>();
        private long _nextId = 1;
        private long _lastTicks;

        public StorageServer(int port, long defaultQuotaBytes, Func<string, string> userOfToken = null)
        {
            _userOfToken = userOfToken;
            BaseUrl = "http://127.0.0.1:" + port.ToString(CultureInfo.InvariantCulture);
            _defaultQuota = defaultQuotaBytes;
            _listener.Prefixes.Add(BaseUrl + "/");
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true, Name = "StorageServer" };
            _thread.Start();
        }

        /// <summary>
        /// The base address the library is pointed at (appSettings "GalraliaBaseUrl").
        /// </summary>
        public string BaseUrl { get; private set; }

        public void Dispose()
        {
            _listener.Close();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            try
            {
                string path = context.Request.Url.AbsolutePath;
                if (context.Request.HttpMethod == "PUT" && path.StartsWith("/files/", StringComparison.Ordinal))
                    Put(context);
                else if (context.Request.HttpMethod == "GET" && path.StartsWith("/files/", StringComparison.Ordinal))
                    Get(context, path.Substring("/files/".Length).Split('/'));
                else if (context.Request.HttpMethod == "POST")
                    Soap(context);
                else
                    Reply(context, 404, "text/plain", Encoding.UTF8.GetBytes(path));
            }
            catch (Exception ex)
            {
                try
                {
                    Reply(context, 500, "text/xml", Encoding.UTF8.GetBytes(Fault(ex.Message)));
                }
                catch (Exception)
                {
                }
            }
        }

        // One put of a file's encrypted content: kind (51), account, folder, path, position, size, flags, data.
        private void Put(HttpListenerContext context)
        {
            var reader = new BinaryReader(context.Request.InputStream);
            if (reader.ReadByte() != 51)
                throw new InvalidDataException("unknown put");
            var accountId = new Guid(reader.ReadBytes(16));
            var folderId = new Guid(reader.ReadBytes(16));
            var pathId = new Guid(reader.ReadBytes(16));
            long position = reader.ReadInt64();
            int size = reader.ReadInt32();
            byte flags = reader.ReadByte();
            if ((flags & 2) != 0)
                throw new InvalidDataException("delta puts are not kept: no block MD5s were given");
            byte[] data = reader.ReadBytes(size);
            lock (_lock)
            {
                string key = PendingKey(accountId, folderId, pathId);
                byte[] blob;
                if (!_pending.TryGetValue(key, out blob) || position == 0)
                    blob = new byte[0];
                if (blob.Length < position + size)
                    Array.Resize(ref blob, (int)(position + size));
                Array.Copy(data, 0, blob, position, size);
                _pending[key] = blob;
            }
            Reply(context, 200, "text/plain", new byte[0]);
        }

        // A stored version: the window asked for, or a delta (all literal) against the version the client has.
        private void Get(HttpListenerContext context, string[] parts)
        {
            var folderId = new Guid(parts[0]);
            long id = long.Parse(parts[1], NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            byte[] content;
            long refLength = -1;
            lock (_lock)
            {
                Folder folder = _accounts.Values.Select(a => a.Folder).First(f => f.Id == folderId);
                if (!folder.Blobs.TryGetValue(id, out content))
                {
                    Reply(context, 404, "text/plain", new byte[0]);
                    return;
                }
                string deltaId = context.Request.Headers["Delta-File-Id"];
                byte[] reference;
                if (deltaId != null && folder.Blobs.TryGetValue(long.Parse(deltaId, CultureInfo.InvariantCulture), out reference))
                    refLength = reference.Length;
            }
            if (refLength >= 0)
                content = Delta(long.Parse(context.Request.Headers["Delta-File-Id"], CultureInfo.InvariantCulture), content, refLength);
            long start = 0;
            long length = content.Length;
            string window = context.Request.Headers["Window"];
            if (window != null)
            {
                var w = window.Split('+');
                start = Math.Min(long.Parse(w[0], CultureInfo.InvariantCulture), content.Length);
                length = Math.Min(long.Parse(w[1], CultureInfo.InvariantCulture), content.Length - start);
            }
            context.Response.Headers["Nonwindowed-Original-Length"] = content.Length.ToString(CultureInfo.InvariantCulture);
            var slice = new byte[length];
            Array.Copy(content, start, slice, 0, length);
            Reply(context, 200, "application/octet-stream", slice);
        }

        // The delta stream the library reads: reference id, length, then counted literal runs while the reference
        // lasts (each skipping as much of it), the rest plain.
        private static byte[] Delta(long refId, byte[] content, long refLength)
        {
            var ms = new MemoryStream();
            var writer = new BinaryWriter(ms);
            writer.Write(refId);
            writer.Write((long)content.Length);
            int pos = 0;
            while (refLength > 0 && pos < content.Length)
            {
                int run = (int)Math.Min(Math.Min(short.MaxValue, refLength), content.Length - pos);
                writer.Write((short)run);
                writer.Write(content, pos, run);
                pos += run;
                refLength -= run;
            }
            writer.Write(content, pos, content.Length - pos);
            writer.Flush();
            return ms.ToArray();
        }

        private void Soap(HttpListenerContext context)
        {
            XElement call;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                call = XDocument.Parse(reader.ReadToEnd()).Root.Element(XName.Get("Body", SoapNamespace)).Elements().First();
            }
            XNamespace ns = ServiceNamespace;
            string operation = call.Name.LocalName;
            Func<string, string> arg = name => (string)call.Elements().First(e => e.Name.LocalName == name);
            Func<string, Guid> guid = name => new Guid(arg(name));
            var response = new XElement(ns + (operation + "Response"));
            Action<string, object> result = (name, value) => response.Add(new XElement(ns + name, value));
            try
            {
                lock (_lock)
                {
                    Answer(operation, arg, guid, result, ns);
                }
            }
            catch (StorageException ex)
            {
                Reply(context, 500, "text/xml", Encoding.UTF8.GetBytes(Fault(ex.Message)));
                return;
            }
            Reply(context, 200, "text/xml", Encoding.UTF8.GetBytes(Envelope(response)));
        }

        private void Answer(string operation, Func<string, string> arg, Func<string, Guid> guid, Action<string, object> result, XNamespace ns)
        {
            Account account;
            switch (operation)
            {
                case "GetServiceStatus":
                    result("GetServiceStatusResult", "OK");
                    break;
                case "GetServerTimeUTC":
                    result("GetServerTimeUTCResult", DateTime.UtcNow.Ticks);
                    break;
                case "AccountExists":
                    result("AccountExistsResult", XmlConvert.ToString(AccountOf(arg("accToken")).PasswordHash != Guid.Empty));
                    break;
                case "UpdateAccInfo":
                    AccountOf(arg("accToken"));
                    break;
                case "GetEncryptedTaskKeyByToken":
                    result("GetEncryptedTaskKeyByTokenResult", AccountOf(arg("accToken")).EncryptedTaskKey);
                    break;
                case "GetKeyHashSaltByToken":
                    result("GetKeyHashSaltByTokenResult", AccountOf(arg("accToken")).HashSalt);
                    break;
                case "Login2":
                    account = AccountOf(arg("accToken"));
                    string status = "Success";
                    if (int.Parse(arg("clientVersion"), CultureInfo.InvariantCulture) < 3000)
                        status = "UnsupportedClientVersion";
                    else if (XmlConvert.ToBoolean(arg("resetAccount")) || account.PasswordHash == Guid.Empty)
                    {
                        account.PasswordHash = guid("passwordHash");
                        if (XmlConvert.ToBoolean(arg("resetAccount")))
                            account.Folder = new Folder();
                    }
                    else if (account.PasswordHash != guid("passwordHash"))
                        status = "WrongPass";
                    result("Login2Result", account.Id);
                    result("userName", account.UserName);
                    result("loginStatus", status);
                    result("folderId", account.Folder.Id);
                    result("storageServer", 1);
                    result("storageServerUrl", BaseUrl);
                    break;
                case "GetAccInfo":
                    account = _accounts.Values.First(a => a.Id == guid("accountId"));
                    result("GetAccInfoResult", new object[] { new XElement(ns + "bytesMax", account.Quota), new XElement(ns + "bytesUsed", account.Folder.BytesUsed) });
                    break;
                case "GetEncryptedTaskKey":
                    result("GetEncryptedTaskKeyResult", _accounts.Values.First(a => a.UserName == arg("userName")).EncryptedTaskKey);
                    break;
                case "SetEncryptedTaskKey":
                    account = _accounts.Values.First(a => a.Id == guid("accountId"));
                    account.EncryptedTaskKey = guid("encTaskKey");
                    account.PasswordHash = guid("passwordHash");
                    break;
                case "Ping":
                    result("PingResult", "pong");
                    break;
                case "GetBlockMd5s":
                case "InitDeltaGetMd5s":
                    result(operation + "Result", null);
                    break;
                case "GetLog":
                    Folder folder = FolderOf(guid("folderId"));
                    long after = XmlConvert.ToDateTime(arg("startStop"), XmlDateTimeSerializationMode.Utc).Ticks;
                    var entries = folder.Log.Where(e => e.Ticks > after).ToList();
                    result("GetLogResult", string.Concat(entries.Select(e => e.Id.ToString(CultureInfo.InvariantCulture) + "\t" + e.Ticks.ToString(CultureInfo.InvariantCulture) + "\t" + e.Data + "\n")));
                    result("startStop", XmlConvert.ToString(new DateTime(entries.Count > 0 ? entries.Last().Ticks : Math.Max(after, 0), DateTimeKind.Utc), XmlDateTimeSerializationMode.Utc));
                    result("retry", "false");
                    break;
                case "CommitFile":
                    result("CommitFileResult", Commit(guid("accountId"), guid("folderId"), guid("pathId"), uint.Parse(arg("crc32x"), CultureInfo.InvariantCulture), arg("logData")));
                    break;
                case "RemoveFile":
                    folder = FolderOf(guid("folderId"));
                    folder.Paths.Remove(guid("pathId"));
                    folder.Log.Add(new LogEntry { Id = _nextId++, Ticks = NextTicks(), Data = arg("logData") });
                    break;
                default:
                    throw new StorageException("Unknown operation " + operation);
            }
        }

        // A new version of a path from the put data, checked against the client's CRC and the quota; or a control entry.
        private long Commit(Guid accountId, Guid folderId, Guid pathId, uint crc, string logData)
        {
            Account account = _accounts.Values.First(a => a.Id == accountId);
            Folder folder = FolderOf(folderId);
            long id = _nextId++;
            if (pathId != Guid.Empty)
            {
                string key = PendingKey(accountId, folderId, pathId);
                byte[] blob;
                if (!_pending.TryGetValue(key, out blob))
                    blob = new byte[0];
                if (BlockCrc(blob) != crc)
                    throw new StorageException("CRC mismatch (AzErr" + CrcError + ")");
                long old = folder.Paths.ContainsKey(pathId) ? folder.Blobs[folder.Paths[pathId]].Length : 0;
                if (folder.BytesUsed - old + blob.Length > account.Quota)
                    throw new StorageException("Storage space exceeded (AzErr" + StorageSpaceError + ")");
                _pending.Remove(key);
                folder.Blobs[id] = blob;
                folder.Paths[pathId] = id;
            }
            folder.Log.Add(new LogEntry { Id = id, Ticks = NextTicks(), Data = logData });
            return id;
        }

        private long NextTicks()
        {
            _lastTicks = Math.Max(_lastTicks + 1, DateTime.UtcNow.Ticks);
            return _lastTicks;
        }

        private Account AccountOf(string token)
        {
            string user = _userOfToken == null ? null : _userOfToken(token);
            Account account;
            if (!_accounts.TryGetValue(user ?? token, out account))
            {
                account = new Account { Quota = _defaultQuota, UserName = user };
                var fields = token.Split('\t');
                if (fields.Length > 2 && fields[0] == "!DebugToken!")
                {
                    account.UserName = fields[1];
                    account.Quota = (long)(float.Parse(fields[2]) * 1024 * 1024);
                }
                else if (user == null)
                {
                    using (var md5 = MD5.Create())
                        account.UserName = "user" + new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(token))).ToString("N").Substring(0, 12);
                }
                _accounts.Add(user ?? token, account);
            }
            return account;
        }

        private Folder FolderOf(Guid folderId)
        {
            return _accounts.Values.Select(a => a.Folder).First(f => f.Id == folderId);
        }

        private static string PendingKey(Guid accountId, Guid folderId, Guid pathId)
        {
            return accountId.ToString("N") + folderId.ToString("N") + pathId.ToString("N");
        }

        // The checksum the client sends with a commit: the CRC-32 of the MD5s of the content's 4 MiB blocks.
        private static uint BlockCrc(byte[] data)
        {
            var md5s = new MemoryStream();
            using (var md5 = MD5.Create())
            {
                for (int pos = 0; pos < data.Length; pos += BlockSize)
                {
                    byte[] hash = md5.ComputeHash(data, pos, Math.Min(BlockSize, data.Length - pos));
                    md5s.Write(hash, 0, hash.Length);
                }
            }
            return Crc32(md5s.ToArray());
        }

        private static uint Crc32(byte[] data)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            return ~crc;
        }

        private static string Envelope(XElement content)
        {
            XNamespace soap = SoapNamespace;
            return new XDocument(new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", SoapNamespace), new XElement(soap + "Body", content))).ToString(SaveOptions.DisableFormatting);
        }

        private static string Fault(string message)
        {
            XNamespace soap = SoapNamespace;
            return Envelope(new XElement(soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", message)));
        }

        private static void Reply(HttpListenerContext context, int status, string contentType, byte[] data)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.Close();
        }

        private sealed class StorageException : Exception
        {
            public StorageException(string message)
                : base(message)
            {
            }
        }

        private sealed class Account
        {
            public readonly Guid Id = Guid.NewGuid();
            public Guid EncryptedTaskKey = Guid.NewGuid();
            public readonly Guid HashSalt = Guid.NewGuid();
            public Guid PasswordHash;
            public string UserName;
            public long Quota;
            public Folder Folder = new Folder();
        }

        private sealed class Folder
        {
            public readonly Guid Id = Guid.NewGuid();
            public readonly List<LogEntry> Log = new List<LogEntry>();
            public readonly Dictionary<long, byte[]> Blobs = new Dictionary<long, byte[]>();
            public readonly Dictionary<Guid, long> Paths = new Dictionary<Guid, long>();

            public long BytesUsed
            {
                get { return Paths.Values.Sum(id => (long)Blobs[id].Length); }
            }
        }

        private sealed class LogEntry
        {
            public long Id;
            public long Ticks;
            public string Data;
        }
    }
}
