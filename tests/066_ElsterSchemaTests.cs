using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using Xunit;

namespace Tests
{
    /// <summary>The USt-VA models per year (066): a declaration of each year serializes to XML and reads back.</summary>
    public class ElsterSchemaTests
    {
        private static readonly Assembly Library = typeof(Lannetra.Components.ElsterObjects.ClientInfo).Assembly;

        public static IEnumerable<object[]> Years()
        {
            return Library.GetTypes().Where(t => t.Name == "usta_AnmeldungssteuernCType" && t.Namespace.StartsWith("Lannetra.Components.Elster.Schema.", StringComparison.Ordinal))
                .Select(t => new object[] { t.Namespace }).OrderBy(n => (string)n[0]);
        }

        private static object New(string ns, string name, params object[] properties)
        {
            Type type = Library.GetType(ns + "." + name, true);
            object value = Activator.CreateInstance(type);
            for (int i = 0; i < properties.Length; i += 2)
                type.GetProperty((string)properties[i]).SetValue(value, properties[i + 1]);
            return value;
        }

        private static object First(Type enumType)
        {
            return Enum.GetValues(enumType).GetValue(0);
        }

        [Theory]
        [MemberData(nameof(Years))]
        public void UstvaDeclarationRoundTrips(string ns)
        {
            string year = ns.Substring(ns.LastIndexOf("Usta", StringComparison.Ordinal) + 4, 4);
            Type voranmeldungType = Library.GetType(ns + ".usta_UmsatzsteuervoranmeldungCType", true);
            object jahr = First(voranmeldungType.GetProperty("Jahr").PropertyType);
            Assert.Equal(year, Lannetra.Components.ElsterObjects.Helper.ToString2((Enum)jahr));
            object voranmeldung = New(ns, "usta_UmsatzsteuervoranmeldungCType", "Jahr", jahr, "Zeitraum", First(voranmeldungType.GetProperty("Zeitraum").PropertyType), "Steuernummer", "9198012345678", "Kz21", "1500");
            object declaration = New(ns, "usta_AnmeldungssteuernCType", "version", First(Library.GetType(ns + ".usta_AnmeldungssteuernCTypeVersion", true)),
                "Steuerfall", New(ns, "usta_SteuerfallCType", "Item", voranmeldung));

            var serializer = new XmlSerializer(declaration.GetType());
            var writer = new StringWriter();
            serializer.Serialize(writer, declaration);
            Assert.Contains(">9198012345678<", writer.ToString());

            object back = serializer.Deserialize(new StringReader(writer.ToString()));
            object item = back.GetType().GetProperty("Steuerfall").GetValue(back).GetType().GetProperty("Item").GetValue(back.GetType().GetProperty("Steuerfall").GetValue(back));
            Assert.Equal("1500", item.GetType().GetProperty("Kz21").GetValue(item));
            Assert.Equal(jahr, item.GetType().GetProperty("Jahr").GetValue(item));
        }
    }
}
