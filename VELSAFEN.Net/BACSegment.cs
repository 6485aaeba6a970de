using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace VELSAFEN.Net
{
    /// <summary>
    /// One segment of a FinTS/HBCI message: a header (type, number, version, reference) and data element groups,
    /// each holding data elements. Elements are addressed by group and element name (from the segment's syntax,
    /// see <see cref="BACSyntaxSegment"/>) or by position; the text form is the FinTS syntax, e.g. <c>HISALS:5:6:4+1+1+0'</c>.
    /// </summary>
    public class BACSegment
    {
        /// <summary>Latin-1: FinTS text and binary data keep one byte per character.</summary>
        internal static readonly Encoding WireEncoding = Encoding.GetEncoding(28591);

        private readonly List<Group> groups = new List<Group>();

        public BACSegment()
        {
        }

        public BACSegment(string type, int version)
        {
            Type = type;
            Version = version;
        }

        public string Type { get; set; }

        public int Version { get; set; }

        /// <summary>The segment number within its message.</summary>
        public int Number { get; set; }

        /// <summary>The number of the order segment this segment answers (0 = none).</summary>
        public int Reference { get; set; }

        /// <summary>The syntax that names this segment's groups and elements, or null if none is known.</summary>
        public BACSyntaxSegment Syntax
        {
            get { return BACSyntaxSegment.Find(Type, Version); }
        }

        /// <summary>The FinTS text of the segment.</summary>
        public object NativeContent
        {
            get { return nativeContent ?? ToString(); }
            set { nativeContent = value; }
        }

        private object nativeContent;

        /// <summary>Gets or sets an element; <paramref name="de"/> is an element name or its 1-based position.</summary>
        public object this[object deg, object de]
        {
            get
            {
                Group g = FindGroup(Convert.ToString(deg, CultureInfo.InvariantCulture), false);
                if (g == null)
                    return null;
                Element e = g.Find(de, false);
                return e == null ? null : e.Value;
            }
            set
            {
                Group g = FindGroup(Convert.ToString(deg, CultureInfo.InvariantCulture), true);
                g.Find(de, true).Value = value;
            }
        }

        /// <summary>Element <paramref name="element"/> of group <paramref name="group"/> by position (both 0-based); null if unset.</summary>
        public object this[int group, int element]
        {
            get
            {
                if (group < 0 || group >= groups.Count)
                    return null;
                Element e = groups[group].Find(element + 1, false);
                return e == null ? null : e.Value;
            }
            set
            {
                BACSyntaxSegment syntax = Syntax;
                while (groups.Count <= group)
                    groups.Add(new Group(syntax == null ? (groups.Count + 1).ToString(CultureInfo.InvariantCulture) : syntax.GroupName(groups.Count + 1), syntax));
                groups[group].Find(element + 1, true).Value = value;
            }
        }

        public bool Exists(string deg, string de)
        {
            Group g = FindGroup(deg, false);
            return g != null && g.Find(de, false) != null;
        }

        public string GetDEString(string deg, int n)
        {
            object value = this[deg, n];
            return value == null ? null : FormatValue(value);
        }

        public void SetDEString(string deg, int n, string value)
        {
            this[deg, n] = value;
        }

        /// <summary>The 1-based position of the group, or -1.</summary>
        public int FindDEGPos(string deg, int n)
        {
            for (int i = 0; i < groups.Count; i++)
                if (groups[i].Name == deg && (n <= 1 || groups[i].Find(n, false) != null))
                    return i + 1;
            return -1;
        }

        public int GetDEGPos(string deg)
        {
            return FindDEGPos(deg, 1);
        }

        public int GetDEGPos(string deg, int n)
        {
            return FindDEGPos(deg, n);
        }

        /// <summary>Reads element <paramref name="n"/> of the group at position <paramref name="pos"/> as a number.</summary>
        public int GetGDInteger(int pos, string de, int n)
        {
            if (pos < 1 || pos > groups.Count)
                return 0;
            Element e = groups[pos - 1].Find(string.IsNullOrEmpty(de) ? (object)n : de, false);
            return e == null || e.Value == null ? 0 : Convert.ToInt32(e.Value, CultureInfo.InvariantCulture);
        }

        public DateTime GetGDDate(int pos, string de, int n)
        {
            if (pos < 1 || pos > groups.Count)
                return DateTime.MinValue;
            Element e = groups[pos - 1].Find(string.IsNullOrEmpty(de) ? (object)n : de, false);
            return e == null || e.Value == null ? DateTime.MinValue : ParseValue(FormatValue(e.Value), "dat") as DateTime? ?? DateTime.MinValue;
        }

        /// <summary>Sets the group of the ordering account from the account's data.</summary>
        public void InsertOrderingAccount(BACAccount account)
        {
            this[Tools.DE_KTF1, Tools.DE_UNTERKONTO] = account.AccountNumber;
            this[Tools.DE_KTF1, Tools.DE_SUBACCOUNT] = account.SubAccountNumber;
            this[Tools.DE_KTF1, Tools.DE_LAENDERKENNZEICHEN] = account.CountryCode;
            this[Tools.DE_KTF1, Tools.DE_BLZ] = account.BankCode;
        }

        /// <summary>Checks the segment against its syntax: a type, a version, and values of the element types.</summary>
        public void Verify()
        {
            if (string.IsNullOrEmpty(Type) || Version < 0)
                throw new BACException(BACException.Types.SyntaxError, "Segment without type or version.");
            BACSyntaxSegment syntax = Syntax;
            if (syntax == null)
                return;
            foreach (Group g in groups)
            {
                foreach (Element e in g.Elements)
                {
                    BACSyntaxElement se = syntax.FindElement(g.Name, e.Name);
                    if (se != null && e.Value is string && se.DataType != "an" && ((string)e.Value).Length > 0 &&
                        ParseValue((string)e.Value, se.DataType) is string)
                        throw new BACException(BACException.Types.SyntaxError,
                            string.Format("{0}: value '{1}' of {2}/{3} is not of type {4}.", Type, e.Value, g.Name, e.Name, se.DataType));
                }
            }
        }

        /// <summary>Loads the segment from its FinTS text.</summary>
        public void Load(byte[] data)
        {
            string text = WireEncoding.GetString(data);
            int pos = 0;
            Parse(text, ref pos);
        }

        /// <summary>Writes the segment's FinTS text.</summary>
        public void Save(Stream stream)
        {
            byte[] data = WireEncoding.GetBytes(ToString());
            stream.Write(data, 0, data.Length);
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(Type).Append(':').Append(Number).Append(':').Append(Version);
            if (Reference > 0)
                sb.Append(':').Append(Reference);
            int last = groups.Count;
            while (last > 0 && groups[last - 1].IsEmpty)
                last--;
            for (int i = 0; i < last; i++)
            {
                sb.Append('+');
                List<Element> elements = groups[i].Elements;
                int lastElement = elements.Count;
                while (lastElement > 0 && elements[lastElement - 1].Value == null)
                    lastElement--;
                for (int j = 0; j < lastElement; j++)
                {
                    if (j > 0)
                        sb.Append(':');
                    if (elements[j].Value != null)
                        sb.Append(Escape(elements[j].Value));
                }
            }
            sb.Append('\'');
            return sb.ToString();
        }

        /// <summary>Parses one segment from <paramref name="text"/> at <paramref name="pos"/>, up to and with its end mark.</summary>
        internal void Parse(string text, ref int pos)
        {
            groups.Clear();
            List<List<string>> raw = new List<List<string>>();
            List<string> current = new List<string>();
            StringBuilder value = new StringBuilder();
            bool binaryElement = false;
            while (pos < text.Length)
            {
                char c = text[pos++];
                if (c == '?' && pos < text.Length)
                    value.Append(text[pos++]);
                else if (c == '@' && value.Length == 0)
                {
                    int end = text.IndexOf('@', pos);
                    int length = int.Parse(text.Substring(pos, end - pos), CultureInfo.InvariantCulture);
                    value.Append(text, end + 1, length);
                    pos = end + 1 + length;
                    binaryElement = true;
                }
                else if (c == ':' || c == '+' || c == '\'')
                {
                    current.Add(binaryElement ? "@" + value : value.ToString());
                    value.Clear();
                    binaryElement = false;
                    if (c != ':')
                    {
                        raw.Add(current);
                        current = new List<string>();
                    }
                    if (c == '\'')
                        break;
                }
                else
                    value.Append(c);
            }
            if (raw.Count == 0 || raw[0].Count < 3)
                throw new BACException(BACException.Types.SyntaxError, "Invalid segment header.");
            Type = raw[0][0].Trim();
            Number = int.Parse(raw[0][1], CultureInfo.InvariantCulture);
            Version = int.Parse(raw[0][2], CultureInfo.InvariantCulture);
            Reference = raw[0].Count > 3 && raw[0][3].Length > 0 ? int.Parse(raw[0][3], CultureInfo.InvariantCulture) : 0;

            BACSyntaxSegment syntax = Syntax;
            for (int i = 1; i < raw.Count; i++)
            {
                Group g = new Group(syntax == null ? i.ToString(CultureInfo.InvariantCulture) : syntax.GroupName(i), syntax);
                groups.Add(g);
                for (int j = 0; j < raw[i].Count; j++)
                {
                    Element e = g.Find(j + 1, true);
                    string s = raw[i][j];
                    if (s.StartsWith("@", StringComparison.Ordinal))
                        e.Value = WireEncoding.GetBytes(s.Substring(1));
                    else if (s.Length > 0)
                    {
                        BACSyntaxElement se = syntax == null ? null : syntax.FindElement(g.Name, e.Name);
                        e.Value = se == null ? s : ParseValue(s, se.DataType);
                    }
                }
            }
        }

        /// <summary>The element values of each group, in order.</summary>
        internal List<object[]> GetGroups()
        {
            return groups.ConvertAll(g => g.Elements.ConvertAll(e => e.Value).ToArray());
        }

        private Group FindGroup(string name, bool create)
        {
            BACSyntaxSegment syntax = Syntax;
            int position = syntax == null ? -1 : syntax.GroupPosition(name);
            foreach (Group g in groups)
                if (g.Name == name || (position > 0 && syntax.GroupPosition(g.Name) == position))
                    return g;
            if (!create)
                return null;
            if (position > 0)
            {
                while (groups.Count < position - 1)
                    groups.Add(new Group(syntax.GroupName(groups.Count + 1), syntax));
                if (groups.Count >= position && groups[position - 1].IsEmpty)
                {
                    groups[position - 1] = new Group(name, syntax);
                    return groups[position - 1];
                }
            }
            Group group = new Group(name, syntax);
            groups.Add(group);
            return group;
        }

        /// <summary>The text form of a value: dates yyyyMMdd, J/N, amounts with a decimal comma.</summary>
        internal static string FormatValue(object value)
        {
            if (value is DateTime)
                return ((DateTime)value).ToString("yyyyMMdd", CultureInfo.InvariantCulture);
            if (value is bool)
                return (bool)value ? "J" : "N";
            if (value is decimal)
                return ((decimal)value).ToString("0.00########", CultureInfo.InvariantCulture).Replace('.', ',');
            if (value is byte[])
                return WireEncoding.GetString((byte[])value);
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>Reads a text value as the syntax type (dat, jn, num, wrt, bin, an); text that does not fit stays text.</summary>
        internal static object ParseValue(string s, string dataType)
        {
            switch (dataType)
            {
                case "dat":
                    DateTime date;
                    if (DateTime.TryParseExact(s, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                        return date;
                    break;
                case "jn":
                    if (s == "J" || s == "N")
                        return s == "J";
                    break;
                case "num":
                    int number;
                    if (int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                        return number;
                    break;
                case "wrt":
                    decimal amount;
                    if (decimal.TryParse(s.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out amount))
                        return amount;
                    break;
                case "bin":
                    return WireEncoding.GetBytes(s);
            }
            return s;
        }

        private static string Escape(object value)
        {
            if (value is Swift.BACSwiftStatement || value is Swift.BACSwiftStatementOfHoldings)
                value = WireEncoding.GetBytes(value.ToString());
            if (value is BACSepaMessage)
                value = Encoding.UTF8.GetBytes(value.ToString());
            if (value is byte[])
            {
                byte[] data = (byte[])value;
                return "@" + data.Length.ToString(CultureInfo.InvariantCulture) + "@" + WireEncoding.GetString(data);
            }
            StringBuilder sb = new StringBuilder();
            foreach (char c in FormatValue(value))
            {
                if (c == '?' || c == '@' || c == ':' || c == '+' || c == '\'')
                    sb.Append('?');
                sb.Append(c);
            }
            return sb.ToString();
        }

        private class Element
        {
            public string Name;
            public object Value;
        }

        private class Group
        {
            public readonly string Name;
            public readonly List<Element> Elements = new List<Element>();
            private readonly BACSyntaxSegment syntax;

            public Group(string name, BACSyntaxSegment syntax)
            {
                Name = name;
                this.syntax = syntax;
            }

            public bool IsEmpty
            {
                get { return Elements.TrueForAll(e => e.Value == null); }
            }

            /// <summary>Finds an element by name or by 1-based position (an int).</summary>
            public Element Find(object key, bool create)
            {
                if (key is int)
                {
                    int n = (int)key;
                    while (create && Elements.Count < n)
                        Elements.Add(new Element { Name = syntax == null ? (Elements.Count + 1).ToString(CultureInfo.InvariantCulture) : syntax.ElementName(Name, Elements.Count + 1) });
                    return n >= 1 && n <= Elements.Count ? Elements[n - 1] : null;
                }
                string name = Convert.ToString(key, CultureInfo.InvariantCulture);
                int position = syntax == null ? -1 : syntax.ElementPosition(Name, name);
                foreach (Element e in Elements)
                    if (e.Name == name || (position > 0 && syntax.ElementPosition(Name, e.Name) == position))
                        return e;
                if (!create)
                    return null;
                if (position > 0)
                {
                    // An element written under a name the syntax does not know may hold the place: then it is added.
                    Element e = Find(position, true);
                    if (e.Value == null || syntax.ElementPosition(Name, e.Name) == position)
                    {
                        e.Name = name;
                        return e;
                    }
                }
                Element added = new Element { Name = name };
                Elements.Add(added);
                return added;
            }
        }
    }

    /// <summary>A list of segments, as the bank parameter data (BPD) or the response segments of an order.</summary>
    public class BACSegments : List<BACSegment>
    {
        private int version;

        /// <summary>The BPD version: from the HIBPA segment if there is one.</summary>
        public int Version
        {
            get
            {
                BACSegment bpa = Find(s => s.Type == "HIBPA");
                return bpa != null ? bpa.GetGDInteger(1, null, 1) : version;
            }
            set { version = value; }
        }

        /// <summary>The first segment of a type (e.g. "HIKAZS"), null if there is none.</summary>
        public BACSegment Find(string type)
        {
            return Find(s => s.Type == type);
        }

        /// <summary>Loads segments from FinTS text (line breaks between segments are allowed).</summary>
        public void Load(Stream stream)
        {
            MemoryStream ms = new MemoryStream();
            stream.CopyTo(ms);
            Load(ms.ToArray());
        }

        public void Load(byte[] data)
        {
            string text = BACSegment.WireEncoding.GetString(data);
            int pos = 0;
            while (true)
            {
                while (pos < text.Length && char.IsWhiteSpace(text[pos]))
                    pos++;
                if (pos >= text.Length)
                    break;
                BACSegment segment = new BACSegment();
                segment.Parse(text, ref pos);
                Add(segment);
            }
        }

        public void Save(Stream stream)
        {
            foreach (BACSegment segment in this)
                segment.Save(stream);
        }

        /// <summary>
        /// The index of the segment of <paramref name="type"/>, or of its parameter segment (HKxxx: HIxxxS), with at least
        /// <paramref name="version"/>; -1 if there is none.
        /// </summary>
        public int FindSegmentType(string type, int version)
        {
            string parameterType = ParameterType(type);
            for (int i = 0; i < Count; i++)
                if ((this[i].Type == type || this[i].Type == parameterType) && this[i].Version >= version)
                    return i;
            return -1;
        }

        /// <summary>The segment of <paramref name="type"/> (or its parameter segment) with the highest version.</summary>
        public BACSegment FindBest(string type)
        {
            string parameterType = ParameterType(type);
            BACSegment best = null;
            foreach (BACSegment s in this)
                if ((s.Type == type || s.Type == parameterType) && (best == null || s.Version > best.Version))
                    best = s;
            return best;
        }

        internal static string ParameterType(string type)
        {
            return type != null && type.Length == 5 && (type.StartsWith("HK") || type.StartsWith("DK"))
                ? type.Substring(0, 1) + "I" + type.Substring(2) + "S" : type;
        }
    }

    /// <summary>Collects a segment's content as one string (e.g. to derive an order id from it).</summary>
    public class BACDataObject
    {
        private string content = "";

        public void ReadFromObject(object value)
        {
            BACSegment segment = value as BACSegment;
            content = segment != null ? segment.ToString().Substring(segment.ToString().IndexOf('+') < 0 ? 0 : segment.ToString().IndexOf('+'))
                : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public string GetString()
        {
            return content;
        }

        public int GetLength()
        {
            return content.Length;
        }
    }
}
