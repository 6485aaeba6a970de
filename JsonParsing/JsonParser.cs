/*
 * Parses JSON text, or a looser script-like dialect, by hand with one cursor over the string.
 * ParseObject is the entry point. It and ParseArray call ParseValue, which looks at the next
 * non-whitespace character and hands off to the string, number, literal, array or object reader,
 * recursing for nested values. All readers share the text, its length and the position field, and
 * each must leave position just past what it consumed. Objects become Dictionary<string, object>,
 * arrays List<object>, and numbers long, decimal or double. Most syntax failures raise
 * ArgumentException with the current offset.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace JsonParsing
{
    class JsonParser
    {
        private string json;
        /// <summary>
        /// Index of the next unread character; every reader moves it forward.
        /// </summary>
        private int position;
        private int length;
        /// <summary>
        /// Allows unquoted keys and function literals inside arrays.
        /// </summary>
        private bool javaScriptDialect;
        /// <summary>
        /// Even with the dialect on, this rejects function literals.
        /// </summary>
        private bool noJavaScriptFunctions;

        /// <summary>
        /// Null or empty text leaves json null and length zero, so the first Accept in ParseObject
        /// throws the end-of-string ArgumentException.
        /// </summary>
        public JsonParser(string text)
        {
            if (String.IsNullOrEmpty(text))
            {
                return;
            }

            json = text;
            position = 0;
            length = text.Length;
        }

        public JsonParser(string text, bool javaScript) : this(text)
        {
            javaScriptDialect = javaScript;
        }

        public JsonParser(string text, bool javaScript, bool noFunctions) : this(text)
        {
            javaScriptDialect = javaScript;
            noJavaScriptFunctions = noFunctions;
        }

        /// <summary>
        /// Reads one brace-delimited object starting at position and leaves position just past its
        /// closing brace, so nested objects reached through ParseValue return control correctly.
        /// </summary>
        public Dictionary<string, object> ParseObject()
        {
            Dictionary<string, object> result = new Dictionary<string, object>();
            if (!Accept('{'))
            {
                throw new ArgumentException("Unable to decode Json string; Missing starting '{'; byte offset: " + position + ".");
            }
            // With "{}" an empty dictionary is returned.
            if (!IsNext('}'))
            {
                // populate a new Dictionary with 5 entries, bump it up as necessary.
                result = new Dictionary<string, object>(5);
                while (true)
                {
                    KeyValuePair<string, object> pair = ParsePair();
                    // Dictionary.Add throws ArgumentException on a duplicate key, so a repeated
                    // key fails the whole parse.
                    result.Add(pair.Key, pair.Value);
                    if (!IsNext(','))
                    {
                        break;
                    }
                    // The loop asks for another pair after every comma, so the only exit is a
                    // member not followed by a comma.
                    Accept(',');
                }
            }
            if (!Accept('}'))
            {
                throw new ArgumentException("Unable to decode Json string; Missing ending '}'; byte offset: " + position + ".");
            }

            return result;
        }

        /// <summary>
        /// Returns object rather than a list because the function-literal case yields a string.
        /// </summary>
        private object ParseArray()
        {
            object result = null;
            if (!Accept('['))
            {
                throw new ArgumentException("Unable to decode Json string; Missing starting '['; byte offset: " + position + ".");
            }
            switch (Peek())
            {
                // "[]" likewise yields an empty list.
                case ']':
                    result = new List<object>();
                    break;
                // A leading "function" is taken as a function; in the script
                // dialect the function's source text is returned as a string instead of a list.
                case 'f':
                    // Compares the remaining text literally. Anything else starting with 'f', such
                    // as "[false]", falls to the default branch and is parsed as values.
                    if (!json.Substring(position).StartsWith("function", StringComparison.Ordinal))
                    {
                        goto default;
                    }
                    if (!javaScriptDialect || noJavaScriptFunctions)
                    {
                        throw new ArgumentException("Unable to decode Json string; " +
                                                    "Unexpected character; 'f'; (char)102.");
                    }
                    // In the dialect, "[function(a){return a;}]" yields the string
                    // "function(a){returna;}", because the function readers drop whitespace. The
                    // closing ']' must still follow.
                    result = ParseFunctionCall();
                    break;
                default:
                    // populate a new List with 5 entries, bump it up as necessary.
                    result = new List<object>(5);
                    while (true)
                    {
                        object item = ParseValue();
                        ((List<object>) result).Add(item);
                        if (!IsNext(','))
                        {
                            break;
                        }
                        Accept(',');
                    }
                    break;
            }
            if (!Accept(']'))
            {
                throw new ArgumentException("Unable to decode Json string; Missing ending ']'; byte offset: " + position + ".");
            }

            return result;
        }

        /// <summary>
        /// Rebuilds a function literal's source text: the keyword, the parameter text between
        /// parentheses, then the brace body from ParseFunctionBody.
        /// </summary>
        public String ParseFunctionCall()
        {
            StringBuilder builder = new StringBuilder();
            Expect("function");
            builder.Append("function");
            Accept('(');
            builder.Append("(");
            // Reads with NextNonWhitespace, so "(a, b)" is kept as "(a,b)". The stopping
            // parenthesis is left unconsumed.
            builder.Append(ReadUntilEither('(', ')'));
            // With "function((", the first '(' is consumed, nothing is read, and the builder ends
            // in "(" while another '(' is next, so this throws.
            if (builder.ToString().EndsWith("(") && IsNext('('))
                throw new ArgumentException("Unknown error.");
            Accept(')');
            builder.Append(")");
            return builder.Append(ParseFunctionBody()).ToString();
        }

        /// <summary>
        /// Copies a brace block with nesting by recursing on each inner '{'. For "{a{b}c}" it reads
        /// "a", recurses for "{b}", reads "c", then takes the final brace, giving "{a{b}c}".
        /// </summary>
        public String ParseFunctionBody()
        {
            var builder = new StringBuilder();
            Accept('{');
            builder.Append("{");
            builder.Append(ReadUntilEither('{', '}'));
            while (IsNext('{'))
            {
                builder.Append(ParseFunctionBody());
                builder.Append(ReadUntilEither('{', '}'));
            }
            Accept('}');
            builder.Append("}");
            return builder.ToString();
        }

        /// <summary>
        /// Skips whitespace first and consumes the character only on a match. At end of text it
        /// throws instead of returning false.
        /// </summary>
        public Boolean Accept(Char expected)
        {
            EnsureNotAtEnd(expected);
            if (json[position] == expected)
            {
                position++;
                return true;
            }
            return false;
        }

        private void EnsureNotAtEnd(Char expected)
        {
            SkipWhitespace();
            if (position >= length)
            {
                throw new ArgumentException(
                    "Unable to decode Json string; Expected '" + expected + "', but reached end of string.");
            }
        }

        /// <summary>
        /// Only tab, LF, CR and space count as whitespace. Reaching the end throws, so IsNext, Peek
        /// and Accept never return normally at end of text.
        /// </summary>
        private void SkipWhitespace()
        {
            while (true)
            {
                if (position >= length)
                {
                    throw new ArgumentException("Unable to decode Json string; Reached end of string.");
                }
                switch (json[position])
                {
                    case '\t':
                    case '\n':
                    case '\r':
                    case ' ':
                        break;

                    default:
                        return;
                }
                position++;
            }
        }

        /// <summary>
        /// Raw mode keeps whitespace, which quoted strings and escape sequences need.
        /// </summary>
        private void EnsureAvailable(Boolean raw)
        {
            if (!raw)
            {
                SkipWhitespace();
            }
            if (position >= length)
            {
                throw new ArgumentException("Unable to decode Json string; Reached end of string.");
            }
        }

        private void EnsureCharacter()
        {
            EnsureAvailable(false);
        }

        /// <summary>
        /// With raw true, end of text gives false. With raw false, SkipWhitespace throws first.
        /// </summary>
        public Boolean PeekIs(Char expected, bool raw)
        {
            if (!raw)
            {
                SkipWhitespace();
            }
            return position < length && json[position] == expected;
        }

        public Boolean IsNext(Char expected)
        {
            return PeekIs(expected, false);
        }

        private Char Peek()
        {
            EnsureCharacter();
            return json[position];
        }

        /// <summary>
        /// Reads key, colon and value. Key errors are rewrapped with the offset, with the original
        /// kept as the inner exception.
        /// </summary>
        public KeyValuePair<string, object> ParsePair()
        {
            string key;
            object value;
            try
            {
                if (IsNext('"'))
                {
                    // A quoted key may hold escapes and spaces.
                    key = ParseQuotedString();
                }
                else
                {
                    if (!javaScriptDialect)
                    {
                        throw new ArgumentException("Unable to decode Json string; Missing starting '\"'; byte offset: " + position + ".");
                    }
                    key = ParseUnquotedKey();
                }
            }
            catch (ArgumentException inner)
            {
                throw new ArgumentException(
                    "Unable to decode Json string; Unable to retrieve Key; byte offset: " + position + ".", inner);
            }
            // Rejects a key that decodes to an empty string, such as "":1.
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentException("Unable to decode JSON string; Invalid Key, Null or Empty; byte offset: " + position + ".");
            }
            if (!Accept(':'))
            {
                throw new ArgumentException("Unable to decode Json string; Missing ':'; byte offset: " + position + ".");
            }
            value = ParseValue();
            return new KeyValuePair<String, object>(key, value);
        }

        /// <summary>
        /// Reads raw after the opening quote, so whitespace inside the string is kept and escapes
        /// are decoded. The closing quote is consumed.
        /// </summary>
        private string ParseQuotedString()
        {
            if (!Accept('"'))
            {
                throw new ArgumentException("Unable to decode Json string; Missing ':'; byte offset: " + position + ".");
            }
            return ReadUntil('"', true, false);
        }

        /// <summary>
        /// Read non-raw, so spaces are dropped: "my key: 1" gives "mykey". Stops before ':' and
        /// leaves it for ParsePair's Accept.
        /// </summary>
        private string ParseUnquotedKey()
        {
            return ReadUntil(':', false, true);
        }

        /// <summary>
        /// Builds text until terminator. raw keeps whitespace. stopBefore leaves the terminator
        /// unread instead of consuming it.
        /// </summary>
        private string ReadUntil(char terminator, bool raw, bool stopBefore)
        {
            var builder = new StringBuilder();
            char ch;
            for (;;)
            {
                if (stopBefore && PeekIs(terminator, raw))
                {
                    break;
                }
                ch = Next(raw);
                if (ch == terminator)
                {
                    break;
                }
                // The terminator is tested before escapes are decoded, so an escaped quote is
                // appended rather than ending the string.
                if (ch == '\\')
                {
                    ch = ParseEscape();
                }
                builder.Append(ch);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Decodes the character after a backslash. Unlisted characters stand for themselves, so
        /// "\q" gives 'q'.
        /// </summary>
        private Char ParseEscape()
        {
            EnsureAvailable(true);
            var ch = Next(true);
            switch (ch)
            {
                case '\\':
                    return '\\';

                case '\'':
                    return '\'';

                case '"':
                    return '"';

                case '0':
                    return '\u0000';

                case 'a':
                    return '\u0007';

                case 'b':
                    return '\b';

                case 'f':
                    return '\f';

                case 'n':
                    return '\n';

                case 'r':
                    return '\r';

                case 't':
                    return '\t';

                case 'v':
                    return '\u000B';

                case 'x':
                    // Takes exactly two hex digits: "\x41" gives 0x41 = 65, 'A'.
                    return (Char) int.Parse(Next(true).ToString() + Next(true), NumberStyles.HexNumber);

                case 'u':
                    return (Char) int.Parse(Next(true).ToString() + Next(true) + Next(true) + Next(true), NumberStyles.HexNumber);

                case 'U':
                    return (Char)
                        int.Parse(Next(true).ToString() + Next(true) + Next(true) + Next(true) +
                                  Next(true) + Next(true) + Next(true) + Next(true), NumberStyles.HexNumber);

                // '0' is matched earlier as NUL, so octal forms here start with 1–9 and take three
                // digits: "\101" gives 65, 'A'.
                default:
                    if (char.IsDigit(ch))
                    {
                        return (Char) Convert.ToInt32((ch + Next(true).ToString() + Next(true)), 8);
                    }
                    return ch;
            }
        }

        /// <summary>
        /// Collects characters until either delimiter is next, leaving the delimiter unread.
        /// Whitespace is skipped, not kept.
        /// </summary>
        private string ReadUntilEither(Char first, Char second)
        {
            var text = "";
            while (!IsNext(first) && !IsNext(second))
            {
                text += NextNonWhitespace();
            }
            return text;
        }

        /// <summary>
        /// Marks where a number ends: at the next member separator or closing bracket.
        /// </summary>
        private string ReadUntilAny(Char first, Char second, Char third)
        {
            var text = "";
            while (!IsNext(first) && !IsNext(second) && !IsNext(third))
            {
                text = text + NextNonWhitespace();
            }
            return text;
        }

        private Char NextNonWhitespace()
        {
            EnsureCharacter();
            return json[position++];
        }

        private Char Next(Boolean raw)
        {
            EnsureAvailable(raw);
            return json[position++];
        }

        /// <summary>
        /// Chooses a reader from the first non-whitespace character. A leading '.' also counts as a
        /// number, so ".5" is accepted.
        /// </summary>
        private object ParseValue()
        {
            var ch = Peek();
            switch (ch)
            {
                case '"':
                    return ParseQuotedString();
                case '-':
                case '.':
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                    return ParseNumber();
                case '[':
                    return ParseArray();
                case 'f':
                    // Expect checks the exact word, so "fals" throws.
                    Expect("false");
                    return false;
                case 'n':
                    Expect("null");
                    return null;
                case 't':
                    Expect("true");
                    return true;
                case '{':
                    return ParseObject();
                default:
                    throw new ArgumentException("Unable to decode Json string; Unknown character '" + ch +
                                                "'; byte offset: " + position);
            }
        }

        /// <summary>
        /// Whitespace inside the number text is dropped because ReadUntilAny skips it.
        /// </summary>
        private object ParseNumber()
        {
            var text = ReadUntilAny(',', '}', ']');
            // An exponent always gives a double: "1e3" becomes 1000.0.
            if (text.Contains("E") || text.Contains("e"))
            {
                return double.Parse(text, CultureInfo.InvariantCulture);
            }
            if (text.Contains("."))
            {
                try
                {
                    var decimalValue = decimal.Parse(text, CultureInfo.InvariantCulture);
                    var doubleValue = double.Parse(text, CultureInfo.InvariantCulture);
                    var decimalAsDouble = decimal.ToDouble(decimalValue);
                    var doubleAsDecimal = (decimal) doubleValue;
                    var decimalDifference = decimalValue - doubleAsDecimal;
                    var doubleDifference = doubleValue - decimalAsDouble;
                    // Returns decimal unless decimal and double round-trip to each other's value
                    // and only the double side differs. "0.5" round-trips exactly both ways, so it
                    // returns decimal.
                    if ((decimalDifference == decimal.Zero && doubleDifference == 0.0) || decimalDifference != decimal.Zero)
                    {
                        return decimalValue;
                    }
                    return doubleValue;
                }
                catch (OverflowException)
                {
                    // Values beyond decimal's range, which decimal.Parse rejects, are returned as
                    // double.
                    return double.Parse(text, CultureInfo.InvariantCulture);
                }
            }
            try
            {
                // A plain integer becomes long. "9223372036854775808" overflows long and falls to
                // double.
                return long.Parse(text);
            }
            catch (OverflowException)
            {
                return double.Parse(text, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Matches a keyword at the exact position without skipping whitespace. Callers have
        /// already peeked past it. Substring throws ArgumentOutOfRangeException when fewer
        /// characters remain.
        /// </summary>
        private void Expect(string expected)
        {
            var actual = json.Substring(position, expected.Length);
            if (!expected.Equals(actual))
            {
                throw new ArgumentException("Unable to decode Json string; Expected '" + expected +
                                            "'; byte offset: " + position);
            }
            position += expected.Length;
        }
    }
}
