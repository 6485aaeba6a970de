/*
 * Turns objects into ISO-8859-15 encoded XML strings and back with XmlSerializer, and loads
 * compiled XML schemas embedded in the assembly that defines a data object's type. Serializers
 * come from the static XmlSerializerCache, so every call for the same type, and the same root or
 * overrides, reuses one instance together with any unknown-element or unknown-attribute handlers
 * added to it. Schemas come from XmlSchemaCache, keyed by assembly path, resource namespace and
 * file name. Serialize is the only instance method, and it refuses to return output while the
 * instance's ValidationEvents dictionary holds any entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Lannetra.Components.ElsterObjects
{
    public class SerializationService
    {
        /// <summary>
        /// Used both to write serialized output and to turn strings into bytes before
        /// deserializing, so the two directions agree on the byte form.
        /// </summary>
        public const string EloEncoding = "iso-8859-15";
        private const string ElsterNamespace = "http://www.elster.de/2002/XMLSchema";

        public SerializationService()
        {
            ValidateDatenteilOnly = true;
            // Each instance owns its own dictionary, so messages collected on one service never
            // make another instance's Serialize fail.
            ValidationEvents = new Dictionary<XmlSeverityType, StringCollection>();
        }

        public SerializationService(bool validateDatenteilOnly)
        {
            ValidateDatenteilOnly = validateDatenteilOnly;
            ValidationEvents = new Dictionary<XmlSeverityType, StringCollection>();
        }

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private bool ValidateDatenteilOnly { get; set; }

        /// <summary>
        /// Messages grouped by severity; once any entry exists, every later Serialize call on this
        /// instance throws, and nothing here removes entries.
        /// </summary>
        public IDictionary<XmlSeverityType, StringCollection> ValidationEvents { get; private set; }

        private static XmlWriterSettings Elo2WriterSettings
        {
            // Builds a fresh settings object on each read, so no caller can change the settings
            // another call sees; all other writer settings keep their defaults, which include
            // writing an XML declaration.
            get { return new XmlWriterSettings { Encoding = Encoding.GetEncoding(EloEncoding) }; }
        }

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private ValidationEventHandler ValidationEventHandler
        {
            get
            {
                // The handler files each message under its severity and creates the
                // StringCollection on the first message of that severity; two warnings and one
                // error give two keys holding two and one messages.
                return (sender, args) =>
                {
                    if (!ValidationEvents.ContainsKey(args.Severity))
                    {
                        ValidationEvents.Add(args.Severity, new StringCollection());
                    }
                    ValidationEvents[args.Severity].Add(args.Message);
                };
            }
        }

        public static XmlSerializer CreateSerializer(Type type)
        {
            // The null overrides go to the overrides cache, keyed by type and the absent overrides,
            // so they never share a serializer built with other overrides.
            return CreateSerializer(type, (XmlAttributeOverrides)null);
        }

        /// <summary>
        /// Entries built here use a different key form from the type-and-root entries that
        /// Serialize and Deserialize use, so a serializer built with overrides is never handed to
        /// those methods.
        /// </summary>
        public static XmlSerializer CreateSerializer(Type type, XmlAttributeOverrides overrides)
        {
            return XmlSerializerCache.CreateSerializer(type, overrides);
        }

        public static void AddUnknownElementHandler(Type type, XmlElementEventHandler unknownElementHandler)
        {
            // The handler is attached to the shared cached serializer for the type, so it fires
            // for every later Deserialize of that type in the process; adding the same handler
            // twice makes it run twice per event.
            XmlSerializerCache.CreateSerializer(type).UnknownElement += unknownElementHandler;
        }

        public static void AddUnknownAttributeHandler(Type type, XmlAttributeEventHandler unknownElementHandler)
        {
            // Same sharing as AddUnknownElementHandler, applied to unknown attributes.
            XmlSerializerCache.CreateSerializer(type).UnknownAttribute += unknownElementHandler;
        }

        public static object Deserialize(XmlReader reader, Type type)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader", "SerializationService.Deserialize: reader is null");
            }
            if (type == null)
            {
                throw new ArgumentNullException("type", "SerializationService.Deserialize: type is null");
            }
            object result = XmlSerializerCache.CreateSerializer(type).Deserialize(reader);
            // The caller's reader is closed after a successful read and cannot be used afterwards;
            // if deserializing throws, this line is skipped and the reader stays open.
            reader.Close();
            return result;
        }

        public static object Deserialize(string xmlData, Type type)
        {
            // Encoding the string as ISO-8859-15 first gives bytes in the same encoding Serialize
            // writes.
            using (var stream = new MemoryStream(Encoding.GetEncoding(EloEncoding).GetBytes(xmlData)))
            {
                return Deserialize(stream, type);
            }
        }

        public static object Deserialize(Stream stream, Type type)
        {
            if (stream == null)
            {
                throw new ArgumentNullException("stream", "SerializationService.Deserialize: stream is null");
            }
            if (type == null)
            {
                throw new ArgumentNullException("type", "SerializationService.Deserialize: type is null");
            }
            object result = XmlSerializerCache.CreateSerializer(type).Deserialize(stream);
            // Closes the caller's stream after a successful read, as the reader overload does.
            stream.Close();
            return result;
        }

        public static XmlSchemaSet GetSchema(object data, string resourceNamespace, string resourceName)
        {
            if (data == null)
            {
                return null;
            }
            // The schema is looked up in the assembly file that defines the data's runtime type,
            // found by its file path.
            string assemblyLocation = Assembly.GetAssembly(data.GetType()).Location;
            return XmlSchemaCache.CreateSchema(assemblyLocation, resourceNamespace, resourceName);
        }

        [SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "validate")]
        public string Serialize(object elo, bool validate)
        {
            if (elo == null)
            {
                throw new ArgumentNullException("elo", "SerializationService.Serialize: elo is null");
            }

            // Declared outside the try so finally can dispose the stream if serialization or the
            // validation check throws before the reader takes it over.
            MemoryStream stream = null;
            try
            {
                stream = new MemoryStream();
                // Disposing the writer before reading pushes all buffered output into the stream;
                // with default settings the writer leaves the stream open.
                using (XmlWriter writer = XmlWriter.Create(stream, Elo2WriterSettings))
                {
                    XmlSerializerCache.CreateSerializer(elo.GetType()).Serialize(writer, elo);
                    writer.Flush();
                }

                // Messages of all severities are joined one per line into the exception text, so
                // one warning and one error give two lines.
                if (ValidationEvents.Any())
                {
                    var messages = new StringBuilder(1024);
                    foreach (StringCollection events in ValidationEvents.Values)
                    {
                        foreach (string message in events)
                        {
                            messages.AppendLine(message);
                        }
                    }
                    throw new InvalidDataException(messages.ToString());
                }

                // Writing left the position at the end, so without rewinding ReadToEnd would
                // return an empty string.
                stream.Seek(0, SeekOrigin.Begin);
                using (var reader = new StreamReader(stream, Encoding.GetEncoding(EloEncoding)))
                {
                    // The StreamReader now owns the stream and disposes it, so the local is
                    // cleared to keep finally from disposing it a second time.
                    stream = null;
                    return reader.ReadToEnd();
                }
            }
            finally
            {
                if (stream != null)
                {
                    stream.Dispose();
                }
            }
        }
    }

    internal static class XmlSerializerCache
    {
        /// <summary>
        /// Shared by all callers in the process and never cleared; it holds both SerializerKey keys
        /// and type-and-overrides tuple keys.
        /// </summary>
        private static readonly Hashtable Serializers = new Hashtable();


        /// <summary>
        /// A null root and an empty root both build a serializer with the default root name, but
        /// they are stored under two keys, because SerializerKey compares roots with ==.
        /// </summary>
        public static XmlSerializer CreateSerializer(Type type, string root = null)
        {
            object key = MakeKey(type, root);
            XmlSerializer xmlSerializer = (XmlSerializer)Serializers[key];
            if (xmlSerializer == null)
            {
                xmlSerializer = string.IsNullOrEmpty(root)
                                    ? new XmlSerializer(type)
                                    : new XmlSerializer(type, root);
                Serializers[key] = xmlSerializer;
                // Every serializer built here gets the four handlers below, which do nothing;
                // handlers added later through SerializationService run alongside them.
                xmlSerializer.UnknownAttribute += SerializerUnknownAttribute;
                xmlSerializer.UnknownElement += SerializerUnknownElement;
                xmlSerializer.UnknownNode += SerializerUnknownNode;
                xmlSerializer.UnreferencedObject += SerializerUnreferencedObject;
            }
            return xmlSerializer;
        }



        public static XmlSerializer CreateSerializer(Type type, XmlAttributeOverrides overrides)
        {
            // The key holds the overrides object itself, so each overrides instance (or none) for a
            // type gets its own serializer.
            object key = Tuple.Create(type, overrides);
            XmlSerializer xmlSerializer = (XmlSerializer)Serializers[key];
            if (xmlSerializer == null)
            {
                xmlSerializer = new XmlSerializer(type, overrides);
                Serializers[key] = xmlSerializer;
                xmlSerializer.UnknownAttribute += SerializerUnknownAttribute;
                xmlSerializer.UnknownElement += SerializerUnknownElement;
                xmlSerializer.UnknownNode += SerializerUnknownNode;
                xmlSerializer.UnreferencedObject += SerializerUnreferencedObject;
            }
            return xmlSerializer;
        }

        private static void SerializerUnreferencedObject(object sender, UnreferencedObjectEventArgs e)
        {
        }

        private static void SerializerUnknownNode(object sender, XmlNodeEventArgs e)
        {
        }

        private static void SerializerUnknownElement(object sender, XmlElementEventArgs e)
        {
        }

        private static void SerializerUnknownAttribute(object sender, XmlAttributeEventArgs e)
        {
        }

        private static object MakeKey(Type type, string root)
        {
            return new SerializerKey(type, root);
        }
    }
}
