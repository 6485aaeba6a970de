/*
 * Resolves any schema version string or XML payload to the same Elster root type of this
 * namespace.
 */
using System;

namespace Lannetra.Components.ElsterSchema.Zm
{
    public static class ZmSchemaStatic
    {
        public static Type GetTypeOfVersion(string version)
        {
            return typeof(ElsterXmlLibrary.Zm.Elster);
        }
        /// <summary>
        /// The XML is not parsed, so empty or null input still returns that type.
        /// </summary>
        public static Type GetTypeOfXml(string xmlData)
        {
            return typeof(ElsterXmlLibrary.Zm.Elster);
        }
    }
}
