/*
 * Hooks into XML deserialization of the E-Bilanz Elster root type so that payload content the
 * generated classes do not map still lands in the object tree. The static constructor registers
 * two handlers with SerializationService on first use of this class. The element handler re-parses
 * each unknown element found inside NutzdatenCType as EBilanzCType and stores it in
 * NutzdatenDaten. Both type lookups return the same root type whatever they are given.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Lannetra.Components.ElsterInterfaces.V2;
using Lannetra.Components.ElsterObjects;
using Lannetra.Components.ElsterXmlLibrary.EBilanz;

using DataNutzdatenCType = Lannetra.Components.ElsterXmlLibrary.EBilanz.EBilanzCType;

namespace Lannetra.Components.ElsterSchema.Ebilanz
{
    // Inside the namespace, so that the E-Bilanz root wins over the namespace Lannetra.Components.Elster (062).
    using Elster = Lannetra.Components.ElsterXmlLibrary.EBilanz.Elster;

    public static class EbilanzStatic
    {
        static EbilanzStatic()
        {
            try
            {
                SerializationService.AddUnknownElementHandler(typeof(Elster), SerializerUnknownElement);
                SerializationService.AddUnknownAttributeHandler(typeof(Elster), SerializerUnknownAttribute);
            }
            catch (Exception exc)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                // Joins the whole inner-exception chain, one message per line; thrown from a
                // static constructor, it reaches callers wrapped in TypeInitializationException.
                for (Exception exc2 = exc; exc2 != null; exc2 = exc2.InnerException)
                {
                    sb.AppendLine(exc2.Message);
                }
                throw new InvalidOperationException(sb.ToString());
            }
        }

        /// <summary>
        /// The version is ignored; every version maps to the single Elster root type.
        /// </summary>
        public static Type GetTypeOfVersion(string version)
        {
            return typeof(Elster);
        }

        public static Type GetTypeOfXml(string xmlData)
        {
            return typeof(Elster);
        }

        private static void SerializerUnknownElement(object sender, XmlElementEventArgs e)
        {
            // Unknown elements under any other type get no handling here.
            if (e.ObjectBeingDeserialized is NutzdatenCType)
            {
                NutzdatenCType nutzdaten = e.ObjectBeingDeserialized as NutzdatenCType;
                // If several unknown elements occur in one NutzdatenCType, each overwrites
                // NutzdatenDaten, so the last one wins.
                using (Stream stream = Helper.GetStream(e.Element.OuterXml))
                {
                    DataNutzdatenCType nutzdatenteil = (DataNutzdatenCType)SerializationService.Deserialize(stream, typeof(DataNutzdatenCType));
                    nutzdaten.NutzdatenDaten = nutzdatenteil;
                }
            }
        }

        /// <summary>
        /// Unknown attributes are deliberately left without handling.
        /// </summary>
        private static void SerializerUnknownAttribute(object sender, XmlAttributeEventArgs e)
        {
        }
    }
}
