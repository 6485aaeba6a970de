/*
 * Writes the raw bytes of a GUID, long or int to a stream with no length prefix or framing;
 * numbers use BitConverter, whose byte order follows the machine.
 */
using System;
using System.IO;

namespace Galralia.Internal {
    internal static class StreamX {
        public static void WriteRaw(Stream s, byte[] b) {
            s.Write(b, 0, b.Length);
        }
        /// <summary>
        /// 16 bytes in Guid.ToByteArray order.
        /// </summary>
        public static void WriteB(Stream s, Guid g) {
            WriteRaw(s, g.ToByteArray());
        }
        public static void WriteB(Stream s, long v) {
            WriteRaw(s, BitConverter.GetBytes(v));
        }
        public static void WriteB(Stream s, int v) {
            WriteRaw(s, BitConverter.GetBytes(v));
        }
    }
}
