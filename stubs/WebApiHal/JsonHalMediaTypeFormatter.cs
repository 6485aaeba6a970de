// Stand-in for WebApi.Hal (not served): writes Representations as application/hal+json: the
// resource's properties, "_links" (one object per rel, an array where a rel repeats) and, for
// list resources, "_embedded" with the items under their rel.
using System;
using System.Collections;
using System.Linq;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace WebApi.Hal
{
    public class JsonHalMediaTypeFormatter : JsonMediaTypeFormatter
    {
        public JsonHalMediaTypeFormatter()
        {
            SupportedMediaTypes.Clear();
            SupportedMediaTypes.Add(new MediaTypeHeaderValue("application/hal+json"));
            SerializerSettings.Converters.Add(new HalConverter());
        }

        public override bool CanWriteType(Type type)
        {
            return typeof(Representation).IsAssignableFrom(type);
        }

        private class HalConverter : JsonConverter
        {
            public override bool CanRead
            {
                get { return false; }
            }

            public override bool CanConvert(Type objectType)
            {
                return typeof(Representation).IsAssignableFrom(objectType);
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                throw new NotSupportedException();
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                var resource = (Representation)value;
                resource.EnsureHypermedia();
                writer.WriteStartObject();

                var links = resource.Links.Where(l => l.Href != null).ToList();
                if (links.Count == 0 && resource.Href != null)
                {
                    links.Add(new Link("self", resource.Href));
                }
                writer.WritePropertyName("_links");
                writer.WriteStartObject();
                foreach (var rel in links.GroupBy(l => l.Rel))
                {
                    writer.WritePropertyName(rel.Key ?? "self");
                    if (rel.Count() > 1) writer.WriteStartArray();
                    foreach (Link link in rel)
                    {
                        writer.WriteStartObject();
                        writer.WritePropertyName("href");
                        writer.WriteValue(link.Href);
                        writer.WriteEndObject();
                    }
                    if (rel.Count() > 1) writer.WriteEndArray();
                }
                writer.WriteEndObject();

                var contract = (JsonObjectContract)serializer.ContractResolver.ResolveContract(value.GetType());
                foreach (JsonProperty property in contract.Properties.Where(p => !p.Ignored && p.Readable))
                {
                    object propertyValue = property.ValueProvider.GetValue(value);
                    if (property.UnderlyingName == "ResourceList")
                    {
                        var items = ((IEnumerable)propertyValue).Cast<Representation>().ToList();
                        writer.WritePropertyName("_embedded");
                        writer.WriteStartObject();
                        foreach (var rel in items.GroupBy(i => i.Rel ?? "item"))
                        {
                            writer.WritePropertyName(rel.Key);
                            serializer.Serialize(writer, rel.ToList());
                        }
                        writer.WriteEndObject();
                        continue;
                    }
                    if (propertyValue == null && serializer.NullValueHandling == NullValueHandling.Ignore)
                    {
                        continue;
                    }
                    writer.WritePropertyName(property.PropertyName);
                    serializer.Serialize(writer, propertyValue);
                }
                writer.WriteEndObject();
            }
        }
    }
}
