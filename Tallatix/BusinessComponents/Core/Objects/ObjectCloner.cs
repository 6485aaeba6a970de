/*
 * Deep-copies an object by binary-serializing it into a memory stream and deserializing it back;
 * the whole object graph must be serializable, and NonSerialized fields come back with default
 * values.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// Creates a deep copy of a serializable object.
    /// </summary>
    internal static class ObjectCloner
    {
        public static object Clone(object obj)
        {
            using (var ms = new MemoryStream())
            {
                var formatter = new BinaryFormatter();
                formatter.Serialize(ms, obj);
                // Rewinds the stream so deserialization starts at the first written byte.
                ms.Position = 0;
                return (formatter.Deserialize(ms));
            }
        }
    }
}
