using System;
using System.Linq;
using System.Xml;
using Lannetra.Components.ElsterInterfaces.V2;
using Lannetra.Components.ElsterObjects;
using Lannetra.Components.ElsterSchema.Ebilanz;
using Lannetra.Components.ElsterSchema.Euer;
using Lannetra.Components.ElsterSchema.Lsta;
using Lannetra.Components.ElsterSchema.Usta;
using Lannetra.Components.ElsterSchema.Zm;
using Xunit;
using EBilanz = Lannetra.Components.ElsterXmlLibrary.EBilanz;
using Elstam = Lannetra.Components.ElsterXmlLibrary.Elstam;
using Euer = Lannetra.Components.ElsterXmlLibrary.Euer;
using Lsta = Lannetra.Components.ElsterXmlLibrary.Lsta2014;
using Lstb = Lannetra.Components.ElsterXmlLibrary.Lstb;
using Usta = Lannetra.Components.ElsterXmlLibrary.Usta2014;
using Zm = Lannetra.Components.ElsterXmlLibrary.Zm;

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
            Assert.Equal(Lannetra.Loge.Elstam.Dtm.Elo2.v2015.TestmerkerSType.Item700000004, back.TransferHeader.Testmerker);
        }
    
        [Fact]
        public void ElstamSubmissionRoundTrips()
        {
            var elster = new Elstam.Elster(ElsterObjectsTests.NewClientInfo(false), 1, Lannetra.Loge.Elstam.Dtm.Elo2.v2015.DatenArtSType.DUeUmmelden);
            INutzdatenBlock block = elster.AddNutzdatenBlock(null, 1);
            ((Elstam.NutzdatenblockCType)block).Nutzdaten.Item = new Elstam.Aenderungsliste();
            string xml = elster.SerializeSending(true);

            var back = (Elstam.Elster)SerializationService.Deserialize(xml, typeof(Elstam.Elster));
            Assert.Equal(ElsterTaxType.ElstamUmmelden, back.TaxType);
            Assert.IsType<Elstam.Aenderungsliste>(back.DatenTeil.Nutzdatenblock[0].Nutzdaten.Item);
            Assert.False(back.TransferHeader.TestmerkerSpecified);
        }
    
        [Fact]
        public void LstaSubmissionRoundTripsThroughYearLookup()
        {
            var elster = new Lsta.Elster(ElsterObjectsTests.NewClientInfo(true), 1);
            var block = (Lsta.NutzdatenblockCType)elster.AddNutzdatenBlock(null, 1);
            block.Nutzdaten.Anmeldungssteuern.version = Lsta.AnmeldungssteuernCTypeVersion.Item201401;
            block.Nutzdaten.Anmeldungssteuern.Steuerfall = new Lsta.lstaSteuerfallType
            {
                Lohnsteueranmeldung = new Lsta.lstaSteuerfallTypeLohnsteueranmeldung
                {
                    Jahr = Lsta.lstaJahrSType.Item2014, Zeitraum = Lannetra.Components.ElsterXmlLibrary.Lsta2004.lstaZeitraumSType.Item03, Steuernummer = "2324012345",
                    Kz10 = Lannetra.Components.ElsterXmlLibrary.Lsta2004.Kz10.Item1, Kz10Specified = true
                }
            };
            string xml = elster.SerializeSending(true);

            Type type = LstaSchema.GetTypeOfXml(xml);
            Assert.Equal(typeof(Lsta.Elster), type);
            var back = (IElsterTaxCase)SerializationService.Deserialize(xml, type);
            Assert.Equal(2014, back.Year);
            Assert.Equal(3, back.Code);
            Assert.True(back.IsCorrection);
            Assert.Equal("2324012345", back.TaxNr);
            Assert.Equal(Lannetra.Loge.Elstam.Dtm.Elo2.v2015.TestmerkerSType.Item700000001, back.TransferHeader.Testmerker);
            Assert.Throws<ArgumentException>(() => LstaSchema.GetTypeOfVersion("199901"));
            Assert.Equal(Lannetra.Loge.Elstam.Dtm.Elo2.v2015.TestmerkerSType.Item700000001, new Lannetra.Components.ElsterXmlLibrary.Lsta2015.Elster(ElsterObjectsTests.NewClientInfo(true), 1).TransferHeader.Testmerker);
        }
    
        [Fact]
        public void LstbSubmissionReadsBackItsYearPeriodTaxNumberAndIdNr()
        {
            var elster = new Lstb.Elster(ElsterObjectsTests.NewClientInfo(true), 1, Lstb.DatenArtSType.LStB);
            elster.AddNutzdatenBlock(null, 1).AddNutzdatenItem(new Lstb.Lohnsteuerbescheinigung { Year = "2023", PeriodStart = "0102", PeriodEnd = "3006", TaxNumber = "2324012345", IdNr = "12345678903" });
            string xml = elster.SerializeSending(true);

            var back = (IElsterTaxCase)SerializationService.Deserialize(xml, typeof(Lstb.Elster));
            Assert.Equal(2023, back.Year);
            Assert.Equal(1023006, back.Code);
            Assert.Equal("2324012345", back.TaxNr);
            Assert.Equal("12345678903", back.TaxIdentNr);
            Assert.Equal(ElsterTaxType.Lstb, back.TaxType);
        }

        [Fact]
        public void LstbCodeSpansThePeriodsOfAllItems()
        {
            var elster = new Lstb.Elster(ElsterObjectsTests.NewClientInfo(false), 1, Lstb.DatenArtSType.LStB);
            INutzdatenBlock block = elster.AddNutzdatenBlock(null, 2);
            block.AddNutzdatenItem(new Lstb.Lohnsteuerbescheinigung { Year = "2023", PeriodStart = "0101", PeriodEnd = "3006" });
            block.AddNutzdatenItem(new Lstb.Lohnsteuerbescheinigung { Year = "2023", PeriodStart = "0107", PeriodEnd = "3112" });
            Assert.Equal(1013112, elster.Code);
        }

        [Fact]
        public void EbilanzSubmissionReadsBackAsElsterMain()
        {
            var elster = new EBilanz.Elster();
            elster.Init(ElsterObjectsTests.NewClientInfo(true), 1, null);
            INutzdatenBlock block = elster.AddNutzdatenBlock(null, 1);
            var doc = new XmlDocument();
            doc.LoadXml("<xbrl xmlns='http://www.xbrl.org/2003/instance'><context id='c'><period><instant>2023-12-31</instant></period></context>"
                + "<g:genInfo.company.id.idNo xmlns:g='http://www.xbrl.de/taxonomies/de-gcd-2020-04-01'><g:genInfo.company.id.idNo.type.companyId.ST13>5133081508159</g:genInfo.company.id.idNo.type.companyId.ST13></g:genInfo.company.id.idNo></xbrl>");
            block.AddNutzdatenItem(new EBilanz.EBilanzCType { Any = doc.DocumentElement.ChildNodes.Cast<XmlElement>().ToArray() });
            ((EBilanz.NutzdatenblockCType)block).Nutzdaten.stichtag = "20231231";
            string xml = elster.SerializeSending(true);
            Assert.Equal(typeof(EBilanz.Elster), EbilanzStatic.GetTypeOfXml(xml));

            string envelope = xml.Substring(xml.IndexOf("<Elster", StringComparison.Ordinal));
            var main = Helper.DeserializeEbalance(Helper.GetStream(envelope)) as IElsterMain;
            Assert.Equal("74931", main.TransferHeader.HerstellerId);
            var item = (IElsterTaxCaseBase)main.NutzdatenBlockList[0].NutzdatenItemList.Single();
            Assert.Equal("5133081508159", item.TaxNr);
            Assert.Equal(2023, ((IElsterTaxCase)main).Year);
        }
    
        [Fact]
        public void ZmSubmissionRoundTrips()
        {
            var elster = new Zm.Elster(ElsterObjectsTests.NewClientInfo(true), 1);
            INutzdatenBlock block = elster.AddNutzdatenBlock(null, 1);
            block.AddNutzdatenItem(new Zm.zmType
            {
                unternehmer = new[]
                {
                    new Zm.zmTypeUnternehmer
                    {
                        knri = "DE123456789",
                        zmzeilen = new[]
                        {
                            new Zm.zmTypeUnternehmerZmzeilen
                            {
                                mzr = new Zm.zmTypeUnternehmerZmzeilenMzr { quart = 2, jahr = 2023 },
                                zeile = new[] { new Zm.zmTypeUnternehmerZmzeilenZeile { knre = "ATU12345678", betrag = 1500, umsatzart = Zm.umsatzart_Type.S } }
                            }
                        }
                    }
                }
            });
            Assert.Throws<ArgumentOutOfRangeException>(() => block.AddNutzdatenItem(new Zm.zmType()));
            string xml = elster.SerializeSending(true);

            var back = (IElsterTaxCase)SerializationService.Deserialize(xml, ZmSchemaStatic.GetTypeOfXml(xml));
            Assert.Equal(2023, back.Year);
            Assert.Equal(2, back.Code);
            Assert.Equal("DE123456789", back.TaxNr);
            Assert.Equal(ElsterTaxType.ZusammenfassendeMeldung, back.TaxType);
            Assert.Equal(Lannetra.Loge.Elstam.Dtm.Elo2.v2015.TestmerkerSType.Item700000001, back.TransferHeader.Testmerker);
        }
    
        [Fact]
        public void UstvaSubmissionRoundTrips()
        {
            var elster = new Usta.Elster(ElsterObjectsTests.NewClientInfo(true), 1, Lannetra.Loge.Elstam.Dtm.Elo2.v2015.DatenArtSType.UStVA);
            var block = (Usta.NutzdatenblockCType)elster.AddNutzdatenBlock(null, 1);
            block.Nutzdaten.Anmeldungssteuern.Steuerfall = new Usta.usta_SteuerfallCType
            {
                Item = new Usta.usta_UmsatzsteuervoranmeldungCType
                {
                    Jahr = Usta.usta_JahrSType.Item2014, Zeitraum = Lannetra.Components.Elster.Schema.V01.Usta2009.usta_ZeitraumSType.Item41, Steuernummer = "9198012345678",
                    Kz10 = Lannetra.Components.Elster.Schema.V01.Usta2005.usta_Kz10SType.Item1, Kz10Specified = true
                }
            };
            string xml = elster.SerializeSending(true);

            Assert.Equal(typeof(Usta.Elster), UstaSchema.GetTypeOfXml(xml));
            var back = (IElsterTaxCase)SerializationService.Deserialize(xml, UstaSchema.GetTypeOfXml(xml));
            Assert.Equal(2014, back.Year);
            Assert.Equal("9198012345678", back.TaxNr);
            Assert.True(back.IsCorrection);
            Assert.Equal(ElsterTaxType.Usta, back.TaxType);
            Assert.Equal(Lannetra.Loge.Elstam.Dtm.Elo2.v2015.TestmerkerSType.Item700000001, back.TransferHeader.Testmerker);
        }
    }
}
