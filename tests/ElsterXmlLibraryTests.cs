using System;
using Lannetra.Components.ElsterInterfaces.V2;
using Lannetra.Components.ElsterObjects;
using Lannetra.Components.ElsterSchema.Euer;
using Xunit;
using Elstam = Lannetra.Components.ElsterXmlLibrary.Elstam;
using Euer = Lannetra.Components.ElsterXmlLibrary.Euer;

namespace Tests
{
    /// <summary>One submission per tax form: built from chosen values, serialized, read back through the form's lookup.</summary>
    public class ElsterXmlLibraryTests
    {
        [Fact]
        public void EuerSubmissionRoundTrips()
        {
            var elster = new Euer.Elster();
            elster.Init(ElsterObjectsTests.NewClientInfo(true), 1, null);
            var block = (Euer.NutzdatenblockCType)elster.AddNutzdatenBlock(null, 1);
            block.Nutzdaten.Jahressteuererklaerung.Vorsatz = new Euer.VorsatzCType { StNr = "2324012345", Zeitraum = "2023" };
            string xml = elster.SerializeSending(true);

            var back = (IElsterTaxCase)SerializationService.Deserialize(xml, EuerSchemaStatic.GetTypeOfXml(xml));
            Assert.Equal(2023, back.Year);
            Assert.Equal("2324012345", back.TaxNr);
            Assert.Equal(ElsterTaxType.EStV, back.TaxType);
            Assert.Equal(Euer.TestmerkerSType.Item700000004, back.TransferHeader.Testmerker);
        }
    
        [Fact]
        public void ElstamSubmissionRoundTrips()
        {
            var elster = new Elstam.Elster(ElsterObjectsTests.NewClientInfo(false), 1, Elstam.DatenArtSType.DUeUmmelden);
            INutzdatenBlock block = elster.AddNutzdatenBlock(null, 1);
            ((Elstam.NutzdatenblockCType)block).Nutzdaten.Item = new Elstam.Aenderungsliste();
            string xml = elster.SerializeSending(true);

            var back = (Elstam.Elster)SerializationService.Deserialize(xml, typeof(Elstam.Elster));
            Assert.Equal(ElsterTaxType.ElstamUmmelden, back.TaxType);
            Assert.IsType<Elstam.Aenderungsliste>(back.DatenTeil.Nutzdatenblock[0].Nutzdaten.Item);
            Assert.False(back.TransferHeader.TestmerkerSpecified);
        }
    }
}
