/*
 * Decodes Ascii85 text from the wrapped stream into bytes on Read, and encodes bytes as Ascii85 on
 * Write. Read keeps unfinished characters in Buffer, from BufferPosition to BufferLength, and puts
 * them ahead of the next call's input. A five-character group or a "~>" marker split across two
 * reads therefore still decodes. Write encodes its whole input in one pass and ends it with "~>".
 */
using System;
using System.IO;
using VELSAFEN.Web.Scraper.PDF;

namespace Ascii85Filters
{
    internal class Ascii85DecodeStream : StreamFilters.BaseFilterStream
    {
        /// <summary>
        /// The previous call's input array; only the span from BufferPosition to BufferLength is
        /// still unconsumed.
        /// </summary>
        protected byte[] Buffer;
        protected int BufferPosition;
        protected int BufferLength;
        public Ascii85DecodeStream(Stream stream) : base(stream)
        {
            this.Buffer = null;
            this.BufferPosition = 0;
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            int carried;
            byte[] data = new byte[count];
            if (this.Buffer == null)
                carried = 0;
            else
            {
                // Leftover characters from the last call go first, and the base stream fills only
                // the rest of the array.
                carried = this.BufferLength - this.BufferPosition;
                Array.Copy(this.Buffer, this.BufferPosition, data, 0, carried);
            }
            int read = this.BaseStream.Read(data, carried, count - carried);
            // Leftover characters that no further input can complete mean the data ended inside a
            // group or before its end marker.
            if (read <= 0 && carried != 0)
                throw new PDFParseException("Premature end of Base85 filter. Unexpected EOF.");
            this.BufferLength = carried + read;
            this.BufferPosition = 0;
            int written = 0;
            while (written < count && this.BufferPosition < this.BufferLength)
            {
                // Bytes up to 32, which are space and control characters, are skipped wherever
                // they appear.
                while (this.BufferPosition < this.BufferLength && data[this.BufferPosition] <= 32)
                    this.BufferPosition++;
                if (this.BufferPosition >= this.BufferLength)
                    break;
                // 126 is '~' and must be followed by '>' (62). On "~>", all input left is marked
                // used and decoding ends. A '~' that is the last byte read stays in place and is
                // carried to the next call.
                if (data[this.BufferPosition] == 126)
                {
                    if (this.BufferPosition + 1 < this.BufferLength)
                    {
                        if (data[++this.BufferPosition] != 62)
                            throw new PDFParseException("Bad byte in Base85 filter.");
                        this.BufferPosition = this.BufferLength;
                    }
                    break;
                }
                // Stops once fewer than five output slots remain, so a whole group always fits;
                // with count 10, decoding stops when written reaches 6.
                if (written + 4 >= count)
                    break;
                // 122 is 'z', the shorthand for a group of four zero bytes.
                if (data[this.BufferPosition] == 122)
                {
                    buffer[offset++] = 0;
                    buffer[offset++] = 0;
                    buffer[offset++] = 0;
                    buffer[offset++] = 0;
                    written += 4;
                }
                else
                {
                    int groupStart = this.BufferPosition;
                    int digits = 0;
                    // Each character is a base-85 digit stored as its code plus 33, so '!' is 0
                    // and 'u' is 84.
                    int value = data[this.BufferPosition] - 33;
                    while (digits < 4 && ++this.BufferPosition < this.BufferLength)
                    {
                        if (data[this.BufferPosition] <= 32)
                            continue;
                        if (data[this.BufferPosition] == 122)
                            throw new PDFParseException("Error in Base85 filter. Unexpeced value \"z\"");
                        if (data[this.BufferPosition] == 126)
                        {
                            if (this.BufferPosition + 1 < this.BufferLength)
                            {
                                if (data[++this.BufferPosition] != 62)
                                    throw new PDFParseException("Bad byte in Base85 filter.");
                            }
                            break;
                        }
                        digits++;
                        // Five digits can exceed int.MaxValue. In the default unchecked context
                        // the value wraps, but its low 32 bits, the only ones the shifts read,
                        // stay correct.
                        value = value * 85 + (data[this.BufferPosition] - 33);
                    }
                    if (digits != 4)
                    {
                        // With fewer than four further digits, a group cut off by the end of input
                        // or by a lone '~' is rewound to groupStart and carried over. Otherwise
                        // "~>" was read, the rest of the input is dropped, and the short final
                        // group is decoded.
                        if (this.BufferPosition >= this.BufferLength || data[this.BufferPosition] == 126)
                        {
                            this.BufferPosition = groupStart;
                            break;
                        }
                        this.BufferPosition = this.BufferLength;
                    }
                    else
                        this.BufferPosition++;
                    // A group of n+1 digits yields n bytes. It is padded with 'u' to five digits
                    // and the top n bytes are taken, so three digits give shift 24 and 16.
                    for (int j = digits; j < 4; j++)
                        value = value * 85 + 84;
                    int shift = 24;
                    // Emits digits bytes from the top down; with digits 0, a lone final character,
                    // nothing is written.
                    while (shift > 24 - digits * 8)
                    {
                        buffer[offset++] = (byte)(value >> shift);
                        shift -= 8;
                    }
                    // Counts the bytes actually produced.
                    written += digits;
                }
            }
            this.Buffer = data;
            return written;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            uint value;
            uint divisor;
            uint digit;
            byte[] encoded = new byte[5];
            int processed = 0;
            // The test is strict, so the last group, full or short, always goes to the tail
            // branch; with count 8, one group is encoded here and the second as a tail of 4.
            while ((processed = processed + 4) < count)
            {
                value = 0;
                for (int j = 0; j < 4; j++)
                {
                    value = (value << 8) + buffer[offset++];
                }
                // An all-zero group becomes the single character 'z'; the tail branch never uses
                // this form.
                if (value == 0)
                    this.BaseStream.WriteByte((byte)122);
                else
                {
                    // 52200625 is 85 to the fourth power; each division takes the next base-85
                    // digit from the top.
                    divisor = 52200625;
                    for (int j = 0; j < 5; j++)
                    {
                        digit = value / divisor;
                        encoded[j] = (byte)(digit + 33);
                        value -= digit * divisor;
                        divisor /= 85;
                    }
                    this.BaseStream.Write(encoded, 0, 5);
                }
            }
            int remaining = count - (processed - 4);
            if (remaining > 0)
            {
                value = 0;
                for (int j = 0; j < remaining; j++)
                {
                    value = (value << 8) + buffer[offset++];
                }
                // remaining becomes the number of characters to write, one more than the byte
                // count. The shifts put the bytes at the top of the word over zero bytes, so one
                // byte 0x41 becomes 0x41000000 and yields two characters.
                for (int j = 4 - (remaining = remaining + 1); j >= 0; j--)
                    value <<= 8;
                divisor = 52200625;
                for (int j = 0; j < remaining; j++)
                {
                    digit = value / divisor;
                    encoded[j] = (byte)(digit + 33);
                    value -= digit * divisor;
                    divisor /= 85;
                }
                this.BaseStream.Write(encoded, 0, remaining);
            }
            // Every call ends with "~>", so each Write produces a self-contained encoded block;
            // with count 0, only this marker is written.
            this.BaseStream.WriteByte((byte)126);
            this.BaseStream.WriteByte((byte)62);
        }
    }
}
