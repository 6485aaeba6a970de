using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using Lannetra.Components.Elster.Interfaces;
using Lannetra.Components.Elster.Objects;
using Lannetra.Components.ElsterObjects;
using Lannetra.Components.ElsterSchema.Euer;
using Lannetra.Components.ElsterSchema.Lsta;
using Lannetra.Components.ElsterSchema.Usta;
using Lannetra.Components.ElsterSchema.Zm;
using Elstam = Lannetra.Components.ElsterXmlLibrary.Elstam;
using Euer = Lannetra.Components.ElsterXmlLibrary.Euer;
using ElsterTaxType = Lannetra.Components.ElsterInterfaces.V2.ElsterTaxType;
using IElsterSchema = Lannetra.Components.ElsterInterfaces.V2.IElsterSchema;
using IElsterTaxCase = Lannetra.Components.ElsterInterfaces.V2.IElsterTaxCase;
using INutzdatenItem = Lannetra.Components.ElsterInterfaces.V2.INutzdatenItem;
using Lsta = Lannetra.Components.ElsterXmlLibrary.Lsta2014;
using Lstb = Lannetra.Components.ElsterXmlLibrary.Lstb;
using Usta = Lannetra.Components.ElsterXmlLibrary.Usta2014;
using Zm = Lannetra.Components.ElsterXmlLibrary.Zm;

namespace Host
{
    /// <summary>
    /// Does the tax modules' part for the Elster components, in the Elster program folder that the registry names
    /// (HKLM SOFTWARE\Tallatix\Elektronische Steueranmeldung\Verzeichnisse\Prog):
    ///   elster lsta|usta|zm|euer|lstb FILE - builds the form from the input file (067-074: Init, AddNutzdatenBlock,
    ///                                    AddNutzdatenItem, SerializeSending), prints the envelope and what the form's
    ///                                    lookup reads back; the file's root element names the form, its Firma element
    ///                                    holds the company's values (ClientInfo), the other element the form's data
    ///                                    as the envelope's Nutzdaten hold them (a USt-VA of the year its version names)
    ///   elster read FORM FILE          - reads a stored envelope back through the form's lookup (elstam: ELStAM's envelope)
    ///   elster send|preview FILE       - the actuality check, then the form's envelope through the ElsterController (063)
    ///   elster status GUID | protocol GUID... | fetch GUID... | outbox [FILE] | certificate
    /// </summary>
    public static class ElsterArea
    {
        private sealed class Form
        {
            public Type Schema;
            public Type Item;
            public Func<string, Type> Lookup;
            public TaxCaseType CaseType;
            public object DatenArt;
            public Func<string, Type> Year;
        }

        private static readonly Dictionary<string, Form> Forms = new Dictionary<string, Form>
        {
            { "lsta", new Form { Schema = typeof(Lsta.Elster), Item = typeof(Lsta.AnmeldungssteuernCType), Lookup = LstaSchema.GetTypeOfXml, CaseType = TaxCaseType.LohnsteuerAnmeldung } },
            { "usta", new Form { Schema = typeof(Usta.Elster), Item = typeof(Usta.usta_AnmeldungssteuernCType), Lookup = UstaSchema.GetTypeOfXml, CaseType = TaxCaseType.UmsatzsteuerAnmeldung, Year = UstaSchema.GetTypeOfVersion } },
            { "zm", new Form { Schema = typeof(Zm.Elster), Item = typeof(Zm.zmType), Lookup = ZmSchemaStatic.GetTypeOfXml, CaseType = TaxCaseType.ZusammenfassendeMeldung } },
            { "euer", new Form { Schema = typeof(Euer.Elster), Item = typeof(Euer.JahressteuererklaerungCType), Lookup = EuerSchemaStatic.GetTypeOfXml, CaseType = TaxCaseType.Einnahmeuberschussrechnung } },
            { "lstb", new Form { Schema = typeof(Lstb.Elster), Item = typeof(Lstb.Lohnsteuerbescheinigung), Lookup = xml => typeof(Lstb.Elster), CaseType = TaxCaseType.LohnsteuerBescheinigung, DatenArt = Lstb.DatenArtSType.LStB } }
        };

