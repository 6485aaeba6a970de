using System.Collections.Generic;
using VELSAFEN.Web.Scraper;
using Xunit;

namespace Tests
{
    public class JsonParsingTests
    {
        [Fact]
        public void ParsesDocumentWithNestedValues()
        {
            var json = new Json("{\"name\": \"Konto\", \"ok\": true, \"n\": 42, \"amount\": 1.5, \"none\": null, " +
                                "\"list\": [{\"id\": \"a\", \"v\": 1}, {\"id\": \"b\", \"v\": 2}]}");
            Assert.Equal("Konto", json.GetString("name"));
            Assert.True(json.GetBoolean("ok"));
            Assert.Equal(42L, json.GetInt("n"));
            Assert.Equal(1.5m, json.GetDecimal("amount"));
            Assert.True(json.IsNull("none"));
            Assert.Equal(2, json.GetArray("list").Count);
            Dictionary<string, object> b = json.GetArrayObject("list", "id", "b");
            Assert.Equal(2L, b["v"]);
            Assert.Equal("x", json.GetString("missing", "x"));
        }

        [Fact]
        public void ParsesEmptyContainersFalseInArraysAndScriptFunctions()
        {
            var json = new Json("{\"list\": [], \"o\": {}, \"flags\": [false, true]}");
            Assert.Empty(json.GetArray("list"));
            Assert.Empty((Dictionary<string, object>) json.GetObject("o"));
            Assert.Equal(new object[] { false, true }, json.GetArray("flags"));
            // Script dialect: a function is kept as its text, whitespace dropped.
            var script = new Json("{f: [function() { if (a) { b } else { c } d }]}", true);
            Assert.Equal("function(){if(a){b}else{c}d}", script.GetString("f"));
        }
    }
}
