using System;

namespace Lannetra.Components.ElsterSchema.Euer
{
    public static class EuerSchemaStatic
    {
        /// <summary>
        /// read the version and get the corresponding ElsterXmlLibrary.Euer.Elster data class
        /// </summary>
        /// <param name="version">format: x.y.z[.a]</param>
        /// <returns></returns>
        public static System.Type GetTypeOfVersion(string version)
        {
            // The version string is not read; every version maps to the single Elster class in
            // this library.
            return typeof(Lannetra.Components.ElsterXmlLibrary.Euer.Elster);
        }

        /// <summary>
        /// read the version from elster-xml and get the corresponding ElsterXmlLibrary.Euer.Elster data class
        /// </summary>
        /// <param name="xmlData">XML Document as string</param>
        /// <returns></returns>
        public static System.Type GetTypeOfXml(string xmlData)
        {
            // The XML content is not inspected; any input yields the same Elster type.
            return typeof(Lannetra.Components.ElsterXmlLibrary.Euer.Elster);
        }
    }
}
