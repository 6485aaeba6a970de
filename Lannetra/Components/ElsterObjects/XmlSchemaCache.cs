/*
 * Loads XML schema sets from resources embedded in an assembly file and keeps each compiled set in
 * a process-wide table, so repeated requests for the same assembly path, resource namespace and
 * file name reuse one instance. Includes and imports inside a schema are resolved to other
 * resources of the same assembly through XmlSchemaLocationResolver.
 */
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;

namespace Lannetra.Components.ElsterObjects
{
    internal static class XmlSchemaCache
    {
        private static readonly Hashtable Schemas = new Hashtable();


        public static XmlSchemaSet CreateSchema(string assemblyName, string resourceNamespace, string schemaFileName)
        {
            object key = MakeKey(assemblyName, resourceNamespace, schemaFileName);
            XmlSchemaSet xmlSchemaSet = (XmlSchemaSet)Schemas[key];
            // A missing resource yields null, which is stored but reads back as a miss, so a later
            // request tries to load it again.
            if (xmlSchemaSet == null)
            {
                xmlSchemaSet = LoadSchemaSet(assemblyName, resourceNamespace, schemaFileName);
                Schemas[key] = xmlSchemaSet;
            }

            return xmlSchemaSet;
        }

        private static object MakeKey(string assemblyName, string resourceNamespace, string schemaFileName)
        {
            // Assembly path "lib.dll", namespace "A.B" and file "x.xsd" give the key
            // "lib.dll??A.B??x.xsd".
            return string.Join("??", new[]
                                         { assemblyName, resourceNamespace, schemaFileName });
        }

        [SuppressMessage("Microsoft.Reliability", "CA2001:AvoidCallingProblematicMethods", MessageId="System.Reflection.Assembly.LoadFrom")]
        private static XmlSchemaSet LoadSchemaSet(string assemblyName, string resourceNamespace, string schemaFileName)
        {
            Assembly resourceAssembly = Assembly.LoadFrom(assemblyName);
            // Manifest resource names are the namespace and file joined by a dot, so "A.B" and
            // "x.xsd" give "A.B.x.xsd".
            string schemaResource = string.Join(".", new[]
                                                         { resourceNamespace, schemaFileName });
            Stream s = resourceAssembly.GetManifestResourceStream(schemaResource);          
            if (s != null)
            {
                using (XmlReader xr = XmlReader.Create(s))
                {
                    // The resolver must be set before Add, because Add reads the schema and
                    // follows its include and import locations through it.
                    XmlSchemaSet xs = new XmlSchemaSet
                    {
                        XmlResolver = new XmlSchemaLocationResolver(resourceAssembly, resourceNamespace)
                    };                                                        
                    xs.Add(null, xr);
                    // Compile throws XmlSchemaException if the schema or anything it pulls in is
                    // invalid, and then nothing is cached.
                    xs.Compile();
                    return xs;
                }
            }
            return null;
        }
    }
}
