using System;
using System.IO;
using Microsoft.Win32;
using Lannetra.Components.ElsterInterfaces.V2;
using Lannetra.Components.ElsterObjects;
using Xunit;
using Lstb = Lannetra.Components.ElsterXmlLibrary.Lstb;

namespace Tests
{
    public class ElsterObjectsTests
    {
        internal static ClientInfo NewClientInfo(bool testmerker)
        {
            return new ClientInfo
            {
                Bundesland = 9, SteuerNr = "2324012345", FirmaGuid = Guid.NewGuid(), FirmaId = 7, Firma1 = "Muster GmbH",
                Strasse = "Hauptstr. 1", Plz = "30159", Ort = "Hannover", Email = "info@muster.example", UserIdAuthor = "u1",
                Empfaenger = "2324", DatenLieferant = "Muster GmbH",
                Provider = new ProviderInfo { TestmerkerSetByApp = testmerker },
                ProductInfo = new ProductInfo { HerstellerId = "74931", AppTitle = "Lohn", Version = "1.0", PgmId = "12", AppId = "1" }
            };
        }

        [Fact]
        public void ClientInfoValidatesRequiredFields()
        {
            ClientInfo info = NewClientInfo(false);
            info.Validate();
            info.Email = " ";
            Assert.Equal("E-Mail ist erforderlich.", Assert.ThrowsAny<Exception>(() => info.Validate()).Message);
        }

        [Fact]
        public void AppIdAcceptsOnlyAWholeAppIdOfTheList()
        {
            var product = new ProductInfo { PgmId = "12", MaterialNumber = "123456", AppId = "LG" };
            product.Validate();
            product.AppId = "L";
            Assert.ThrowsAny<Exception>(() => product.Validate());
            product.AppId = "";
            Assert.ThrowsAny<Exception>(() => product.Validate());
        }

        [Fact]
        public void TestmerkerFollowsTaxTypeUnderEverySpelling()
        {
            Assert.Equal("700000001", Helper.GetTestmerker(ElsterTaxType.Lssta));
            Assert.Equal("700000001", Helper.GetTestmerker(ElsterTaxType.LSTA));
            Assert.Equal("700000001", Helper.GetTestmerker(ElsterTaxType.Usta));
            Assert.Equal("700000004", Helper.GetTestmerker(ElsterTaxType.EStV));
            Assert.Equal("0", Helper.GetTestmerker(ElsterTaxType.Lstb));
        }

        [Fact]
        public void ClassicTaxNumberIsCutByTheStateOfTheOfficePrefix()
        {
            Assert.Equal("10112345678", Helper.GetClassicTaxNrFromFederalTaxNr("5101012345678"));
            Assert.Equal("01012345678", Helper.GetClassicTaxNrFromFederalTaxNr("1010012345678"));
        }

        [Fact]
        public void SendingSerializesToEnvelopeAndReadsBack()
        {
            var elster = new Lstb.Elster(NewClientInfo(true), 1, Lstb.DatenArtSType.LStB);
            INutzdatenBlock block = elster.AddNutzdatenBlock(null, 0);
            string xml = elster.SerializeSending(true);
            Assert.Contains("<Elster ", xml);
            Assert.Contains("xmlns=\"http://www.elster.de/2002/XMLSchema\"", xml);
            Assert.DoesNotContain("<Id", xml);

            var back = (IElsterMain)SerializationService.Deserialize(xml, typeof(Lstb.Elster));
            Assert.Equal(Lstb.DatenArtSType.LStB, back.TransferHeader.Datenart);
            Assert.Equal("74931", back.TransferHeader.HerstellerId);
            IElsterNutzdatenBlock read = back.NutzdatenBlockList[0];
            Assert.Equal(((Lstb.NutzdatenblockCType)block).NutzdatenHeader.NutzdatenTicket, ((Lannetra.Components.ElsterXmlLibrary.Lsta2004.NutzdatenHeaderCType)read.NutzdatenHeader).NutzdatenTicket);
            Assert.Equal("2324", read.NutzdatenHeader.Empfaenger.Value);
        }
    
        [Fact]
        public void InterfaceLocatorLoadsImplementationNamedInFragment()
        {
            string prog = Path.Combine(Path.GetTempPath(), "Elster" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(prog, "Fragments"));
            File.WriteAllText(Path.Combine(prog, "Fragments", "Lstb.Elster.frg"),
                "<fragment><component id=\"" + typeof(IElsterSchema).FullName + "\" type=\"" + typeof(Lstb.Elster).FullName + ", Library\" /></fragment>");
            const string keyName = @"SOFTWARE\Tallatix\Elektronische Steueranmeldung\Verzeichnisse";
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(keyName))
            {
                object before = key.GetValue("Prog");
                key.SetValue("Prog", prog);
                try
                {
                    IElsterSchema schema = InterfaceLocator.LoadInterface<IElsterSchema>();
                    Assert.IsType<Lstb.Elster>(schema);
                    Assert.Same(schema, InterfaceLocator.LoadInterface<IElsterSchema>());
                    Assert.Throws<System.Configuration.ConfigurationErrorsException>(() => InterfaceLocator.LoadInterface<IElsterTaxCase>());
                }
                finally
                {
                    if (before == null) key.DeleteValue("Prog"); else key.SetValue("Prog", before);
                    Directory.Delete(prog, true);
                }
            }
        }

        [Fact]
        public void InterfaceLocatorReportsTheSameSetupErrorOnASecondCall()
        {
            string prog = Path.Combine(Path.GetTempPath(), "Elster" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(prog);
            var cache = typeof(InterfaceLocator).GetField("_interfaceDict", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Tallatix\Elektronische Steueranmeldung\Verzeichnisse"))
            {
                object before = key.GetValue("Prog");
                key.SetValue("Prog", prog);
                cache.SetValue(null, null);
                try
                {
                    Exception first = Assert.ThrowsAny<Exception>(() => InterfaceLocator.LoadInterface<IElsterSchema>());
                    Exception second = Assert.ThrowsAny<Exception>(() => InterfaceLocator.LoadInterface<IElsterSchema>());
                    Assert.IsType<DirectoryNotFoundException>(first);
                    Assert.Equal(first.GetType(), second.GetType());
                    Assert.Equal(first.Message, second.Message);
                }
                finally
                {
                    if (before == null) key.DeleteValue("Prog"); else key.SetValue("Prog", before);
                    cache.SetValue(null, null);
                    Directory.Delete(prog, true);
                }
            }
        }
    }
}