        public static int Run(string[] args)
        {
            string[] commands = { "read", "send", "preview", "status", "protocol", "fetch", "outbox", "certificate" };
            if (args.Length == 0 || !(Forms.ContainsKey(args[0]) && args.Length == 2 || commands.Contains(args[0])))
            {
                Console.Error.WriteLine("usage: Host.exe elster lsta|usta|zm|euer|lstb FILE | read lsta|usta|zm|euer|lstb|elstam FILE | send|preview FILE | status GUID | protocol GUID... | fetch GUID... | outbox [FILE] | certificate");
                return 2;
            }

            try
            {
                if (Forms.ContainsKey(args[0]))
                {
                    ReadBack back;
                    Console.WriteLine(Build(Forms[args[0]], args[1], out back));
                    Console.WriteLine(back);
                    return 0;
                }

                if (args[0] == "read")
                {
                    Console.WriteLine(Read(File.ReadAllText(args[2]), args[1] == "elstam" ? xml => typeof(Elstam.Elster) : Forms[args[1]].Lookup));
                    return 0;
                }

                var application = new ElsterApplication { ProgramId = ElsterProgramId.Sonstige, ProgramName = "Host", UserId = Environment.UserName };
                using (var controller = new ElsterController(application))
                {
                    switch (args[0])
                    {
                        case "status":
                            Console.WriteLine(controller.GetStatus(Guid.Parse(args[1])));
                            return 0;
                        case "protocol":
                            foreach (string protocol in controller.GetProtocol(args.Skip(1).Select(Guid.Parse).ToList()))
                                Console.WriteLine(protocol);
                            return 0;
                        case "fetch":
                            foreach (ITaxCase fetched in controller.Fetch(args.Skip(1).Select(Guid.Parse).ToList()))
                            {
                                Console.WriteLine("{0} {1} {2} {3} {4:yyyy-MM-dd}", fetched.TaxCaseGuid, fetched.TaxTypeString, fetched.TaxStatus, fetched.TransferTicket, fetched.DeliveryDate);
                                string envelope = (string)fetched.TaxCase;
                                Console.WriteLine(Read(envelope, Forms.Values.Single(f => f.CaseType == fetched.TaxType).Lookup));
                            }
                            return 0;
                        case "certificate":
                            ICertificateCharacteristics certificate = controller.GetCertificateCharacteristics();
                            Console.WriteLine(certificate == null ? "kein Zertifikat" : string.Format("{0} {1} ({2}), gültig bis {3:yyyy-MM-dd}{4}", certificate.CertificateName,
                                certificate.Type, certificate.CertificatePath, certificate.SignatureCertificate.ValidUntil, certificate.SignatureCertificate.TestUse ? ", Testzertifikat" : string.Empty));
                            return 0;
                    }

                    if (args.Length > 1)
                    {
                        if (!new ElsterActualityCheck().IsUpToDate(IntPtr.Zero, "Host.exe", ElsterProgramId.Sonstige))
                        {
                            Console.Error.WriteLine("ELSTER-Modul nicht aktuell: nichts gesendet");
                            return 1;
                        }

                        ITaxCase taxCase = NewTaxCase(args[1]);
                        var cases = new[] { taxCase };
                        if (args[0] == "preview")
                        {
                            foreach (ITaxCase shown in controller.Preview(cases, controller.ElsterVersion, IntPtr.Zero))
                                Console.WriteLine(shown.Protocol);
                            return 0;
                        }
                        foreach (ITaxCase sent in args[0] == "send" ? controller.Send(cases, controller.ElsterVersion, IntPtr.Zero) : controller.Outbox(cases, controller.ElsterVersion, IntPtr.Zero))
                        {
                            Console.WriteLine("{0} {1} {2} {3}", sent.TaxCaseGuid, sent.TaxTypeString, sent.TaxStatus, sent.TransferTicket);
                            if (sent.TaxStatus == TaxCaseStatus.Rejected)
                            {
                                Console.Error.WriteLine(sent.Protocol);
                                return 1;
                            }
                        }
                    }

                    if (args[0] == "outbox")
                    {
                        foreach (Form form in Forms.Values)
                            foreach (Guid guid in controller.GetTaxCaseGuidsWithGivenTaxTypeAndStatus(form.CaseType, TaxCaseStatus.Ready))
                                Console.WriteLine("Postausgang: {0} {1}", guid, form.CaseType.GetBridgeString());
                    }
                }

                return 0;
            }
            catch (ValidationException e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.GetType().Name + ": " + e.Message + (e.InnerException == null ? string.Empty : " " + e.GetBaseException().Message));
                return 1;
            }
        }

