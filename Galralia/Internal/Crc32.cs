namespace Galralia.Internal
{
    /// <summary>
    /// CRC-32 (IEEE 802.3, reflected polynomial 0xEDB88320) over the bytes given to Update.
    /// </summary>
    class Crc32
    {
        private static readonly uint[] Table = MakeTable();

        private uint _crc = 0xFFFFFFFF;

        public Crc32()
        {
        }

        public Crc32(uint value)
        {
            _crc = ~value;
        }

        public uint Value
        {
            get { return ~_crc; }
        }

        public void Update(byte[] buffer, int offset, int count)
        {
            for (int i = offset; i < offset + count; i++)
                _crc = Table[(_crc ^ buffer[i]) & 0xFF] ^ (_crc >> 8);
        }

        private static uint[] MakeTable()
        {
            var table = new uint[256];
            for (uint n = 0; n < 256; n++)
            {
                uint c = n;
                for (int k = 0; k < 8; k++)
                    c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
                table[n] = c;
            }
            return table;
        }
    }
}
