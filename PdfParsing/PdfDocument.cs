/*
 * Parses a PDF file held fully in memory into a table of lazily loaded objects, and collects the
 * decoded page content streams. The constructor reads the header line, walks the trailer backward
 * from the end of the data, then reads the cross-reference table into byte offsets keyed by object
 * number. When the trailer named an encryption object, Authenticate derives the file key through
 * StandardSecurityHandler. LoadContents then follows the root, the page tree and each page's
 * contents, with PdfObject.Load and PdfTokenizer parsing each body on demand. Stream reading
 * consults the document's security handler, so Authenticate must run before any encrypted stream
 * object is loaded.
 */
namespace PdfParsing
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.Text;

    using VELSAFEN.Web.Scraper.PDF;

    /// <summary>
    /// Keeps the file bytes, the object table and the trailer references for the document's
    /// lifetime; each object parses itself against the same data when first loaded.
    /// </summary>
    internal class PdfDocument
    {
        /// <summary>
        /// Process-wide switch read by every StandardSecurityHandler. When false, the file key is
        /// still derived, but the user-entry comparison that rejects a wrong password is skipped.
        /// </summary>
        private static bool validatePasswords = true;
        /// <summary>
        /// Byte patterns compared with HexCodec.MatchesAtOffset against a line or a lookahead
        /// buffer; the constructor, Load and the tokenizer match raw bytes against them instead of
        /// decoded text.
        /// </summary>
        private static readonly byte[] EofMarker = new byte[] { 0x25, 0x25, 0x45, 0x4f, 0x46 };
        private static readonly byte[] StartXrefKeyword = new byte[] { 0x73, 0x74, 0x61, 0x72, 0x74, 120, 0x72, 0x65, 0x66 };
        private static readonly byte[] TrailerKeyword = new byte[] { 0x74, 0x72, 0x61, 0x69, 0x6c, 0x65, 0x72 };
        private static readonly byte[] XrefKeyword = new byte[] { 120, 0x72, 0x65, 0x66 };
        private static readonly byte[] ObjKeyword = new byte[] { 0x6f, 0x62, 0x6a };
        private static readonly byte[] EndObjKeyword = new byte[] { 0x65, 110, 0x64, 0x6f, 0x62, 0x6a };
        private static readonly byte[] StreamKeyword = new byte[] { 0x73, 0x74, 0x72, 0x65, 0x61, 0x6d };
        private static readonly byte[] EndStreamKeyword = new byte[] { 0x65, 110, 100, 0x73, 0x74, 0x72, 0x65, 0x61, 0x6d };
        private static readonly byte[] DictionaryStart = new byte[] { 60, 60 };
        private static readonly byte[] DictionaryEnd = new byte[] { 0x3e, 0x3e };
        private static readonly byte[] SizeKey = new byte[] { 0x2f, 0x53, 0x69, 0x7a, 0x65 };
        private static readonly byte[] PrevKey = new byte[] { 0x2f, 80, 0x72, 0x65, 0x76 };
        private static readonly byte[] RootKey = new byte[] { 0x2f, 0x52, 0x6f, 0x6f, 0x74 };
        /// <summary>
        /// Eight bytes long, which matches the constructor's whitespace check at index 8 and number
        /// start at 9 for this key.
        /// </summary>
        private static readonly byte[] EncryptKey = new byte[] { 0x7D, 0x09, 84, 0x77, 0x00, 0x29, 0x7B, 0x4C };
        private static readonly byte[] InfoKey = new byte[] { 0x2f, 0x49, 0x6e, 0x66, 0x6f };
        private static readonly byte[] IdKey = new byte[] { 0x2f, 0x49, 0x44 };
        /// <summary>
        /// Cross-reference table built by the constructor: object number to an unloaded PdfObject
        /// holding its byte offset. Only in-use entries are stored, so a missing key means a free
        /// or absent object.
        /// </summary>
        private Dictionary<ObjectReference, PdfObject> objects;
        /// <summary>
        /// Trailer values start at -1 through the implicit int conversion, and a negative value
        /// means the key was not seen. The constructor requires a root reference; encryption and
        /// info stay optional.
        /// </summary>
        private ObjectReference size = -1;
        private ObjectReference rootReference = -1;
        private ObjectReference encryptReference = -1;
        /// <summary>
        /// Null until Authenticate runs on an encrypted file; ReadStream checks it to decide
        /// whether stream bytes must be decrypted.
        /// </summary>
        private SecurityHandler securityHandler;
        private ObjectReference infoReference = -1;
        /// <summary>
        /// Whole file. Every PdfObject.Load builds a fresh tokenizer over it, so offsets from the
        /// cross-reference table index straight into this array.
        /// </summary>
        private byte[] data;
        /// <summary>
        /// Filled by LoadContents with decoded page content in page order; null before that call.
        /// </summary>
        protected List<byte[]> contentStreams;
        protected string Header;
        /// <summary>
        /// Trailer ID array kept as hex text from ReadHexString; StandardSecurityHandler converts
        /// element 0 to bytes for key derivation.
        /// </summary>
        protected string[] Ids;

        /// <summary>
        /// Static, so a change affects every document authenticated afterwards anywhere in the
        /// process.
        /// </summary>
        public static bool ValidatePasswords
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return validatePasswords;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                validatePasswords = value;
            }
        }

        /// <summary>
        /// Returns the field itself, so callers share the list that LoadContents built.
        /// </summary>
        public List<byte[]> ContentStreams
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.contentStreams;
            }
        }

        /// <summary>
        /// Reads only the trailer and the cross-reference table; object bodies stay unparsed until
        /// loaded. It expects the file to end with the EOF marker line, preceded by the xref offset
        /// line and the startxref line, with each trailer key on its own line. Any deviation throws
        /// PDFParseException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PdfDocument(byte[] data)
        {
            this.data = data;
            PdfTokenizer tokenizer = new PdfTokenizer(data, this);
            // The tokenizer starts at -1, so ReadLine reads from byte 0, and the first line
            // becomes Header.
            byte[] line = tokenizer.ReadLine();
            this.Header = Encoding.ASCII.GetString(line);
            // Starting at the final byte makes ReadLineBackward leave out that byte, which is
            // taken as the file's trailing line break, and return the last line.
            tokenizer.Position = data.Length - 1;
            line = tokenizer.ReadLineBackward();
            if (!HexEncoding.HexCodec.MatchesAtOffset(line, EofMarker, 0))
            {
                throw new PDFParseException(StringLookup.Get(35852));
            }
            // The line above the marker holds the decimal byte offset of the cross-reference
            // section, which is used after the trailer is read.
            int xrefOffset = HexEncoding.HexCodec.ParseDecimal(tokenizer.ReadLineBackward(), 0);
            line = tokenizer.ReadLineBackward();
            if (!HexEncoding.HexCodec.MatchesAtOffset(line, StartXrefKeyword, 0))
            {
                throw new PDFParseException(StringLookup.Get(35894));
            }
            // Walks upward line by line until the trailer keyword line. Each key is therefore
            // expected on a line of its own, and the first key line met is the last one in the
            // file.
            while (!HexEncoding.HexCodec.MatchesAtOffset(line = tokenizer.ReadLineBackward(), TrailerKeyword, 0))
            {
                // Lines that begin with the dictionary opener or closer carry no key here and are
                // skipped.
                if (HexEncoding.HexCodec.MatchesAtOffset(line, DictionaryEnd, 0) || HexEncoding.HexCodec.MatchesAtOffset(line, DictionaryStart, 0))
                {
                    continue;
                }
                // Any other line must start with byte 0x2f, the prefix every trailer key pattern
                // begins with.
                if (line[0] != 0x2f)
                {
                    throw new PDFParseException(StringLookup.Get(35950));
                }
                // The key must be followed by whitespace. end then scans from index 6 to the next
                // whitespace or line end, and ParseDecimalRange receives that end and start 6. For
                // a value such as 12 0 R, the range covers only the 12.
                if (HexEncoding.HexCodec.MatchesAtOffset(line, SizeKey, 0))
                {
                    if (!PdfTokenizer.IsWhitespace(line[5]))
                    {
                        throw new PDFParseException(StringLookup.Get(36046));
                    }
                    int end = 5;
                    do
                    {
                        end++;
                    }
                    while ((end < line.Length) && !PdfTokenizer.IsWhitespace(line[end]));
                    this.size = HexEncoding.HexCodec.ParseDecimalRange(line, end, 6);
                }
                // This test is not chained to the Size test above. The Root, Encrypt, Info and ID
                // tests form one else-if chain, so a line matches at most one of them.
                if (HexEncoding.HexCodec.MatchesAtOffset(line, RootKey, 0))
                {
                    if (!PdfTokenizer.IsWhitespace(line[5]))
                    {
                        throw new PDFParseException(StringLookup.Get(36162));
                    }
                    int end = 5;
                    do
                    {
                        end++;
                    }
                    while ((end < line.Length) && !PdfTokenizer.IsWhitespace(line[end]));
                    this.rootReference = HexEncoding.HexCodec.ParseDecimalRange(line, end, 6);
                }
                else if (HexEncoding.HexCodec.MatchesAtOffset(line, EncryptKey, 0))
                {
                    if (!PdfTokenizer.IsWhitespace(line[8]))
                    {
                        throw new PDFParseException(StringLookup.Get(36162));
                    }
                    int end = 8;
                    do
                    {
                        end++;
                    }
                    while ((end < line.Length) && !PdfTokenizer.IsWhitespace(line[end]));
                    this.encryptReference = HexEncoding.HexCodec.ParseDecimalRange(line, end, 9);
                }
                else if (HexEncoding.HexCodec.MatchesAtOffset(line, InfoKey, 0))
                {
                    if (!PdfTokenizer.IsWhitespace(line[5]))
                    {
                        throw new PDFParseException(StringLookup.Get(36278));
                    }
                    int end = 5;
                    do
                    {
                        end++;
                    }
                    while ((end < line.Length) && !PdfTokenizer.IsWhitespace(line[end]));
                    this.infoReference = HexEncoding.HexCodec.ParseDecimalRange(line, end, 6);
                }
                else if (HexEncoding.HexCodec.MatchesAtOffset(line, IdKey, 0))
                {
                    int savedPosition = tokenizer.Position;
                    tokenizer.Position += 3;
                    if (0x5b != tokenizer.SkipWhitespace())
                    {
                        throw new PDFParseException(StringLookup.Get(36394));
                    }
                    // Each element is converted with ToString; hex strings come from ReadHexString
                    // as hex text, so Ids keeps that text form.
                    this.Ids = Array.ConvertAll<object, string>(tokenizer.ReadArray(), x => x.ToString());
                    tokenizer.Position = savedPosition;
                }
            }
            // Root is the only trailer key whose absence is fatal, because LoadContents starts
            // from it.
            if (this.rootReference < 0)
            {
                throw new PDFParseException(StringLookup.Get(36500));
            }
            // The backward walk stopped at the trailer keyword line, so this position bounds the
            // cross-reference section: subsections are read until the forward position reaches it.
            int trailerPosition = tokenizer.Position;
            // Minus one because ReadLine starts at Position + 1, so the keyword line is read from
            // exactly xrefOffset.
            tokenizer.Position = xrefOffset - 1;
            line = tokenizer.ReadLine();
            if (!HexEncoding.HexCodec.MatchesAtOffset(line, XrefKeyword, 0))
            {
                throw new PDFParseException(StringLookup.Get(36572));
            }
            this.objects = new Dictionary<ObjectReference, PdfObject>();
            while (tokenizer.Position < trailerPosition)
            {
                line = tokenizer.ReadLine();
                // Subsection header: two decimal numbers separated by one 0x20 byte. The do-while
                // starts checking at index 1, and the bounds test rejects a header with no
                // separator or nothing after it.
                int spaceIndex = 0;
                do
                {
                    spaceIndex++;
                }
                while ((spaceIndex < line.Length) && (line[spaceIndex] != 0x20));
                if ((spaceIndex <= 0) || (spaceIndex >= (line.Length - 1)))
                {
                    throw new PDFParseException(StringLookup.Get(36710));
                }
                // The first number is the starting object number and the second the entry count; a
                // header of 0 and 25 announces objects 0 to 24.
                int objectNumber = HexEncoding.HexCodec.ParseDecimalRange(line, spaceIndex, 0);
                int count = HexEncoding.HexCodec.ParseDecimalRange(line, line.Length, spaceIndex + 1);
                // Every subsection must carry exactly as many entries as the trailer's Size value,
                // so a table split into subsections of different lengths throws here.
                if (count != this.size)
                {
                    throw new PDFParseException(StringLookup.Get(36806));
                }
                // Each entry is a fixed 20 bytes: a 10-digit offset, a separator, a 5-digit
                // generation, a separator, one type byte and a two-byte line end. 10 + 1 + 5 + 1 +
                // 1 + 2 = 20.
                for (int remaining = count - 1; remaining >= 0; remaining--)
                {
                    line = tokenizer.ReadBytes(10);
                    byte separator = tokenizer.ReadByte();
                    int generation = HexEncoding.HexCodec.ParseDecimal(tokenizer.ReadBytes(5), 0);
                    if ((separator != 0x20) || (tokenizer.ReadByte() != 0x20))
                    {
                        throw new PDFParseException(StringLookup.Get(36862));
                    }
                    // Two type bytes are accepted. 0x66 only advances the object number and stores
                    // nothing; 110 stores a PdfObject with the parsed offset, number and
                    // generation, then advances the number. Any other byte throws.
                    switch ((separator = tokenizer.ReadByte()))
                    {
                        case 0x66:
                            objectNumber++;
                            break;

                        case 110:
                            this.objects[objectNumber] = new PdfObject(this, HexEncoding.HexCodec.ParseDecimal(line, 0), objectNumber++, generation);
                            break;

                        default:
                            throw new PDFParseException(StringLookup.Get(36944));
                    }
                    // The two trailing bytes may be 0x20 followed by 13 or 10, or the pair 13 then
                    // 10; anything else throws.
                    separator = tokenizer.ReadByte();
                    byte terminator = tokenizer.ReadByte();
                    if ((separator == 0x20) && ((terminator == 13) || (terminator == 10)))
                    {
                        continue;
                    }
                    if ((separator != 13) || (terminator != 10))
                    {
                        throw new PDFParseException(StringLookup.Get(37024));
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing for an unencrypted file. Otherwise it loads the encryption object, which is
        /// parsed before any handler exists and so is read without decryption, and installs a
        /// StandardSecurityHandler. With ValidatePasswords on, a wrong password surfaces as a
        /// PDFParseException from that constructor. Objects loaded earlier keep their undecrypted
        /// data, since Load runs only once per object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Authenticate(string ownerPassword, string userPassword)
        {
            if (this.encryptReference < 0)
            {
                return;
            }
            if (!this.objects.ContainsKey(this.encryptReference))
            {
                throw new PDFParseException(StringLookup.Get(37102));
            }
            PdfObject encryptObject = this.objects[this.encryptReference];
            encryptObject.Load(this.data);
            this.securityHandler = new StandardSecurityHandler(encryptObject, this.Ids, ownerPassword, userPassword);
        }

        /// <summary>
        /// Follows the root object to its page tree entry, then to that object's kids array, and
        /// collects the decoded contents stream of each page. Each call replaces contentStreams
        /// with a new list. A missing root, page tree, kids array, page or contents object throws
        /// PDFParseException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadContents()
        {
            if (!this.objects.ContainsKey(this.rootReference))
            {
                throw new PDFParseException(StringLookup.Get(37176));
            }
            PdfObject root = this.objects[this.rootReference];
            root.Load(this.data);
            ObjectReference pagesReference;
            // Asking for an ObjectReference keeps TryGetEntry from resolving the reference, so the
            // raw object number comes back.
            if (!root.TryGetEntry<ObjectReference>(StringLookup.Get(37244), out pagesReference))
            {
                throw new PDFParseException(StringLookup.Get(37258));
            }
            if (!this.objects.ContainsKey(pagesReference))
            {
                throw new PDFParseException(StringLookup.Get(37346));
            }
            PdfObject pages = this.objects[pagesReference];
            pages.Load(this.data);
            object[] kids;
            if (!pages.TryGetEntry<object[]>(StringLookup.Get(37416), out kids))
            {
                throw new PDFParseException(StringLookup.Get(37428));
            }
            // Flattens one level of the page tree: every kid is loaded and any kids array it holds
            // is gathered. If at least one kid has such an array, the gathered list replaces the
            // top-level list; otherwise the top-level kids are taken as pages. Each element must
            // be an ObjectReference, or the foreach cast throws InvalidCastException.
            List<object> nestedKids = new List<object>();
            foreach (ObjectReference kidReference in kids)
            {
                // A kid absent from the table throws KeyNotFoundException from the indexer here,
                // not PDFParseException as in the page loop below.
                PdfObject kid = this.objects[kidReference];
                kid.Load(this.data);
                object[] grandKids;
                if (kid.TryGetEntry<object[]>(StringLookup.Get(37416), out grandKids))
                {
                    nestedKids.AddRange(grandKids);
                }
            }
            if (nestedKids.Count > 0)
            {
                kids = nestedKids.ToArray();
            }
            this.contentStreams = new List<byte[]>();
            foreach (ObjectReference pageReference in kids)
            {
                if (!this.objects.ContainsKey(pageReference))
                {
                    throw new PDFParseException(StringLookup.Get(37510));
                }
                PdfObject page = this.objects[pageReference];
                page.Load(this.data);
                object contents;
                // A page contributes only when one entry has the expected value and its contents
                // entry is a single indirect reference. Reading the entry as object prevents
                // resolution, so the reference itself can be tested. Pages whose contents are an
                // array or a direct value add nothing.
                if ((page.HasEntryValue(StringLookup.Get(37578), StringLookup.Get(37590)) && page.TryGetEntry<object>(StringLookup.Get(37602), out contents)) && (contents is ObjectReference))
                {
                    ObjectReference contentsReference = (ObjectReference) contents;
                    if (!this.objects.ContainsKey(contentsReference))
                    {
                        throw new PDFParseException(StringLookup.Get(37622));
                    }
                    PdfObject contentsObject = this.objects[contentsReference];
                    contentsObject.Load(this.data);
                    // Load has already decoded the stream into the object's chunks; they are
                    // appended here in page order.
                    contentsObject.AppendStreamChunksTo(ref this.contentStreams);
                }
            }
        }

        /// <summary>
        /// Returns null for numbers not in the cross-reference table. Otherwise it loads the object
        /// on first access and returns the same cached instance each time; the int converts
        /// implicitly to an ObjectReference for the lookup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PdfObject GetObject(int number)
        {
            if (!this.objects.ContainsKey(number))
            {
                return null;
            }
            PdfObject result = this.objects[number];
            result.Load(this.data);
            return result;
        }

        /// <summary>
        /// Boxed object number, used both as the key of the object table and as the parsed value of
        /// an indirect reference. Implicit conversions in both directions let ints stand in for it.
        /// Equality and hashing depend only on Number, so a freshly converted key finds an entry
        /// stored under another instance with the same number. Equals also accepts a boxed int with
        /// that number.
        /// </summary>
        private class ObjectReference
        {
            public int Number;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ObjectReference(int number)
            {
                this.Number = number;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override bool Equals(object other)
            {
                if (other is int)
                {
                    return (this.Number == ((int) other));
                }
                return ((other is ObjectReference) && (this.Number == ((ObjectReference) other).Number));
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override int GetHashCode()
            {
                return this.Number.GetHashCode();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static implicit operator int(ObjectReference reference)
            {
                // Dereferences the argument, so converting a null reference throws
                // NullReferenceException.
                return reference.Number;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static implicit operator ObjectReference(int number)
            {
                return new ObjectReference(number);
            }
        }

        /// <summary>
        /// Indirect object located by its cross-reference offset. Until Load runs, only Offset,
        /// Number and Generation are set. Load stores the body's dictionary in Entries through
        /// SetEntries and any stream bytes in StreamChunks through ReadStream. It keeps the last
        /// value read in Value, which TryGetEntry returns when another object refers to this one.
        /// </summary>
        internal class PdfObject
        {
            public int Offset;
            public int Number;
            public int Generation;
            protected Dictionary<string, object> Entries;
            protected List<byte[]> StreamChunks;
            protected PdfDocument Document;
            protected bool IsLoaded = false;
            protected object Value;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public PdfObject(PdfDocument document, int offset, int number, int generation)
            {
                this.Document = document;
                this.Offset = offset;
                this.Number = number;
                this.Generation = generation;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool HasEntryValue(string key, object value)
            {
                if (this.Entries == null)
                {
                    return false;
                }
                object entry;
                return (this.Entries.TryGetValue(key, out entry) && entry.Equals(value));
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SetEntries(Dictionary<string, object> entries)
            {
                if (this.Entries != null)
                {
                    throw new PDFParseException(StringLookup.Get(41252));
                }
                this.Entries = entries;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool TryGetEntry<T>(string key, out T value)
            {
                object entry;
                if ((this.Entries == null) || !this.Entries.TryGetValue(key, out entry))
                {
                    value = default(T);
                    return false;
                }
                if (((entry is ObjectReference) && !typeof(T).Equals(typeof(ObjectReference))) && !typeof(T).Equals(typeof(object)))
                {
                    entry = this.Document.GetObject((int) (entry as ObjectReference)).Value;
                }
                value = (T) entry;
                return true;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void AppendStreamChunksTo(ref List<byte[]> target)
            {
                if (this.StreamChunks != null)
                {
                    target.AddRange(this.StreamChunks);
                }
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void AddStreamChunk(byte[] chunk)
            {
                if (this.StreamChunks == null)
                {
                    this.StreamChunks = new List<byte[]>();
                }
                this.StreamChunks.Add(chunk);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Load(byte[] data)
            {
                if (!this.IsLoaded)
                {
                    this.IsLoaded = true;
                    PdfTokenizer tokenizer = new PdfTokenizer(data, this.Document);
                    // Offset - 1 because ReadByte pre-increments, so the first byte read is the
                    // one at Offset.
                    tokenizer.Position = this.Offset - 1;
                    byte current;
                    // Skips the object number's bytes; the first non-number byte must be
                    // whitespace. The same check follows for the generation.
                    do
                    {
                        current = tokenizer.ReadByte();
                    }
                    while (PdfTokenizer.IsNumberStart(current));
                    if (!PdfTokenizer.IsWhitespace(current))
                    {
                        throw new PDFParseException(StringLookup.Get(41342));
                    }
                    do
                    {
                        current = tokenizer.ReadByte();
                    }
                    while (PdfTokenizer.IsNumberStart(current));
                    if (!PdfTokenizer.IsWhitespace(current))
                    {
                        throw new PDFParseException(StringLookup.Get(41342));
                    }
                    if (!HexEncoding.HexCodec.MatchesAtOffset(tokenizer.ReadBytes(3), PdfDocument.ObjKeyword, 0))
                    {
                        throw new PDFParseException(StringLookup.Get(41406));
                    }
                    object value;
                    // Reads values until ReadObject returns null. That happens at the end-object
                    // keyword, at the null keyword and at any token it does not recognise. For a
                    // dictionary followed by a stream, the stream bytes end up in Value, since the
                    // last non-null value wins.
                    while ((value = tokenizer.ReadObject(this)) != null)
                    {
                        this.Value = value;
                    }
                }
            }
        }

        /// <summary>
        /// Base for encryption handlers. It reads the filter name, which is required and must equal
        /// the subclass's Name, and the optional version, key length and parameters entries.
        /// Optional entries that are missing are left at their defaults, so Version and KeyLength
        /// become 0 and Parameters null.
        /// </summary>
        internal abstract class SecurityHandler
        {
            protected string FilterName;
            protected string SubFilterName;
            protected int Version;
            protected int KeyLength;
            protected Dictionary<string, object> Parameters;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public SecurityHandler(PdfObject encryptObject)
            {
                if (!encryptObject.TryGetEntry<string>(StringLookup.Get(41546), out this.FilterName))
                {
                    throw new PDFParseException(StringLookup.Get(41562));
                }
                encryptObject.TryGetEntry<string>(StringLookup.Get(41662), out this.SubFilterName);
                // Name is a virtual property read during base construction, so an override must
                // not depend on the subclass's own fields; the standard handler returns a fixed
                // lookup string.
                if (!this.FilterName.Equals(this.Name))
                {
                    throw new PDFParseException(StringLookup.Get(41684) + this.FilterName + StringLookup.Get(6106));
                }
                encryptObject.TryGetEntry<int>(StringLookup.Get(41760), out this.Version);
                encryptObject.TryGetEntry<int>(StringLookup.Get(41766), out this.KeyLength);
                encryptObject.TryGetEntry<Dictionary<string, object>>(StringLookup.Get(41782), out this.Parameters);
            }
            protected abstract string Name { get; }
            /// <summary>
            /// Wraps an input stream so that reading from it yields the object's decrypted bytes;
            /// ReadStream calls it with the owning object.
            /// </summary>
            public abstract Stream CreateDecryptionStream(Stream input, PdfObject encryptedObject);
            /// <summary>
            /// Version as read from the dictionary; ReadStream decrypts every stream only when it
            /// is below 4.
            /// </summary>
            public int V
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.Version;
                }
            }
        }

        /// <summary>
        /// Password-based handler. The constructor derives the file key with MD5 from the padded
        /// password, the owner entry, the permissions and the first document ID. When
        /// ValidatePasswords is true, it checks the key against the user entry.
        /// CreateDecryptionStream turns the key into a per-object RC4 key.
        /// </summary>
        internal class StandardSecurityHandler : SecurityHandler
        {
            /// <summary>
            /// 32 bytes used to pad passwords to a fixed length and as the plaintext for the
            /// user-entry check.
            /// </summary>
            private static readonly byte[] PasswordPadding;
            protected int Revision;
            protected byte[] OwnerEntry;
            protected string UserEntry;
            protected int Permissions;
            protected bool EncryptMetadata;
            /// <summary>
            /// Key bytes followed by five spare bytes that CreateDecryptionStream overwrites with
            /// each object's number and generation.
            /// </summary>
            protected byte[] FileKey;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public StandardSecurityHandler(PdfObject encryptObject, string[] ids, string ownerPassword, string userPassword) : base(encryptObject)
            {
                if (!encryptObject.TryGetEntry<int>(StringLookup.Get(41810), out this.Revision))
                {
                    throw new PDFParseException(StringLookup.Get(41816));
                }
                string ownerEntryText;
                if (!encryptObject.TryGetEntry<string>(StringLookup.Get(35812), out ownerEntryText))
                {
                    throw new PDFParseException(StringLookup.Get(41906));
                }
                if (!encryptObject.TryGetEntry<string>(StringLookup.Get(35824), out this.UserEntry))
                {
                    throw new PDFParseException(StringLookup.Get(41996));
                }
                if (!encryptObject.TryGetEntry<int>(StringLookup.Get(42086), out this.Permissions))
                {
                    throw new PDFParseException(StringLookup.Get(42092));
                }
                // When the entry is absent, metadata counts as encrypted for version 4 and above.
                if (!encryptObject.TryGetEntry<bool>(StringLookup.Get(42182), out this.EncryptMetadata))
                {
                    this.EncryptMetadata = this.Version >= 4;
                }
                byte[] documentId = HexEncoding.HexCodec.HexToBytes(ids[0]);
                this.OwnerEntry = HexEncoding.HexCodec.HexToBytes(ownerEntryText);
                // Sized for 32 padded password bytes, the owner entry, four permission bytes, the
                // document ID and four more bytes. Those last four are written only for revision 4
                // with unencrypted metadata; MD5 covers just the first offset bytes, so otherwise
                // the tail stays out of the hash.
                byte[] buffer = new byte[(PasswordPadding.Length + this.OwnerEntry.Length) + 8 + documentId.Length];
                int offset = 0;
                // With no user password, RecoverUserPassword may fill the first 32 bytes from the
                // owner password. If it does, offset becomes 32 and the padding copy below writes
                // nothing. If it returns false, offset stays 0 and the slot is pure padding.
                if (string.IsNullOrEmpty(userPassword))
                {
                    if (this.RecoverUserPassword(this.OwnerEntry, ownerPassword, ref buffer))
                    {
                        offset = PasswordPadding.Length;
                    }
                }
                else
                {
                    byte[] passwordBytes = Encoding.ASCII.GetBytes(userPassword);
                    // A user password is cut to 32 bytes, and the rest of the slot is filled from
                    // the start of the padding; a 5-byte password is followed by the first 27
                    // padding bytes.
                    offset = (passwordBytes.Length > PasswordPadding.Length) ? PasswordPadding.Length : passwordBytes.Length;
                    Array.Copy(passwordBytes, 0, buffer, 0, offset);
                }
                Array.Copy(PasswordPadding, 0, buffer, offset, PasswordPadding.Length - offset);
                offset = PasswordPadding.Length;
                Array.Copy(this.OwnerEntry, 0, buffer, offset, this.OwnerEntry.Length);
                offset += this.OwnerEntry.Length;
                // Permissions are stored little-endian: the value -4 becomes 0xfc, 0xff, 0xff,
                // 0xff.
                buffer[offset] = (byte) this.Permissions;
                buffer[++offset] = (byte) (this.Permissions >> 8);
                buffer[++offset] = (byte) (this.Permissions >> 0x10);
                buffer[++offset] = (byte) (this.Permissions >> 0x18);
                offset++;
                Array.Copy(documentId, 0, buffer, offset, documentId.Length);
                offset += documentId.Length;
                if ((this.Revision == 4) & !this.EncryptMetadata)
                {
                    buffer[offset] = 0xff;
                    buffer[++offset] = 0xff;
                    buffer[++offset] = 0xff;
                    buffer[++offset] = 0xff;
                    offset++;
                }
                MD5 md5 = new MD5CryptoServiceProvider();
                buffer = md5.ComputeHash(buffer, 0, offset);
                // Revision 2 keys are 5 bytes; later revisions use KeyLength bits divided by 8, so
                // 128 gives 16 bytes.
                int keyLength = (this.Revision == 2) ? 5 : (this.KeyLength / 8);
                // For revision 3 and above, the counter runs from 0x31 down to 0, rehashing the
                // first keyLength bytes 50 times; for lower revisions the start value -1 skips the
                // loop.
                for (int round = (this.Revision >= 3) ? 0x31 : -1; round >= 0; round--)
                {
                    buffer = md5.ComputeHash(buffer, 0, keyLength);
                }
                this.FileKey = new byte[keyLength + 5];
                Array.Copy(buffer, 0, this.FileKey, 0, keyLength);
                // The key is kept even when validation is off, so a wrong password then gives a
                // different key instead of an exception.
                if (!PdfDocument.validatePasswords)
                {
                    return;
                }
                // Revision 2 check: the padding is read through RC4 with the file key, giving 32
                // bytes to compare with the user entry.
                if (this.Revision == 2)
                {
                    byte[] rc4Key = new byte[keyLength];
                    Array.Copy(this.FileKey, rc4Key, keyLength);
                    using (Rc4Encryption.Rc4Stream rc4 = new Rc4Encryption.Rc4Stream(new MemoryStream(PasswordPadding), rc4Key))
                    {
                        buffer = new byte[PasswordPadding.Length];
                        if (buffer.Length != rc4.Read(buffer, 0, buffer.Length))
                        {
                            throw new PDFParseException(StringLookup.Get(42216));
                        }
                    }
                }
                else
                {
                    // Later revisions: MD5 of the padding and the document ID gives 16 bytes.
                    // These pass through RC4 20 times, round i using the file key with every byte
                    // XORed with i, so round 0 uses the key unchanged.
                    buffer = new byte[PasswordPadding.Length + documentId.Length];
                    Array.Copy(PasswordPadding, buffer, PasswordPadding.Length);
                    Array.Copy(documentId, 0, buffer, PasswordPadding.Length, documentId.Length);
                    buffer = md5.ComputeHash(buffer);
                    byte[] roundKey = new byte[keyLength];
                    Array.Copy(this.FileKey, roundKey, keyLength);
                    Rc4Encryption.Rc4Stream rc4 = null;
                    for (int round = 0; round < 20; round++)
                    {
                        for (int index = keyLength - 1; index >= 0; index--)
                        {
                            roundKey[index] = (byte) (this.FileKey[index] ^ round);
                        }
                        rc4 = new Rc4Encryption.Rc4Stream(new MemoryStream(buffer), roundKey);
                        if (buffer.Length != rc4.Read(buffer, 0, buffer.Length))
                        {
                            throw new PDFParseException(StringLookup.Get(42216));
                        }
                    }
                    if (rc4 != null)
                    {
                        rc4.Close();
                    }
                }
                // The user entry must decode to 32 bytes. The computed value is 32 bytes for
                // revision 2 and 16 for later ones, in which case only the first 16 stored bytes
                // are compared.
                byte[] expected = HexEncoding.HexCodec.HexToBytes(this.UserEntry);
                if ((expected.Length != 0x20) || ((buffer.Length != 0x10) && (buffer.Length != 0x20)))
                {
                    throw new PDFParseException(StringLookup.Get(42344));
                }
                for (int index = buffer.Length - 1; index >= 0; index--)
                {
                    if (expected[index] != buffer[index])
                    {
                        throw new PDFParseException(StringLookup.Get(42344));
                    }
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Stream CreateDecryptionStream(Stream input, PdfObject encryptedObject)
            {
                int index = this.FileKey.Length - 5;
                this.FileKey[index] = (byte) encryptedObject.Number;
                this.FileKey[++index] = (byte) (encryptedObject.Number >> 8);
                this.FileKey[++index] = (byte) (encryptedObject.Number >> 0x10);
                this.FileKey[++index] = (byte) encryptedObject.Generation;
                this.FileKey[++index] = (byte) (encryptedObject.Generation >> 8);
                MD5 md5 = new MD5CryptoServiceProvider();
                // ++index turns the last written slot's index into the number of bytes to hash.
                byte[] hash = md5.ComputeHash(this.FileKey, 0, ++index);
                if (index > 0x10)
                {
                    index = 0x10;
                }
                byte[] objectKey = new byte[index];
                Array.Copy(hash, 0, objectKey, 0, index);
                return new Rc4Encryption.Rc4Stream(input, objectKey);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private bool RecoverUserPassword(byte[] ownerEntry, string ownerPassword, ref byte[] target)
            {
                if (string.IsNullOrEmpty(ownerPassword))
                {
                    return false;
                }
                byte[] hash = new byte[PasswordPadding.Length];
                byte[] passwordBytes = Encoding.ASCII.GetBytes(ownerPassword);
                int length = (passwordBytes.Length > PasswordPadding.Length) ? PasswordPadding.Length : passwordBytes.Length;
                Array.Copy(passwordBytes, 0, hash, 0, length);
                Array.Copy(PasswordPadding, 0, hash, length, PasswordPadding.Length - length);
                MD5 md5 = new MD5CryptoServiceProvider();
                hash = md5.ComputeHash(hash);
                length = (this.Revision == 2) ? 5 : (this.KeyLength / 8);
                // Same extra-hash rule as the constructor: 50 rounds for revision 3 and above,
                // none below.
                int hashRound = (this.Revision >= 3) ? 0x31 : -1;
                while (hashRound >= 0)
                {
                    hash = md5.ComputeHash(hash, 0, length);
                    hashRound--;
                }
                byte[] key = new byte[length];
                Array.Copy(hash, 0, key, 0, length);
                byte[] decrypted = new byte[ownerEntry.Length];
                Array.Copy(ownerEntry, decrypted, ownerEntry.Length);
                // The XOR steps are cumulative. The first mask 0x13 turns key K into K^19, and
                // each next mask (round+1)^round moves it one lower; for example 19^18 = 1 gives
                // K^18. The 20 passes thus use K^19 down to K^0.
                byte mask = 0x13;
                int round = 0x13;
                while (round >= 0)
                {
                    for (int index = length - 1; index >= 0; index--)
                    {
                        key[index] ^= mask;
                    }
                    using (Rc4Encryption.Rc4Stream rc4 = new Rc4Encryption.Rc4Stream(new MemoryStream(decrypted), key))
                    {
                        if (decrypted.Length != rc4.Read(decrypted, 0, decrypted.Length))
                        {
                            throw new PDFParseException(StringLookup.Get(42392));
                        }
                        round--;
                        mask = (byte) ((round + 1) ^ round);
                    }
                }
                Array.Copy(decrypted, 0, target, 0, PasswordPadding.Length);
                return true;
            }

            /// <summary>
            /// Compared by the base constructor with the encryption dictionary's filter name.
            /// </summary>
            protected override string Name
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return StringLookup.Get(41790);
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static StandardSecurityHandler()
            {
                PasswordPadding = new byte[] { 0x28, 0xbf, 0x4e, 0x5e, 0x4e, 0x75, 0x8a, 0x41, 0x64, 0, 0x4e, 0x56, 0xff, 0xfa, 1, 8, 
            0x2e, 0x2e, 0, 0xb6, 0xd0, 0x68, 0x3e, 0x80, 0x2f, 12, 0xa9, 0xfe, 100, 0x53, 0x69, 0x7a };
            }
        }

        /// <summary>
        /// Cursor over the raw file bytes. Position is the index of the last byte consumed and
        /// starts at -1; most reads pre-increment and leave Position on the final byte they used.
        /// Callers often set it to one byte before a target. The document is held only so
        /// ReadStream can reach its security handler; with a null document, streams are not
        /// decrypted before the filters.
        /// </summary>
        internal class PdfTokenizer
        {
            public byte[] Data;
            public int Position;
            private PdfDocument document;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public PdfTokenizer(byte[] data, PdfDocument document)
            {
                this.Data = data;
                this.Position = -1;
                this.document = document;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public byte[] ReadLine()
            {
                int start = this.Position + 1;
                do
                {
                }
                while (!IsEol(this.ReadByte()));
                byte[] line = new byte[this.Position - start];
                Array.Copy(this.Data, start, line, 0, this.Position - start);
                this.Position++;
                if ((this.Position >= this.Data.Length) || !IsEol(this.Data[this.Position]))
                {
                    this.Position--;
                }
                return line;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public byte[] ReadLineBackward()
            {
                int end = this.Position - 1;
                do
                {
                }
                while (!IsEol(this.ReadByteBackward()));
                byte[] line = new byte[end - this.Position];
                Array.Copy(this.Data, this.Position + 1, line, 0, end - this.Position);
                this.Position--;
                if ((this.Position < 0) || !IsEol(this.Data[this.Position]))
                {
                    this.Position++;
                }
                return line;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public byte[] Peek(int count)
            {
                if ((this.Position + count) >= this.Data.Length)
                {
                    count = this.Data.Length - this.Position;
                }
                byte[] result = new byte[count];
                Array.Copy(this.Data, this.Position + 1, result, 0, count);
                return result;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Stream OpenStream(int length)
            {
                this.Position++;
                return new MemoryStream(this.Data, this.Position, length);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public byte ReadByte()
            {
                this.Position++;
                if ((this.Position >= 0) && (this.Position < this.Data.Length))
                {
                    return this.Data[this.Position];
                }
                throw new PDFParseException(StringLookup.Get(42520));
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private byte ReadByteBackward()
            {
                this.Position--;
                if (this.Position >= 0)
                {
                    return this.Data[this.Position];
                }
                throw new PDFParseException(StringLookup.Get(42554));
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public byte[] ReadBytes(int count)
            {
                if ((this.Position + count) >= this.Data.Length)
                {
                    throw new PDFParseException(StringLookup.Get(42600));
                }
                byte[] result = new byte[count];
                this.Position++;
                Array.Copy(this.Data, this.Position, result, 0, count);
                this.Position += count - 1;
                return result;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public byte SkipWhitespace()
            {
                byte current;
                do
                {
                    current = this.ReadByte();
                }
                while (IsEol(current) || IsWhitespace(current));
                return current;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public object ReadObject(PdfObject owner)
            {
                byte current;
                do
                {
                    current = this.ReadByte();
                }
                while (IsEol(current) || IsWhitespace(current));
                // Stepping back leaves the first non-blank byte unconsumed and visible to Peek;
                // six bytes are enough for every keyword tested here.
                this.Position--;
                byte[] ahead = this.Peek(6);
                if (HexEncoding.HexCodec.MatchesAtOffset(ahead, PdfDocument.EndObjKeyword, 0))
                {
                    return null;
                }
                // The two-byte dictionary opener must be tested before the single-byte hex-string
                // test below, since both begin with byte 60.
                if (HexEncoding.HexCodec.MatchesAtOffset(ahead, PdfDocument.DictionaryStart, 0))
                {
                    this.Position += 2;
                    Dictionary<string, object> entries = this.ReadDictionary();
                    if (owner != null)
                    {
                        owner.SetEntries(entries);
                    }
                    return entries;
                }
                // A stream is valid only after its object's dictionary has been read, because the
                // length entry must already be in Entries. The keyword must be followed by an
                // optional 13 and then 10 before the data.
                if (HexEncoding.HexCodec.MatchesAtOffset(ahead, PdfDocument.StreamKeyword, 0))
                {
                    int length;
                    if ((owner == null) || !owner.TryGetEntry<int>(StringLookup.Get(41766), out length))
                    {
                        throw new PDFParseException(StringLookup.Get(42634));
                    }
                    this.Position += 6;
                    current = this.ReadByte();
                    if (current == 13)
                    {
                        current = this.ReadByte();
                    }
                    if (current != 10)
                    {
                        throw new PDFParseException(StringLookup.Get(42732));
                    }
                    return this.ReadStream(length, owner);
                }
                if (ahead[0] == 0x5b)
                {
                    this.Position++;
                    return this.ReadArray();
                }
                if (ahead[0] == 0x2f)
                {
                    this.Position++;
                    return this.ReadName();
                }
                if (IsNumberStart(ahead[0]))
                {
                    return this.ReadNumberOrReference();
                }
                if (ahead[0] == 40)
                {
                    this.Position++;
                    return this.ReadLiteralString();
                }
                if (ahead[0] == 60)
                {
                    this.Position++;
                    return this.ReadHexString();
                }
                // Bare words are read letter by letter. Only the three keywords are consumed;
                // other words fall through to return null without moving.
                if (IsLetter(ahead[0]))
                {
                    int wordStart = this.Position + 1;
                    int wordEnd = wordStart;
                    while ((wordEnd < this.Data.Length) && IsLetter(this.Data[wordEnd]))
                    {
                        wordEnd++;
                    }
                    string keyword = Encoding.ASCII.GetString(this.Data, wordStart, wordEnd - wordStart);
                    if (keyword == "true")
                    {
                        this.Position = wordEnd - 1;
                        return true;
                    }
                    if (keyword == "false")
                    {
                        this.Position = wordEnd - 1;
                        return false;
                    }
                    if (keyword == "null")
                    {
                        this.Position = wordEnd - 1;
                        return null;
                    }
                }
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public PDFOperator ReadOperator()
            {
                PDFOperator result = new PDFOperator();
                byte current;
                while (!IsEol(current = this.ReadByte()))
                {
                    if (IsWhitespace(current))
                    {
                        continue;
                    }
                    if (IsLetter(current))
                    {
                        int start = this.Position;
                        do
                        {
                            current = this.ReadByte();
                        }
                        while (IsLetter(current));
                        // When the loop exits, the byte after the letters has already been
                        // consumed, so the next read starts after it.
                        result.Operator = Encoding.ASCII.GetString(this.Data, start, this.Position - start);
                        break;
                    }
                    if (IsNumberStart(current))
                    {
                        // The first byte was consumed by the loop; stepping back lets ReadNumber
                        // see the sign or first digit.
                        this.Position--;
                        result.AddArg(this.ReadNumber());
                    }
                    else if (0x2f == current)
                    {
                        result.AddArg(this.ReadName());
                    }
                    else if (0x5b == current)
                    {
                        result.AddArg(this.ReadArray());
                    }
                    else if (40 == current)
                    {
                        result.AddArg(this.ReadLiteralString());
                    }
                    else if (60 == current)
                    {
                        result.AddArg(this.ReadHexString());
                    }
                }
                return result;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Dictionary<string, object> ReadDictionary()
            {
                Dictionary<string, object> entries = new Dictionary<string, object>();
                byte current;
                while ((current = this.SkipWhitespace()) == 0x2f)
                {
                    string key = this.ReadName();
                    object value = this.ReadObject(null);
                    entries[key] = value;
                }
                if (current == 0x3e)
                {
                    if (this.ReadByte() != 0x3e)
                    {
                        throw new PDFParseException(StringLookup.Get(42784));
                    }
                    return entries;
                }
                throw new PDFParseException(StringLookup.Get(42860));
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public byte[] ReadStream(int length, PdfObject owner)
            {
                int start = this.Position;
                // Eleven bytes are reserved after the data: up to two break bytes plus the
                // nine-byte end keyword, which is also why Peek reads 11.
                if ((length < 0) || (start < 0) || (length >= ((this.Data.Length - start) - 11)))
                {
                    throw new PDFParseException(StringLookup.Get(42928));
                }
                this.Position += length;
                byte[] tail = this.Peek(11);
                int skip = 0;
                // Accepts 13 or 10, optionally followed by 10, before the keyword. For data ending
                // at offset 99 followed by 13 10, skip is 2 and the keyword is checked from offset
                // 102.
                if ((tail[0] == 10) || (tail[0] == 13))
                {
                    skip++;
                    if (tail[1] == 10)
                    {
                        skip++;
                    }
                }
                if (!HexEncoding.HexCodec.MatchesAtOffset(tail, PdfDocument.EndStreamKeyword, skip))
                {
                    throw new PDFParseException(StringLookup.Get(42928));
                }
                // Rewinds so that OpenStream, which steps one byte forward, starts exactly at the
                // first data byte.
                this.Position = start;
                Stream stream = this.OpenStream(length);
                this.Position = start + length + skip + PdfDocument.EndStreamKeyword.Length;
                try
                {
                    string[] filters;
                    object filterEntry = null;
                    // A single filter name is wrapped in a one-element array. When decode
                    // parameters are present, their count must match the filter count.
                    if ((owner != null) && owner.TryGetEntry<object>(StringLookup.Get(41546), out filterEntry))
                    {
                        if (!filterEntry.GetType().IsArray)
                        {
                            filterEntry = new string[] { (string) filterEntry };
                        }
                        object decodeParameters = null;
                        if ((owner != null) && owner.TryGetEntry<object>(StringLookup.Get(42988), out decodeParameters))
                        {
                            if (!decodeParameters.GetType().IsArray)
                            {
                                decodeParameters = new Dictionary<string, object>[] { (Dictionary<string, object>) decodeParameters };
                            }
                            if ((decodeParameters as object[]).Length != (filterEntry as object[]).Length)
                            {
                                throw new PDFParseException(StringLookup.Get(43014));
                            }
                        }
                        filters = Array.ConvertAll<object, string>(filterEntry as object[], x => x.ToString());
                    }
                    else
                    {
                        filters = new string[0];
                    }
                    // Handlers with V below 4 decrypt every stream before any filter. Otherwise
                    // decryption happens only through one specific filter name, which must be
                    // first in the list.
                    if (((this.document != null) && (this.document.securityHandler != null)) && (this.document.securityHandler.V < 4))
                    {
                        stream = this.document.securityHandler.CreateDecryptionStream(stream, owner);
                    }
                    // Each filter wraps the current stream, so the first one listed is undone
                    // first when reading. Four names are passed over without wrapping, and an
                    // unknown name throws.
                    for (int index = 0; index < filters.Length; index++)
                    {
                        string filter = filters[index];
                        if (filter == StringLookup.Get(43114))
                        {
                            stream = new AsciiHexFilters.AsciiHexDecodeStream(stream);
                        }
                        else if (filter == StringLookup.Get(43146))
                        {
                            stream = new Ascii85Filters.Ascii85DecodeStream(stream);
                        }
                        else if ((filter == StringLookup.Get(43176)) || (filter == StringLookup.Get(43198)))
                        {
                            stream = new CompressionFilters.DecompressionStream(stream);
                        }
                        else if (filter == StringLookup.Get(43224))
                        {
                            stream = new RunLengthFilters.RunLengthStream(stream);
                        }
                        else if ((filter == StringLookup.Get(43258)) || (filter == StringLookup.Get(43290)) || (filter == StringLookup.Get(43316)) || (filter == StringLookup.Get(43338)))
                        {
                            continue;
                        }
                        else if (filter == StringLookup.Get(43360))
                        {
                            if (index != 0)
                            {
                                throw new PDFParseException(StringLookup.Get(43374));
                            }
                            stream = this.document.securityHandler.CreateDecryptionStream(stream, owner);
                        }
                        else
                        {
                            throw new PDFParseException(StringLookup.Get(43420) + filters[index] + StringLookup.Get(6106));
                        }
                    }
                    // Drains the chain in 8 KB reads, giving the fully decoded content.
                    byte[] chunk = new byte[0x2000];
                    using (MemoryStream output = new MemoryStream())
                    {
                        int read;
                        while ((read = stream.Read(chunk, 0, 0x2000)) > 0)
                        {
                            output.Write(chunk, 0, read);
                        }
                        byte[] content = output.ToArray();
                        if (owner != null)
                        {
                            owner.AddStreamChunk(content);
                        }
                        return content;
                    }
                }
                finally
                {
                    if (stream != null)
                    {
                        stream.Close();
                    }
                }
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public object[] ReadArray()
            {
                List<object> items = new List<object>();
                while (true)
                {
                    if (this.SkipWhitespace() == 0x5d)
                    {
                        return items.ToArray();
                    }
                    this.Position--;
                    items.Add(this.ReadObject(null));
                }
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public string ReadName()
            {
                int start = this.Position + 1;
                do
                {
                }
                while (IsRegular(this.ReadByte()));
                int length = this.Position-- - start;
                byte[] name = new byte[length];
                Array.Copy(this.Data, start, name, 0, length);
                return Encoding.ASCII.GetString(name);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public string ReadLiteralString()
            {
                int depth = 1;
                StringBuilder result = new StringBuilder();
                while (depth > 0)
                {
                    byte current = this.ReadByte();
                    if (0x5c == current)
                    {
                        byte[] escape = this.Peek(3);
                        if ((0x28 == escape[0]) || (0x29 == escape[0]))
                        {
                            result.Append(Convert.ToChar(escape[0]));
                            this.Position++;
                        }
                        else if (0x6e == escape[0])
                        {
                            result.Append('\n');
                            this.Position++;
                        }
                        else if (0x72 == escape[0])
                        {
                            result.Append('\r');
                            this.Position++;
                        }
                        else if (0x74 == escape[0])
                        {
                            result.Append('\t');
                            this.Position++;
                        }
                        else if (0x62 == escape[0])
                        {
                            result.Append('\b');
                            this.Position++;
                        }
                        else if (0x66 == escape[0])
                        {
                            result.Append('\f');
                            this.Position++;
                        }
                        else if (0x5c == escape[0])
                        {
                            result.Append('\\');
                            this.Position++;
                        }
                        else if (IsDigit(escape[0]))
                        {
                            // Up to three octal digits: 1, 0, 1 gives 1*64 + 0*8 + 1 = 65.
                            // Position advances once per extra digit and once more for the first.
                            int value = escape[0] - 0x30;
                            int digits = 1;
                            while ((digits < 3) && IsDigit(escape[digits]))
                            {
                                value = (value * 8) + (escape[digits] - 0x30);
                                digits++;
                                this.Position++;
                            }
                            result.Append(Convert.ToChar(value));
                            this.Position++;
                        }
                        else
                        {
                            result.Append(Convert.ToChar(escape[0]));
                            this.Position++;
                        }
                    }
                    else if (current == 40)
                    {
                        depth++;
                    }
                    else if (current == 0x29)
                    {
                        depth--;
                    }
                    else
                    {
                        result.Append(Convert.ToChar(current));
                    }
                }
                return result.ToString();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public string ReadHexString()
            {
                byte current;
                StringBuilder result = new StringBuilder();
                while (0x3e != (current = this.ReadByte()))
                {
                    if (IsHexDigit(current))
                    {
                        result.Append(Convert.ToChar(current));
                    }
                }
                if ((result.Length % 2) != 0)
                {
                    result.Append('0');
                }
                return result.ToString();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public object ReadNumberOrReference()
            {
                object number = this.ReadNumber();
                if (number is double)
                {
                    return number;
                }
                byte next = this.ReadByte();
                int position = this.Position;
                if (IsWhitespace(next) && IsNumberStart(this.SkipWhitespace()))
                {
                    this.Position--;
                    this.ReadNumber();
                    if (IsWhitespace(this.ReadByte()) && (this.ReadByte() == 0x52))
                    {
                        return new ObjectReference((int) number);
                    }
                }
                // position is the byte after the number, so position - 1 is the number's last
                // byte, and that following byte stays unread.
                this.Position = position - 1;
                return number;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public object ReadNumber()
            {
                int sign = 1;
                byte current = this.ReadByte();
                if (0x2d == current)
                {
                    sign = -1;
                }
                else
                {
                    // Without a sign, the peeked byte is given back so the digit loop reads it.
                    this.Position--;
                }
                int integer = 0;
                while (IsDigit(current = this.ReadByte()))
                {
                    integer = ((integer * 10) + current) - 0x30;
                }
                if (0x2e == current)
                {
                    double value = integer;
                    int divisor = 1;
                    while (IsDigit(current = this.ReadByte()))
                    {
                        value += (double) (current - 0x30) / (double) (divisor *= 10);
                    }
                    this.Position--;
                    return (sign * value);
                }
                this.Position--;
                return (sign * integer);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static bool IsEol(byte value)
            {
                // Only 10 and 13 count as line breaks.
                return ((value == 10) || (value == 13));
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static bool IsWhitespace(byte value)
            {
                // Only 9 and 0x20. Line breaks are tested separately with IsEol, so callers that
                // skip blanks check both.
                return ((value == 9) || (value == 0x20));
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static bool IsDelimiter(byte value)
            {
                return (value == 40) || (value == 0x29) || (value == 60) || (value == 0x3e) || (value == 0x5b) || (value == 0x5d) || (value == 123) || (value == 0x7d) || (value == 0x2f) || (value == 0x25);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static bool IsRegular(byte value)
            {
                // Any byte that is not a break, blank or delimiter; ReadName uses it to find where
                // a name ends.
                return (!IsEol(value) && (!IsWhitespace(value) && !IsDelimiter(value)));
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static bool IsDigit(byte value)
            {
                return ((0x30 <= value) && (value <= 0x39));
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static bool IsNumberStart(byte value)
            {
                // Digits and the two sign bytes 0x2b and 0x2d. Load also uses it to step over the
                // object and generation numbers.
                return (IsDigit(value) || ((value == 0x2b) || (value == 0x2d)));
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static bool IsLetter(byte value)
            {
                // ASCII letters only; it bounds keywords in ReadObject and operators in
                // ReadOperator.
                return (((0x41 <= value) && (value <= 0x5a)) || ((0x61 <= value) && (value <= 0x7a)));
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static bool IsHexDigit(byte value)
            {
                // ASCII hex digits in either case; ReadHexString drops every other byte.
                return (IsDigit(value) || (((0x41 <= value) && (value <= 70)) || ((0x61 <= value) && (value <= 0x66))));
            }
        }
    }
}