        /// <summary>The form's envelope, built from the input file as the tax module builds it from its data.</summary>
        private static string Build(Form form, string file, out ReadBack back)
        {
            ClientInfo clientInfo;
            return Build(form, Load(file), out clientInfo, out back);
        }

        private static string Build(Form form, XmlDocument input, out ClientInfo clientInfo, out ReadBack back)
        {
            XmlElement[] elements = input.DocumentElement.ChildNodes.OfType<XmlElement>().ToArray();
            clientInfo = new ClientInfo
            {
                Provider = new ProviderInfo(),
                ProductInfo = new ProductInfo { HerstellerId = "74931", AppTitle = "Host", Version = "1.0" }
            };
            foreach (XmlAttribute value in elements.Single(e => e.LocalName == "Firma").Attributes)
            {
                object target = typeof(ClientInfo).GetProperty(value.Name) != null ? clientInfo : (object)clientInfo.Provider;
                PropertyInfo property = target.GetType().GetProperty(value.Name);
                property.SetValue(target, TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(value.Value), null);
            }
            clientInfo.Validate();

            XmlElement data = elements.Single(e => e.LocalName != "Firma");
            var root = new XmlRootAttribute(data.LocalName) { Namespace = data.NamespaceURI };
            Type year = form.Year == null ? form.Schema : form.Year(data.GetAttribute("version"));
            var schema = (IElsterSchema)Activator.CreateInstance(form.Schema);
            schema.Init(clientInfo, 1, form.DatenArt);
            if (year == form.Schema)
            {
                schema.AddNutzdatenBlock(null, 1).AddNutzdatenItem((INutzdatenItem)new XmlSerializer(form.Item, root).Deserialize(new XmlNodeReader(data)));
                string envelope = schema.SerializeSending(true);
                back = Read(envelope, form.Lookup);
                return envelope;
            }

            // Another year's USt-VA (a 066 model): the builder's envelope, with the declaration as that year's model holds it,
            // in the model's namespace. The V11 models (2007, 2008, 2012) have one of their own, and headers of version 11
            // alone whose Vorgang lacks get-Sig: the envelope goes unsigned (send-NoSig).
            root.Namespace = ((XmlRootAttribute)Attribute.GetCustomAttribute(year, typeof(XmlRootAttribute))).Namespace;
            schema.AddNutzdatenBlock(null, 1);
            var document = new XmlDocument();
            document.LoadXml(schema.SerializeSending(true));
            if (document.DocumentElement.NamespaceURI != root.Namespace)
            {
                document.LoadXml(document.OuterXml.Replace(document.DocumentElement.NamespaceURI, root.Namespace));
                foreach (string header in new[] { "TransferHeader", "NutzdatenHeader" })
                    ((XmlElement)document.GetElementsByTagName(header, root.Namespace)[0]).SetAttribute("version", "11");
                document.GetElementsByTagName("Vorgang", root.Namespace)[0].InnerText = "send-NoSig";
            }
            XmlNode empty = document.GetElementsByTagName(data.LocalName, root.Namespace)[0];
            var serializer = new XmlSerializer(year.GetProperty("DatenTeil").PropertyType.GetElementType().GetProperty("Nutzdaten").PropertyType.GetProperty(data.LocalName).PropertyType, root);
            var declaration = new XmlDocument();
            using (XmlWriter writer = declaration.CreateNavigator().AppendChild())
                serializer.Serialize(writer, serializer.Deserialize(new XmlNodeReader(data)), new XmlSerializerNamespaces(new[] { new XmlQualifiedName(string.Empty, root.Namespace) }));
            empty.ParentNode.ReplaceChild(document.ImportNode(declaration.DocumentElement, true), empty);
            back = Read(document.OuterXml, form.Lookup);
            return document.OuterXml;
        }

