/*
 * Decodes hex-digit text from the wrapped stream into bytes on Read, and writes bytes as uppercase
 * hex digit pairs on Write. Read pairs two digits into one byte, skipping whitespace, and stops at
 * '>' or at the end of the stream. A high digit whose partner was not reached within count is kept
 * in PendingNibble and joined on the next call.
 */
using System.IO;

namespace AsciiHexFilters
{
    internal class AsciiHexDecodeStream : StreamFilters.BaseFilterStream
    {
        /// <summary>
        /// Character code of an unpaired high digit from the last Read, or -1 when none is pending.
        /// </summary>
        protected int PendingNibble;
        public AsciiHexDecodeStream(Stream stream) : base(stream)
        {
            this.PendingNibble = -1;
        }

        protected static bool IsWhiteSpace(int c)
        {
            return c == 9 || c == 10 || c == 12 || c == 13 || c == 32;
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            var consumed = 0;
            // Both are moved back by one, so position is pre-incremented before each store and
            // position - offset is the number of bytes written.
            var position = offset = offset - 1;
            int low;
            if (this.PendingNibble >= 0)
            {
                // low starts as a whitespace code, so if the count budget runs out before any byte
                // is read, it still counts as no digit found.
                low = 9;
                for (; ; )
                {
                    if (++consumed > count)
                        break;
                    low = this.BaseStream.ReadByte();

                    if (!(low >= 0 && IsWhiteSpace(low)))
                        break;
                }
                if (IsWhiteSpace(low))
                    return 0;
                // A '>' (62) in the low place is read as '0' (48), padding an odd final digit;
                // "A>" decodes to 0xA0.
                if (low == 62)
                    low = 48;
                buffer[++position] = (byte)(HexEncoding.HexCodec.HexValue(this.PendingNibble) * 16 + HexEncoding.HexCodec.HexValue(low));
                this.PendingNibble = -1;
            }
            while (++consumed <= count)
            {
                int high = this.BaseStream.ReadByte();

                if (!(high >= 0 && high != 62))
                    break;

                if (!IsWhiteSpace(high))
                {
                    low = 9;
                    for (; ; )
                    {
                        if (++consumed > count)
                            break;
                        low = this.BaseStream.ReadByte();

                        if (!(low >= 0 && IsWhiteSpace(low)))
                            break;
                    }
                    if (IsWhiteSpace(low))
                    {
                        this.PendingNibble = high;
                        break;
                    }
                    if (low == 62)
                        low = 48;
                    buffer[++position] = (byte)(HexEncoding.HexCodec.HexValue(high) * 16 + HexEncoding.HexCodec.HexValue(low));

                }
            }
            return position - offset;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            // Output is two characters per byte, clamped to what the bytes after offset can fill;
            // no '>' marker is written.
            int maxLength = (buffer.Length - offset) * 2;
            count *= 2;
            if (count > maxLength)
                count = maxLength;
            byte[] target = new byte[count];
            int j = 0;

            for (int k = offset; j < count; k++)
            {
                target[j] = HexEncoding.HexCodec.NibbleToHexChar(buffer[k] >> 4);
                target[++j] = HexEncoding.HexCodec.NibbleToHexChar(buffer[k] & 15);
                j++;
            }

            this.BaseStream.Write(target, 0, count);
        }
    }
}
