// Stand-in for the ELSTER program's controller of the direct way of sending (021's ElsterWrapper.SendData, registry
// EBilanz\Optionen\UseElsterAppAdapter=0), which the wrapper asks through the program's fragment (Fragments/Eric.Elster.frg)
// for the V2 IElsterController: it builds the envelope of a sending from the schema and the cases it is handed and keeps
// it in the outbox as the adaptor does (see Outbox.cs), with the client's data it was handed in meta.xml. Nothing is sent anywhere.
using System;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using EBalanceData.Extensions;
using Lannetra.Components.ElsterInterfaces.V2;
using Lannetra.Components.ElsterXmlLibrary.EBilanz;

namespace Lannetra.Components.ElsterAppAdaptor
{
    public class ElsterController : IElsterController
    {
        public IElsterSending CreateElsterSending(ElsterTaxType taxType, IElsterSchema schema, IClientInfo clientInfo)
        {
            return new Sending(schema, clientInfo);
        }

        private class Sending : IElsterSending
        {
            private readonly IElsterSchema _schema;
            private readonly IClientInfo _clientInfo;
            private NutzdatenblockCType _block;

            public Sending(IElsterSchema schema, IClientInfo clientInfo)
            {
                _schema = schema;
                _clientInfo = clientInfo;
            }

            public void StartBlock(IClientInfo clientInfo)
            {
                _block = (NutzdatenblockCType)_schema.AddNutzdatenBlock(null, 1);
            }

            /// <summary>
            /// Adds an E-Bilanz; the block's balance sheet date, and its tax office where the client gives none, are the
            /// case's own (the XBRL's instant and the company's BF4 number).
            /// </summary>
            public void AddCase(IElsterCase elsterCase)
            {
                EBilanzCType data = ((EBalanceCaseStatic.EBalanceCase)elsterCase).Data;
                _block.AddNutzdatenItem(data);
                _block.Nutzdaten.stichtag = Fact(data, "instant").Replace("-", string.Empty);
                if (string.IsNullOrEmpty(_block.NutzdatenHeader.Empfaenger.Value))
                {
                    _block.NutzdatenHeader.Empfaenger.Value = Fact(data, "genInfo.company.id.idNo.type.companyId.BF4");
                }
            }

            public Guid Commit(bool sendViaElsterExe)
            {
                var client = new XElement("ClientInfo", new XElement("FirmaGuid", _clientInfo.FirmaGuid),
                    new XElement("DatenLieferant", _clientInfo.DatenLieferant), new XElement("Empfaenger", _block.NutzdatenHeader.Empfaenger.Value),
                    new XElement("WirtschaftsjahrVon", _clientInfo.WirtschaftsjahrVon), new XElement("WirtschaftsjahrBis", _clientInfo.WirtschaftsjahrBis));
                return Guid.Parse(Outbox.Store(client.ToString(), _schema.SerializeSending(false)));
            }

            private static string Fact(EBilanzCType data, string localName)
            {
                XmlElement fact = (data.Any ?? new XmlElement[0])
                    .SelectMany(e => new[] { e }.Concat(e.GetElementsByTagName("*").Cast<XmlElement>()))
                    .FirstOrDefault(e => e.LocalName == localName);
                return fact == null ? string.Empty : fact.InnerText.Trim();
            }
        }
    }
}