        /// <summary>What the form's lookup reads back of an envelope: its tax case, or the declaration a 066 USt-VA model holds.</summary>
        private static ReadBack Read(string envelope, Func<string, Type> lookup)
        {
            object read = SerializationService.Deserialize(envelope, lookup(envelope));
            if (read is IElsterTaxCase)
                return new ReadBack((IElsterTaxCase)read);
            dynamic filing = ((dynamic)read).DatenTeil[0].Nutzdaten.Anmeldungssteuern.Steuerfall.Item;
            return new ReadBack { Type = read.GetType().FullName, TaxType = ElsterTaxType.Usta, Year = int.Parse(Helper.ToString2(filing.Jahr)),
                Code = int.Parse(Helper.ToString2(filing.Zeitraum)), TaxNr = filing.Steuernummer };
        }

        /// <summary>What the form's lookup reads back of an envelope.</summary>
        private sealed class ReadBack
        {
            public string Type, TaxNr, TaxIdentNr;
            public ElsterTaxType TaxType;
            public int Year, Code;
            public bool IsCorrection;

            public ReadBack()
            {
            }

            public ReadBack(IElsterTaxCase back)
            {
                Type = back.GetType().FullName;
                TaxType = back.TaxType;
                Year = back.Year;
                Code = back.Code;
                TaxNr = back.TaxNr;
                TaxIdentNr = back.TaxIdentNr;
                IsCorrection = back.IsCorrection;
            }

            public override string ToString()
            {
                return string.Format("{0}: {1} Jahr {2} Code {3} StNr {4}{5}{6}", Type, TaxType, Year, Code, TaxNr,
                    string.IsNullOrEmpty(TaxIdentNr) ? string.Empty : " IdNr " + TaxIdentNr, IsCorrection ? " (Berichtigung)" : string.Empty);
            }
        }

        /// <summary>The case the tax module hands to the controller: the form's envelope and its key values.</summary>
        private static ITaxCase NewTaxCase(string file)
        {
            XmlDocument input = Load(file);
            Form form = Forms[input.DocumentElement.LocalName];
            ClientInfo clientInfo;
            ReadBack back;
            string envelope = Build(form, input, out clientInfo, out back);
            return new TaxCaseBase
            {
                TaxCase = envelope, TaxType = form.CaseType, TaxNumber = back.TaxNr, TaxIdentNumber = back.TaxIdentNr,
                DataProvider = clientInfo.DatenLieferant, FederalStateId = clientInfo.Bundesland, UserName = clientInfo.Firma1,
                ActiveCompanyId = clientInfo.FirmaId, CompanyGuid = clientInfo.FirmaGuid, CalculationDate = DateTime.Now,
                Testmerker = clientInfo.Provider.TestmerkerSetByApp
            };
        }

        private static XmlDocument Load(string file)
        {
            var input = new XmlDocument();
            input.Load(file);
            return input;
        }
    }
}
