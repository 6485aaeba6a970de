/*
 * An XmlUrlResolver that maps schema locations onto embedded resources of one assembly through a
 * res scheme. Relative locations without a base are resolved against a res URI built from the
 * resource namespace, and GetEntity turns res URIs back into dotted manifest resource names and
 * opens that resource; any other scheme goes to the base resolver.
 */
using System;
using System.Reflection;
using System.Xml;

namespace Lannetra.Components.ElsterObjects
{
    internal sealed class XmlSchemaLocationResolver : XmlUrlResolver
    {
        internal const string UriSchemeResource = "res";

        private readonly Uri _baseUri;
        private readonly Assembly _resourceAssembly;

        public XmlSchemaLocationResolver(Assembly resourceAssembly, string @namespace)
        {
            if (resourceAssembly == null)
            {
                throw new ArgumentNullException("resourceAssembly");
            }
            
            if (@namespace == null)
            {
                throw new ArgumentNullException("namespace");
            }

            _resourceAssembly = resourceAssembly;
            _baseUri = GetResourceUriFromNamespaceName(@namespace);
        }

        public override Uri ResolveUri(Uri baseUri, string relativeUri)
        {
            if (baseUri == null ||
                String.IsNullOrEmpty(baseUri.OriginalString))
            {
                return base.ResolveUri(_baseUri, relativeUri);
            }

            return base.ResolveUri(baseUri, relativeUri);
        }


        public override object GetEntity(Uri absoluteUri, string role, Type ofObjectToReturn)
        {
            if (absoluteUri == null)
            {
                return null;
            }

            if (absoluteUri.Scheme != UriSchemeResource)
            {
                // File, http and other schemes fall through to normal URL resolution.
                return base.GetEntity(absoluteUri, role, ofObjectToReturn);
            }

            string schemaResourceName = GetNamespaceNameFromAbsoluteUri(absoluteUri);
            // Returns null when the assembly has no resource of that name.
            return _resourceAssembly.GetManifestResourceStream(schemaResourceName);
        }

        private static Uri GetResourceUriFromNamespaceName(string namespaceName)
        {
            return new Uri(UriSchemeResource +
                Uri.SchemeDelimiter +
                "/" +
                namespaceName.Replace(".", "/") +
                "/");
        }

        private static string GetNamespaceNameFromAbsoluteUri(Uri absolutUri)
        {
            // Namespace-Separator ist Punkt nicht Slash. 
            // Bei relative URLs ggf. führenden Punkt entfernen
            string namespaceName = absolutUri.AbsolutePath.Replace("/", ".");
            // The path "/A/B/types.xsd" becomes ".A.B.types.xsd" and then "A.B.types.xsd", which
            // matches the manifest resource name; a lone "." is returned unchanged.
            if (!namespaceName.StartsWith(".", StringComparison.CurrentCulture) || (namespaceName.Length <= 1))
            {
                return namespaceName;
            }
            return namespaceName.Substring(startIndex: 1);
        }
    }
}
