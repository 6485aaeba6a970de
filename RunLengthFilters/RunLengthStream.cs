/*
 * Decodes and encodes run-length data. A header byte of 0 to 127 is followed by that many plus one
 * literal bytes. A header of 129 to 255 is followed by one byte repeated 257 minus the header
 * times, and 128 ends the data. Read keeps runLength, isRepeatRun and repeatByte between calls, so
 * a run cut short by count resumes on the next call. Write encodes one buffer completely in each
 * call.
 */
using System;
using System.IO;

namespace RunLengthFilters
{
    internal class RunLengthStream : StreamFilters.BaseFilterStream
    {
        /// <summary>
        /// Bytes left in the current run; 0 or less means the next byte read is a header.
        /// </summary>
        private int runLength;
        private bool isRepeatRun;
        private int repeatByte;
        public RunLengthStream(Stream stream) : base(stream)
        {
            this.repeatByte = -1;
            this.runLength = 0;
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            int written = 0;
            int steps = 0;
            // steps counts loop passes and bytes taken from the base stream; the loop ends when
            // steps or written reaches count.
            while (steps++ < count && written < count)
            {
                if (this.runLength <= 0)
                {
                    this.runLength = this.BaseStream.ReadByte();
                    // 128 is the end-of-data header; it and the end of the stream both end the
                    // call with what has been produced so far.
                    if (this.runLength == 128 || this.runLength < 0)
                        return written;
                    if (this.runLength < 128)
                    {
                        this.isRepeatRun = false;
                        this.runLength++;
                    }
                    else
                    {
                        this.isRepeatRun = true;
                        // Header 253 gives 257 - 253 = 4 copies of the next byte; header 2 gives 3
                        // literal bytes.
                        this.runLength = 257 - this.runLength;
                        this.repeatByte = -1;
                    }
                }
                if (this.isRepeatRun)
                {
                    if (this.repeatByte < 0 && steps++ < count)
                    {
                        this.repeatByte = this.BaseStream.ReadByte();
                        steps++;
                    }
                    // A value of -1 here means end of stream or no budget left to read the value
                    // byte. runLength is kept, so a later call can read the value and finish the
                    // run.
                    if (this.repeatByte < 0)
                        return written;
                    int length = Math.Min(this.runLength, count - written);
                    int end = offset + length;
                    for (; offset < end; offset++)
                    {
                        buffer[offset] = (byte)this.repeatByte;
                    }
                    written += length;
                    this.runLength -= length;
                }
                else
                {
                    // The base stream may return fewer bytes than asked for; runLength keeps the
                    // rest for the next pass or call.
                    int length = Math.Min(this.runLength, count - Math.Max(steps, written));
                    length = this.BaseStream.Read(buffer, offset, length);
                    offset += length;
                    steps += length;
                    written += length;
                    this.runLength -= length;
                }
            }
            return written;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            // previous is the byte waiting to be placed; each new byte decides whether it joins a
            // run or the literal block, whose slot 0 is kept for the header.
            int previous = buffer[offset];
            bool inRun = false;
            byte[] literal = new byte[129];
            int length = 0;
            for (int pos = offset + 1, end = offset + count; pos < end; pos++)
            {
                if (inRun)
                {
                    if (buffer[pos] == previous)
                    {
                        length++;
                        continue;
                    }
                    while (length > 0)
                    {
                        int chunk = Math.Min(length, 128);
                        // Runs longer than 128 are split. A remainder of 1 gives (byte)256, which
                        // wraps to 0, the header of a one-byte literal.
                        this.BaseStream.WriteByte((byte)(257 - chunk));
                        this.BaseStream.WriteByte((byte)previous);
                        length -= chunk;
                    }
                    inRun = false;
                    length = 0;
                }
                else
                {
                    if (buffer[pos] == previous)
                    {
                        if (length > 0)
                        {
                            literal[0] = (byte)(length - 1);
                            this.BaseStream.Write(literal, 0, length + 1);
                        }
                        // Pending literal bytes are flushed first; previous and the current byte
                        // start the run, so length begins at 2.
                        length = 2;
                        inRun = true;
                        continue;
                    }
                    literal[++length] = (byte)previous;
                    if (length >= 128)
                    {
                        literal[0] = 127;
                        this.BaseStream.Write(literal, 0, 129);
                        length = 0;
                    }
                }
                previous = buffer[pos];
            }
            // No 128 end marker is written. For example, A A A B encodes as 254 A 0 B.
            if (inRun)
            {
                while (length > 1)
                {
                    int chunk = Math.Min(length, 128);
                    this.BaseStream.WriteByte((byte)(257 - chunk));
                    this.BaseStream.WriteByte((byte)previous);
                    length -= chunk;
                }
                if (length > 0)
                {
                    // A leftover single byte is written as a one-byte literal with header 0.
                    this.BaseStream.WriteByte(0);
                    this.BaseStream.WriteByte((byte)previous);
                }
            }
            else
            {
                literal[++length] = (byte)previous;
                literal[0] = (byte)(length - 1);
                this.BaseStream.Write(literal, 0, length + 1);
            }
        }
    }
}
