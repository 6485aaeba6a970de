/*
 * Applies the RC4 keystream to bytes passing through the wrapped stream. Read transforms data in
 * place after reading it, and Write transforms a copy before writing it. XOR with the keystream is
 * its own inverse, so one instance can encrypt or decrypt. Read and Write share SBox, IndexI and
 * IndexJ, so every byte through either method advances a single keystream, and the order of calls
 * decides the output.
 */
using System.IO;

namespace Rc4Encryption
{
    internal class Rc4Stream : StreamFilters.BaseFilterStream
    {
        protected byte[] SBox;
        protected int IndexI;
        protected int IndexJ;
        public Rc4Stream(Stream stream, byte[] key) : base(stream)
        {
            this.IndexI = this.IndexJ = 0;
            SBox = new byte[256];
            byte swap;
            // A byte counter cannot reach 256, so the loop runs down from 255; SBox[0] is already
            // 0 from allocation.
            for (byte b = 255; b > 0; b--)
                SBox[b] = b;
            // Key scheduling swaps each slot with one chosen by a running sum of box and key
            // bytes, cycling over the key; an empty key divides by zero.
            for (int x = 0, y = 0, keyLength = key.Length; x < 256; x++)
            {
                y = (y + SBox[x] + key[x % keyLength]) % 256;
                swap = SBox[x];
                SBox[x] = SBox[y];
                SBox[y] = swap;
            }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            int read = this.BaseStream.Read(buffer, offset, count);
            int end = offset + read;
            for (int j = offset; j < end; j++)
            {
                this.IndexI = (this.IndexI + 1) % 256;
                this.IndexJ = (this.IndexJ + this.SBox[this.IndexI]) % 256;
                byte swap = this.SBox[this.IndexI];
                this.SBox[this.IndexI] = this.SBox[this.IndexJ];
                this.SBox[this.IndexJ] = swap;
                buffer[j] = (byte)(buffer[j] ^ SBox[(SBox[this.IndexI] + this.SBox[this.IndexJ]) % 256]);
            }
            return read;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            byte[] output = new byte[count];
            int outPos = 0;
            int inPos = offset;
            while (outPos < count)
            {
                this.IndexI = (this.IndexI + 1) % 256;
                this.IndexJ = (this.IndexJ + this.SBox[this.IndexI]) % 256;
                byte swap = this.SBox[this.IndexI];
                this.SBox[this.IndexI] = this.SBox[this.IndexJ];
                this.SBox[this.IndexJ] = swap;
                output[outPos] = (byte)(buffer[inPos] ^ SBox[(SBox[this.IndexI] + this.SBox[this.IndexJ]) % 256]);
                outPos++;
                inPos++;
            }
            this.BaseStream.Write(output, 0, count);
        }
    }
}
