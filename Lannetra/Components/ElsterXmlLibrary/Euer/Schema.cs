/*
 * Maps an annual return document to objects that XmlSerializer reads and writes, with Elster as
 * the root element holding a TransferHeader and a DatenTeil. Init checks the client info, fills
 * the header from the client's provider and product data, and builds a data part with one payload
 * block and an empty return body. AddNutzdatenBlock, TaxIdentNr, TaxNr, Year and
 * NutzdatenBlockList then read that tree, and SerializeSending hands the whole root to
 * SerializationService. The other classes are the nested element types: private fields back public
 * properties, XmlElement Order fixes the child sequence, and explicit interface members give typed
 * read views of the same data. Init has to run first because the block and list members
 * dereference DatenTeil, and inside Init _clientInfo is stored before the header is built so that
 * the Testmerker helpers can read it.
 */
namespace Lannetra.Components.ElsterXmlLibrary.Euer
{
    using BundeslandSType = global::Lannetra.Loge.Elstam.Simulator.Datenabholung.BundeslandSType;
    using DatenArtSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.DatenArtSType;
    using EmpfaengerCTypeID = global::Lannetra.Components.Elster.Schema.V01.Usta2010.EmpfaengerCTypeID;
    using EmpfaengerIDSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.EmpfaengerIDSType;
    using KompressionSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.KompressionSType;
    using NutzdatenHeaderCTypeVersion = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.NutzdatenHeaderCTypeVersion;
    using TestmerkerSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.TestmerkerSType;
    using TransferHeaderCTypeVersion = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.TransferHeaderCTypeVersion;
    using VerfahrenSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.VerfahrenSType;
    using VerschluesselungSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.VerschluesselungSType;
    using VorgangSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.VorgangSType;
    using Lannetra.Components.ElsterInterfaces.V2;
    using Lannetra.Components.ElsterObjects;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;
    using System.Xml.Serialization;

    /// <summary>
    /// Root of the serialized document: with no element name in XmlRoot, the element takes the
    /// class name, and IsNullable=false means a null root is not written as an xsi:nil element.
    /// DebuggerStepThrough makes the debugger step over these members, so stepping into Init or the
    /// getters passes straight through.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema"), DesignerCategory("code"), GeneratedCode("xsd", "4.0.30319.1"), Serializable, DebuggerStepThrough, XmlRoot(Namespace="http://www.elster.de/2002/XMLSchema", IsNullable=false)]
    public class Elster : IElsterMain, IElsterTaxCase, IElsterSchema, IElsterTaxCaseBase
    {
        /// <summary>
        /// Set by Init and read by the Testmerker helpers and AddNutzdatenBlock. As a private field
        /// it is not part of the XML, so a deserialized Elster has it null until Init runs.
        /// </summary>
        private IClientInfo _clientInfo;
        /// <summary>
        /// Source of HerstellerID in the transfer header and of product name and version in each
        /// payload header. Like _clientInfo, it is never serialized.
        /// </summary>
        private IProductInfo _productInfo;
        /// <summary>
        /// Backing field for the first serialized child. It is null until Init or the deserializer
        /// assigns it.
        /// </summary>
        private TransferHeaderCType transferHeaderField;
        /// <summary>
        /// Backing field for the second serialized child. It holds exactly one payload block slot,
        /// not a list.
        /// </summary>
        private DatenTeilCType datenTeilField;

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to deserialize. An object built
        /// this way has no header and no data part until Init is called or the serializer fills
        /// them.
        /// </summary>
        public Elster()
        {
        }

        /// <param name="clientInfo">Infos abut Client, bspweise Ordnernamen, AppTitle, Abao usw.</param>
        /// <param name="nutzdatenBlockCount">NULL oder 0 -> 1 Nutzdatenblock, ansonsten Nutzdatenblock (Kinder, Status, ...)</param>
        /// <param name="datenArtSType">Öffentliche oder nichtöffentliche Belege</param>
        public Elster(IClientInfo clientInfo, int nutzdatenBlockCount, DatenArtSType datenArtSType)
        {
            // The enum value is boxed into Init's object parameter, so it is never null here and
            // DatenArt always takes the value passed rather than the EUER fallback.
            Init(clientInfo, nutzdatenBlockCount, datenArtSType);
        }

        /// <summary>
        /// Preconditions: clientInfo, its ProductInfo and its Provider must be non-null, else
        /// ArgumentException. nutzdatenBlockCount is not used; exactly one payload block is always
        /// built. A null datenArtSType falls back to EUER; any other value must be a DatenArtSType
        /// or the cast throws InvalidCastException.
        /// </summary>
        public void Init(IClientInfo clientInfo, int nutzdatenBlockCount, object datenArtSType)
        {
            if (null == clientInfo)
            {
                throw new ArgumentException("clientInfo");
            }

            // The checks run in this order and the first missing piece decides the message.
            // Provider is needed below both for the TestmerkerSetByApp flag and for the header's
            // DatenLieferant.
            if (null == clientInfo.ProductInfo)
            {
                throw new ArgumentException("Elster::Init() missing ProductInfo object in ClientInfo", "clientInfo");
            }

            if (null == clientInfo.Provider)
            {
                throw new ArgumentException("Elster::Init() missing Provider object in ClientInfo", "clientInfo");
            }

            // _clientInfo must be set before the header is built, because GetTestmerker and
            // IsTestmerkerSpecified read it and return the production default while it is still
            // null.
            this._clientInfo = clientInfo;

            // Always true here because of the check above, so _productInfo is always set after a
            // successful Init.
            if (null != clientInfo.ProductInfo)
            {
                this._productInfo = clientInfo.ProductInfo;
            }

            // Testmerker reads TaxType, which reads TransferHeader. While this initializer runs,
            // TransferHeader is still the old value (null on first Init), so TaxType yields EStV
            // even when DatenArt is USt.
            this.TransferHeader = new TransferHeaderCType { 
                Verfahren = VerfahrenSType.ElsterErklaerung,
                DatenArt = (null == datenArtSType) ? DatenArtSType.EUER : (DatenArtSType)datenArtSType,
                Vorgang = VorgangSType.getSig,
                Testmerker = this.GetTestmerker(),
                TestmerkerSpecified = this.IsTestmerkerSpecified(),
                // Provider-Name
                DatenLieferant = (null == clientInfo.Provider.ElsterDataSupplier) ? string.Empty : clientInfo.Provider.ElsterDataSupplier.ToString(),
                HerstellerID = (null == this._productInfo) ? string.Empty : this._productInfo.HerstellerId,
                RC = new RCCType()
            };

            // The transfer header and the payload header draw on different sources: the header's
            // DatenLieferant comes from Provider.ElsterDataSupplier, while the payload header's
            // comes from ClientInfo.DatenLieferant, and its receiver comes from
            // ClientInfo.Empfaenger with id L.
            if (null != this._productInfo)
            {
                // The ticket is a new Guid without hyphens, cut to its first 20 hex characters,
                // e.g. "3f2a9c0e7b1d4e8f9a6b" out of 32. A second Init replaces the whole data
                // part and any Vorsatz values set earlier.
                this.DatenTeil = new DatenTeilCType {
                    Nutzdatenblock = new NutzdatenblockCType {
                        NutzdatenHeader = new NutzdatenHeaderCType {
                            version = NutzdatenHeaderCTypeVersion.Item10,
                            NutzdatenTicket = Guid.NewGuid().ToString().Replace("-", "").Substring(0,20),
                            Empfaenger = new NDH_EmpfaengerCType
                            {
                                id = EmpfaengerIDSType.L,
                                Value = this._clientInfo.Empfaenger
                            },

                            Hersteller = new NDH_HerstellerCType
                            {
                                ProduktName = this._productInfo.AppTitle,
                                ProduktVersion = this._productInfo.Version
                            },
                            DatenLieferant = _clientInfo.DatenLieferant,
                        },

                        Nutzdaten = new NutzdatenCType
                        {
                            Jahressteuererklaerung = new JahressteuererklaerungCType
                            {
                            }
                        }
                    }
                };
            }
        }

        /// <summary>
        /// if no setting specified, always Production will be default
        /// </summary>
        /// <returns></returns>
        private TestmerkerSType GetTestmerker()
        {
            // ret keeps this value when _clientInfo is null or the provider leaves
            // TestmerkerSetByApp false, for example on a deserialized object that never went
            // through Init.
            TestmerkerSType ret = TestmerkerSType.Item000000000;

            // _clientInfo.Provider is read without a null check; Init checks it beforehand.
            if (null != this._clientInfo && this._clientInfo.Provider.TestmerkerSetByApp)
            {
                // The result is reached in two steps: Helper.GetTestmerker picks a string for the
                // tax type, and Helper.FromString turns it into an object that is unboxed as
                // TestmerkerSType. Any other type coming back fails the cast.
                ret = (TestmerkerSType)Lannetra.Components.ElsterObjects.Helper.FromString(typeof(TestmerkerSType), Lannetra.Components.ElsterObjects.Helper.GetTestmerker(this.TaxType));
            }

            return ret;
        }

        /// <summary>
        /// Mirrors GetTestmerker: the flag is written to XML only when the app sets it. Otherwise
        /// the Testmerker element is left out entirely.
        /// </summary>
        private bool IsTestmerkerSpecified()
        {
            bool ret = false;
            // Uses the same condition as GetTestmerker, so the value and its Specified flag are
            // switched on together or not at all.
            if (null != this._clientInfo && this._clientInfo.Provider.TestmerkerSetByApp)
            {
                // Inside this branch the flag has already tested true, so ret becomes true.
                ret = this._clientInfo.Provider.TestmerkerSetByApp;
            }

            return ret;
        }

        /// <summary>
        /// Returns the existing block, so repeated calls never add a second one; both parameters
        /// are ignored. Throws NullReferenceException if DatenTeil is null, i.e. before Init or
        /// when Init ran without ProductInfo.
        /// </summary>
        public INutzdatenBlock AddNutzdatenBlock(object blockMetadata, int dataItemCount)
        {
            // Reading the single slot here means the caller receives the same block that
            // NutzdatenBlockList and the tax accessors read.
            NutzdatenblockCType retBlock = this.DatenTeil.Nutzdatenblock;
            // Reached only when the slot is empty, for example when a caller cleared it or a
            // deserialized DatenTeil had no block element. It still relies on _clientInfo and
            // _productInfo set by Init.
            if (retBlock == null)
            {
                // Same object as DatenTeil, held locally so the new block is attached to the data
                // part it was read from.
                DatenTeilCType datenteil = this.DatenTeil;
                // Same layout as in Init, with a fresh 20-character ticket.
                NutzdatenblockCType RetVal = new NutzdatenblockCType {
                    NutzdatenHeader = new NutzdatenHeaderCType {
                        version = NutzdatenHeaderCTypeVersion.Item10,
                        NutzdatenTicket = Guid.NewGuid().ToString().Replace("-", "").Substring(0, 20),
                        Empfaenger = new NDH_EmpfaengerCType
                        {
                            id = EmpfaengerIDSType.L,
                            Value = this._clientInfo.Empfaenger
                        },
                        Hersteller = new NDH_HerstellerCType
                        {
                            ProduktName = this._productInfo.AppTitle,
                            ProduktVersion = this._productInfo.Version
                        },
                        DatenLieferant = _clientInfo.DatenLieferant,
                    },
                    Nutzdaten = new NutzdatenCType
                    {
                        Jahressteuererklaerung = new JahressteuererklaerungCType { }
                    }
                };
                retBlock = RetVal;
                // Storing the block in DatenTeil makes later calls take the non-null path and
                // return this same instance.
                datenteil.Nutzdatenblock = RetVal;
            }
            // The return type is INutzdatenBlock, so NutzdatenblockCType has to implement that
            // interface for this conversion to compile.
            return retBlock;
        }

        /// <summary>
        /// Any serialization failure is rethrown as InvalidDataException. The message holds the
        /// outer message plus the inner one on a new line, and the original exception is kept as
        /// InnerException.
        /// </summary>
        public string SerializeSending(bool validateDataPartOnly)
        {
            try
            {
                // A new service is created on every call and carries the validateDataPartOnly
                // flag; the whole root, header included, is passed to it.
                SerializationService svc = new SerializationService(validateDataPartOnly);
                return svc.Serialize(this, true);
            } catch(Exception ex)
            {
                System.Text.StringBuilder msg = new System.Text.StringBuilder(ex.Message);
                if(null != ex.InnerException)
                {
                    // AppendLine puts the inner text right after the outer text and adds the line
                    // break after it. For example, outer "X." and inner "Y." give "X.Y." followed
                    // by a newline. With no inner exception the message is the outer text alone,
                    // and only one level of inner exception is read.
                    msg.AppendLine(ex.InnerException.Message);
                }
                throw new System.IO.InvalidDataException(msg.ToString(), ex);
            }
        }

        /// <summary>
        /// Fixed at 0 and IsCorrection fixed at false for this return type.
        /// </summary>
        public int Code
        {
            get
            {
                return 0;
            }
        }

        public bool IsCorrection
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The parameterless overload validates the data part only.
        /// </summary>
        public string SerializeSending()
        {
            return SerializeSending(true);
        }

        public string TaxIdentNr
        {
            get
            {
                // Both links are checked before the deeper path is walked. When either is null the
                // result is string.Empty rather than an exception.
                if (null != this.DatenTeil && null != this.DatenTeil.Nutzdatenblock)
                {
                    // Throws NullReferenceException if Nutzdaten, Jahressteuererklaerung or
                    // Vorsatz is null; only DatenTeil and Nutzdatenblock are checked. Init leaves
                    // Vorsatz unset.
                    string ident = this.DatenTeil.Nutzdatenblock.Nutzdaten.Jahressteuererklaerung.Vorsatz.ID;
                    // A null ID and an empty ID both come back as string.Empty, so no return path
                    // of this getter yields null.
                    if (!string.IsNullOrEmpty(ident))
                    {
                        return ident;
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        public string TaxNr
        {
            get
            {
                // Same shape as TaxIdentNr but reads StNr. A missing DatenTeil or block gives
                // string.Empty.
                if (null != this.DatenTeil && null != this.DatenTeil.Nutzdatenblock)
                {
                    // Same null rule as TaxIdentNr: Vorsatz must be set before this is read.
                    string steuernr = this.DatenTeil.Nutzdatenblock.Nutzdaten.Jahressteuererklaerung.Vorsatz.StNr;
                    // Null and empty both map to string.Empty here too.
                    if (!string.IsNullOrEmpty(steuernr))
                    {
                        return steuernr;
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Only USt is distinguished; EUER and every other DatenArt map to EStV. So does a missing
        /// header.
        /// </summary>
        public ElsterTaxType TaxType
        {
            get
            {
                try
                {
                    // A null header skips both returns and falls through to the EStV result at the
                    // end.
                    if (null != this.TransferHeader)
                    {
                        // Compares the enum value directly. With DatenArt USt the result is USt,
                        // and with EUER or any other member it is EStV.
                        if (TransferHeader.DatenArt == DatenArtSType.USt)
                        {
                            return ElsterTaxType.USt;

                        }
                        else
                        {
                            return ElsterTaxType.EStV;
                        }
                    }
                }
                catch
                {
                }

                // Reached when TransferHeader is null or when anything in the try throws, since
                // the empty catch swallows every exception.
                return ElsterTaxType.EStV;
            }
        }

        /// <summary>
        /// Returns the tax year parsed from Vorsatz.Zeitraum, e.g. "2019" gives 2019. A non-numeric
        /// value, a missing Vorsatz or any other exception gives 0.
        /// </summary>
        public int Year
        {
            get
            {
                try
                {
                    int ret;

                    // Only DatenTeil is tested. A null block, Nutzdaten, return body or Vorsatz
                    // raises NullReferenceException, which the catch below turns into 0.
                    if (null != this.DatenTeil)
                    {
                        // int.TryParse with default integer style accepts surrounding whitespace
                        // and a sign. So " 2019 " gives 2019, "-1" gives -1, and "2019/2020" or an
                        // empty Zeitraum fails and leads to 0.
                        if(int.TryParse(this.DatenTeil.Nutzdatenblock.Nutzdaten.Jahressteuererklaerung.Vorsatz.Zeitraum, out ret))
                        {
                            return ret;
                        }
                    }
                }
                catch
                {
                }

                return 0;
            }
        }

        /// <summary>
        /// Always a new one-element list; the element is null when no block exists. Throws
        /// NullReferenceException when DatenTeil is null. The cast requires NutzdatenblockCType to
        /// implement IElsterNutzdatenBlock.
        /// </summary>
        public System.Collections.Generic.IList<IElsterNutzdatenBlock> NutzdatenBlockList
        {
            get
            {
                // Adding or removing items on the returned list leaves DatenTeil untouched, but
                // changes made through the block object inside it affect the real block.
                return new System.Collections.Generic.List<IElsterNutzdatenBlock>() { (IElsterNutzdatenBlock)DatenTeil.Nutzdatenblock };
            }
        }

        /// <summary>
        /// Explicit implementation: through IElsterMain the header is typed as
        /// IElsterTransferHeader, while the public property below keeps the concrete type for the
        /// serializer.
        /// </summary>
        IElsterTransferHeader IElsterMain.TransferHeader
        {
            get
            {
                return TransferHeader;
            }
        }

        #region Properties
        /// <summary>
        /// Order drives the element sequence in the XML: TransferHeader before DatenTeil.
        /// </summary>
        [XmlElement(Order = 0)]
        public TransferHeaderCType TransferHeader
        {
            get
            {
                return this.transferHeaderField;
            }
            set
            {
                this.transferHeaderField = value;
            }
        }

        [XmlElement(Order = 1)]
        public DatenTeilCType DatenTeil
        {
            get
            {
                return this.datenTeilField;
            }
            set
            {
                this.datenTeilField = value;
            }
        }
        #endregion

    }

    /// <summary>
    /// Extra header information as two string arrays. XmlElement on an array writes each item as
    /// its own sibling element with no wrapper, and Order puts every Info element before every
    /// ElsterInfo element.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema"), DesignerCategory("code"), GeneratedCode("xsd", "4.0.30319.1"), Serializable, DebuggerStepThrough]
    public class TransferHeaderCTypeZusatz : IElsterTransferHeaderZusatz
    {
        private string[] infoField;
        private string[] elsterInfoField;

        /// <summary>
        /// An array left null, when no element was deserialized, gives an empty list.
        /// </summary>
        System.Collections.Generic.IList<string> IElsterTransferHeaderZusatz.ElsterInfo
        {
            get
            {
                // ToList builds a copy, so edits to the returned list do not reach the ElsterInfo
                // array.
                return (ElsterInfo ?? new string[0]).ToList();
            }
        }

        System.Collections.Generic.IList<string> IElsterTransferHeaderZusatz.Info
        {
            get
            {
                // Same pattern as ElsterInfo: a null array gives an empty list, and the list is a
                // copy.
                return (Info ?? new string[0]).ToList();
            }
        }


        /// <summary>
        /// On deserialization every repeated Info element lands in this array in document order.
        /// </summary>
        [XmlElement("Info", Order=0)]
        public string[] Info
        {
            get
            {
                return this.infoField;
            }
            set
            {
                this.infoField = value;
            }
        }

        [XmlElement("ElsterInfo", Order=1)]
        public string[] ElsterInfo
        {
            get
            {
                return this.elsterInfoField;
            }
            set
            {
                this.elsterInfoField = value;
            }
        }
    }

    /// <summary>
    /// Holds the text content of the header's SigUser element. XmlText on a string array maps the
    /// element's text nodes to array items instead of to child elements.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema"), DesignerCategory("code"), GeneratedCode("xsd", "4.0.30319.1"), Serializable, DebuggerStepThrough]
    public class TransferHeaderCTypeSigUser : IElsterSigUser
    {
        /// <summary>
        /// Stays null until the serializer or a caller sets Text.
        /// </summary>
        private string[] textField;
        System.Collections.Generic.IList<string> IElsterSigUser.Text
        {
            get
            {
                // ToList throws ArgumentNullException while the Text array is null.
                return Text.ToList();
            }
        }


        [XmlText]
        public string[] Text
        {
            get
            {
                return this.textField;
            }
            set
            {
                this.textField = value;
            }
        }
    }

    /// <summary>
    /// Return-code block with a signature string, a processing version and two code/text pairs,
    /// Rueckgabe and Stack. The explicit interface members expose the pairs as their interface
    /// types.
    /// </summary>
    [XmlType(Namespace="http://www.elster.de/2002/XMLSchema"), DesignerCategory("code"), GeneratedCode("xsd", "4.0.30319.1"), Serializable, DebuggerStepThrough]
    public class RCCType : IElsterRc
    {
        private string sigInternField;
        private string verarbeitungsVersionField;
        private RCCTypeRueckgabe rueckgabeField;
        private RCCTypeStack stackField;

        /// <summary>
        /// Read-only alias for SigIntern, the serialized member.
        /// </summary>
        public string SignatureIntern
        {
            // A get-only property is not written by XmlSerializer, so this alias adds no element
            // of its own; only SigIntern appears in the XML.
            get
            {
                return SigIntern;
            }
        }

        /// <summary>
        /// Returns the same object as the public Rueckgabe property. It is null when no Rueckgabe
        /// element was read or set.
        /// </summary>
        IElsterRcRueckgabe IElsterRc.Rueckgabe
        {
            get
            {
                return Rueckgabe;
            }
        }

        /// <summary>
        /// Returns the same object as the public Stack property, or null when none is present.
        /// </summary>
        IElsterRcStack IElsterRc.Stack
        {
            get
            {
                return Stack;
            }
        }

        /// <summary>
        /// The Order values 0 to 3 fix the child sequence: SigIntern, VerarbeitungsVersion,
        /// Rueckgabe, Stack.
        /// </summary>
        [XmlElement(Order=0)]
        public string SigIntern
        {
            get
            {
                return this.sigInternField;
            }
            set
            {
                this.sigInternField = value;
            }
        }

        [XmlElement(Order=1)]
        public string VerarbeitungsVersion
        {
            get
            {
                return this.verarbeitungsVersionField;
            }
            set
            {
                this.verarbeitungsVersionField = value;
            }
        }

        [XmlElement(Order=2)]
        public RCCTypeRueckgabe Rueckgabe
        {
            get
            {
                return this.rueckgabeField;
            }
            set
            {
                this.rueckgabeField = value;
            }
        }

        [XmlElement(Order=3)]
        public RCCTypeStack Stack
        {
            get
            {
                return this.stackField;
            }
            set
            {
                this.stackField = value;
            }
        }
    }

    /// <summary>
    /// Code/text pair for the Stack element of RCCType. As an anonymous type it is serialized as
    /// that element's content, not as a named schema type.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema"), DesignerCategory("code"), GeneratedCode("xsd", "4.0.30319.1"), Serializable, DebuggerStepThrough]
    public class RCCTypeStack : IElsterRcStack
    {
        private string codeField;
        private string textField;

        /// <summary>
        /// Code comes before Text in the serialized output.
        /// </summary>
        [XmlElement(Order=0)]
        public string Code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
            }
        }

        [XmlElement(Order=1)]
        public string Text
        {
            get
            {
                return this.textField;
            }
            set
            {
                this.textField = value;
            }
        }
    }

    /// <summary>
    /// Same code/text shape as RCCTypeStack, kept as a separate class so it maps to the Rueckgabe
    /// element.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema"), DesignerCategory("code"), GeneratedCode("xsd", "4.0.30319.1"), Serializable, DebuggerStepThrough]
    public class RCCTypeRueckgabe : IElsterRcRueckgabe
    {
        private string codeField;
        private string textField;

        /// <summary>
        /// Code comes before Text in the serialized output.
        /// </summary>
        [XmlElement(Order=0)]
        public string Code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
            }
        }

        [XmlElement(Order=1)]
        public string Text
        {
            get
            {
                return this.textField;
            }
            set
            {
                this.textField = value;
            }
        }
    }

    /// <summary>
    /// Named type whose text content is read into a string array, with the same XmlText mapping as
    /// the SigUser types.
    /// </summary>
    [XmlType(Namespace="http://www.elster.de/2002/XMLSchema"), DesignerCategory("code"), GeneratedCode("xsd", "4.0.30319.1"), Serializable, DebuggerStepThrough]
    public class EricType : IElsterEric
    {
        private string[] textField;
        System.Collections.Generic.IList<string> IElsterEric.Text
        {
            get
            {
                // ToList throws ArgumentNullException while the Text array is null.
                return Text.ToList();
            }
        }


        [XmlText]
        public string[] Text
        {
            get
            {
                return this.textField;
            }
            set
            {
                this.textField = value;
            }
        }
    }

    /// <summary>
    /// Wraps a single Eric child. The explicit interface member exposes it as IElsterEric.
    /// </summary>
    [XmlType(Namespace="http://www.elster.de/2002/XMLSchema"), DesignerCategory("code"), GeneratedCode("xsd", "4.0.30319.1"), Serializable, DebuggerStepThrough]
    public class ErstellungType : IElsterErstellung
    {
        private EricType ericField;

        IElsterEric IElsterErstellung.Eric
        {
            get
            {
                return Eric;
            }
        }

        /// <summary>
        /// A null Eric means the element is left out of the output.
        /// </summary>
        [XmlElement(Order=0)]
        public EricType Eric
        {
            get
            {
                return this.ericField;
            }
            set
            {
                this.ericField = value;
            }
        }
    }

    /// <summary>
    /// File metadata in the transfer header: encryption, compression, size, transport key and a
    /// creation block. The interface members box the two enums as object.
    /// </summary>
    [XmlType(Namespace="http://www.elster.de/2002/XMLSchema"), DesignerCategory("code"), GeneratedCode("xsd", "4.0.30319.1"), Serializable, DebuggerStepThrough]
    public class DateiCType : IElsterDatei
    {
        private VerschluesselungSType verschluesselungField;
        private KompressionSType kompressionField;
        private string datenGroesseField;
        private string transportSchluesselField;
        private ErstellungType erstellungField;

        IElsterErstellung IElsterDatei.Erstellung
        {
            get
            {
                return Erstellung;
            }
        }

        /// <summary>
        /// Boxed enum value, so callers of IElsterDatei have to unbox to KompressionSType to
        /// compare members.
        /// </summary>
        object IElsterDatei.Kompression
        {
            get
            {
                return Kompression;
            }
        }

        /// <summary>
        /// Boxed the same way as Kompression, as a VerschluesselungSType.
        /// </summary>
        object IElsterDatei.Verschluesselung
        {
            get
            {
                return Verschluesselung;
            }
        }

        /// <summary>
        /// Value-type enum elements have no Specified flag here, so they are written even when
        /// never assigned and then carry the enum's default value.
        /// </summary>
        [XmlElement(Order=0)]
        public VerschluesselungSType Verschluesselung
        {
            get
            {
                return this.verschluesselungField;
            }
            set
            {
                this.verschluesselungField = value;
            }
        }

        [XmlElement(Order=1)]
        public KompressionSType Kompression
        {
            get
            {
                return this.kompressionField;
            }
            set
            {
                this.kompressionField = value;
            }
        }

        /// <summary>
        /// Kept as a string so the serializer checks it against xs:positiveInteger and the digits
        /// are not limited to an int range.
        /// </summary>
        [XmlElement(Order=2, DataType="positiveInteger")]
        public string DatenGroesse
        {
            get
            {
                return this.datenGroesseField;
            }
            set
            {
                this.datenGroesseField = value;
            }
        }

        /// <summary>
        /// A plain string. A null value leaves the element out.
        /// </summary>
        [XmlElement(Order=3)]
        public string TransportSchluessel
        {
            get
            {
                return this.transportSchluesselField;
            }
            set
            {
                this.transportSchluesselField = value;
            }
        }

        /// <summary>
        /// Last child in the sequence. A null value omits it.
        /// </summary>
        [XmlElement(Order=4)]
        public ErstellungType Erstellung
        {
            get
            {
                return this.erstellungField;
            }
            set
            {
                this.erstellungField = value;
            }
        }
    }

    /// <summary>
    /// Header receiver with a Ziel child element and an id attribute. The interface members box
    /// both enum values as object.
    /// </summary>
    [XmlType(Namespace="http://www.elster.de/2002/XMLSchema"), DesignerCategory("code"), GeneratedCode("xsd", "4.0.30319.1"), Serializable, DebuggerStepThrough]
    public class EmpfaengerCType : IElsterEmpfaenger
    {
        private BundeslandSType zielField;
        private EmpfaengerCTypeID idField;

        object IElsterEmpfaenger.Ziel
        {
            get
            {
                return Ziel;
            }
        }

        object IElsterEmpfaenger.Id
        {
            get
            {
                return id;
            }
        }


        /// <summary>
        /// id defaults to L, so the attribute is set even if callers never assign it.
        /// </summary>
        public EmpfaengerCType()
        {
            this.idField = EmpfaengerCTypeID.L;
        }

        /// <summary>
        /// Ziel is a value-type enum, so it is written whether or not a caller assigned it.
        /// </summary>
        [XmlElement(Order=0)]
        public BundeslandSType Ziel
        {
            get
            {
                return this.zielField;
            }
            set
            {
                this.zielField = value;
            }
        }

        /// <summary>
        /// Serialized as an attribute on the receiver element, with the value L set in the
        /// constructor unless a caller replaces it.
        /// </summary>
        [XmlAttribute]
        public EmpfaengerCTypeID id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }
    }

    /// <summary>
    /// XmlRoot with the name TransferHeader lets this type be serialized or deserialized on its own
    /// as a root element, not only inside Elster.
    /// </summary>
    [XmlType(Namespace="http://www.elster.de/2002/XMLSchema"), DesignerCategory("code"), GeneratedCode("xsd", "4.0.30319.1"), Serializable, DebuggerStepThrough, XmlRoot("TransferHeader", Namespace="http://www.elster.de/2002/XMLSchema", IsNullable=false)]
    public class TransferHeaderCType : IElsterTransferHeader
    {
        private VerfahrenSType verfahrenField;
        private DatenArtSType datenArtField;
        private VorgangSType vorgangField;
        private string transferTicketField;
        private string eTIDField;
        private TestmerkerSType testmerkerField;
        private bool testmerkerFieldSpecified;
        private TransferHeaderCTypeSigUser sigUserField;
        private EmpfaengerCType empfaengerField;
        private string herstellerIDField;
        private string datenLieferantField;
        private string eingangsDatumField;
        private DateiCType dateiField;
        private RCCType rcField;
        private string versionClientField;
        private TransferHeaderCTypeZusatz zusatzField;
        private TransferHeaderCTypeVersion versionField;
        /// <summary>
        /// A get-only alias for HerstellerID with different casing. Being read-only, it is not
        /// written by XmlSerializer.
        /// </summary>
        public string HerstellerId
        {
            get
            {
                return HerstellerID;
            }
        }

        IElsterDatei IElsterTransferHeader.Datei
        {
            get
            {
                return Datei;
            }
        }

        /// <summary>
        /// The interface spells this Datenart and returns the DatenArtSType value boxed as object.
        /// </summary>
        object IElsterTransferHeader.Datenart
        {
            get
            {
                return DatenArt;
            }
        }

        IElsterEmpfaenger IElsterTransferHeader.Empfaenger
        {
            get
            {
                return Empfaenger;
            }
        }

        IElsterRc IElsterTransferHeader.Rc
        {
            get
            {
                return RC;
            }
        }

        IElsterSigUser IElsterTransferHeader.SigUser
        {
            get
            {
                return SigUser;
            }
        }

        /// <summary>
        /// Returns the boxed value whether or not TestmerkerSpecified is set, so interface callers
        /// see a value even when the element is left out of the XML.
        /// </summary>
        object IElsterTransferHeader.Testmerker
        {
            get
            {
                return Testmerker;
            }
        }

        object IElsterTransferHeader.Verfahren
        {
            get
            {
                return Verfahren;
            }
        }

        object IElsterTransferHeader.Vorgang
        {
            get
            {
                return Vorgang;
            }
        }

        IElsterTransferHeaderZusatz IElsterTransferHeader.Zusatz
        {
            get
            {
                return Zusatz;
            }
        }

        /// <summary>
        /// Exposes the version attribute, boxed as object.
        /// </summary>
        object IElsterTransferHeader.Version
        {
            get
            {
                return version;
            }
        }

        /// <summary>
        /// Read-only alias for ETID. Like HerstellerId, it is skipped by the serializer.
        /// </summary>
        public string Etid
        {
            get
            {
                return ETID;
            }
        }


        /// <summary>
        /// Sets the flag from the header's own DatenArt, USt versus everything else as EStV. Unlike
        /// Init, it always forces the element into the output.
        /// </summary>
        public void SetTestmerker() {
            // Reads DatenArt from this header, not from Elster.TaxType, so calling it after Init
            // picks the USt value for USt headers whether or not the provider sets
            // TestmerkerSetByApp.
            if (this.DatenArt == DatenArtSType.USt)
            {
                this.Testmerker = (TestmerkerSType)Lannetra.Components.ElsterObjects.Helper.FromString(typeof(TestmerkerSType), Lannetra.Components.ElsterObjects.Helper.GetTestmerker(ElsterTaxType.USt));
            }
            else
            {
                this.Testmerker = (TestmerkerSType)Lannetra.Components.ElsterObjects.Helper.FromString(typeof(TestmerkerSType), Lannetra.Components.ElsterObjects.Helper.GetTestmerker(ElsterTaxType.EStV));
            }

            // Set after the value so the pair stays consistent; with the flag false the serializer
            // would drop the value chosen above.
            this.TestmerkerSpecified = true;
        }


        /// <summary>
        /// Order values 0 to 14 fix the sequence of header children. Verfahren, DatenArt and
        /// Vorgang are value-type enums and are written every time.
        /// </summary>
        [XmlElement(Order=0)]
        public VerfahrenSType Verfahren
        {
            get
            {
                return this.verfahrenField;
            }
            set
            {
                this.verfahrenField = value;
            }
        }

        [XmlElement(Order=1)]
        public DatenArtSType DatenArt
        {
            get
            {
                return this.datenArtField;
            }
            set
            {
                this.datenArtField = value;
            }
        }

        [XmlElement(Order=2)]
        public VorgangSType Vorgang
        {
            get
            {
                return this.vorgangField;
            }
            set
            {
                this.vorgangField = value;
            }
        }

        /// <summary>
        /// Init does not assign this, so it stays null and the element is omitted until a caller or
        /// the deserializer sets it.
        /// </summary>
        [XmlElement(Order=3)]
        public string TransferTicket
        {
            get
            {
                return this.transferTicketField;
            }
            set
            {
                this.transferTicketField = value;
            }
        }

        /// <summary>
        /// Not assigned by Init. A null ETID is left out of the output.
        /// </summary>
        [XmlElement(Order=4)]
        public string ETID
        {
            get
            {
                return this.eTIDField;
            }
            set
            {
                this.eTIDField = value;
            }
        }

        [XmlElement(Order=5)]
        public TestmerkerSType Testmerker
        {
            get
            {
                return this.testmerkerField;
            }
            set
            {
                this.testmerkerField = value;
            }
        }

        /// <summary>
        /// XmlSerializer uses the NameSpecified convention: Testmerker is written only while this
        /// is true. It is ignored as an element itself.
        /// </summary>
        [XmlIgnore]
        public bool TestmerkerSpecified
        {
            get
            {
                return this.testmerkerFieldSpecified;
            }
            set
            {
                this.testmerkerFieldSpecified = value;
            }
        }

        /// <summary>
        /// Not set by Init. A null SigUser is omitted.
        /// </summary>
        [XmlElement(Order=6)]
        public TransferHeaderCTypeSigUser SigUser
        {
            get
            {
                return this.sigUserField;
            }
            set
            {
                this.sigUserField = value;
            }
        }

        /// <summary>
        /// Init does not fill this header receiver; the receiver that Init sets lives in the
        /// payload header instead.
        /// </summary>
        [XmlElement(Order=7)]
        public EmpfaengerCType Empfaenger
        {
            get
            {
                return this.empfaengerField;
            }
            set
            {
                this.empfaengerField = value;
            }
        }

        /// <summary>
        /// Filled by Init from ProductInfo.HerstellerId, or string.Empty if no product info is
        /// present. An empty string is still written as an element.
        /// </summary>
        [XmlElement(Order=8)]
        public string HerstellerID
        {
            get
            {
                return this.herstellerIDField;
            }
            set
            {
                this.herstellerIDField = value;
            }
        }

        [XmlElement(Order=9)]
        public string DatenLieferant
        {
            get
            {
                return this.datenLieferantField;
            }
            set
            {
                this.datenLieferantField = value;
            }
        }

        /// <summary>
        /// A plain string with no date type, so the serializer writes it exactly as given.
        /// </summary>
        [XmlElement(Order=10)]
        public string EingangsDatum
        {
            get
            {
                return this.eingangsDatumField;
            }
            set
            {
                this.eingangsDatumField = value;
            }
        }

        [XmlElement(Order=11)]
        public DateiCType Datei
        {
            get
            {
                return this.dateiField;
            }
            set
            {
                this.dateiField = value;
            }
        }

        /// <summary>
        /// Init assigns a new empty RCCType, so an RC element is written even though all its
        /// children are null.
        /// </summary>
        [XmlElement(Order=12)]
        public RCCType RC
        {
            get
            {
                return this.rcField;
            }
            set
            {
                this.rcField = value;
            }
        }

        /// <summary>
        /// Not set by Init. Null leaves it out of the output.
        /// </summary>
        [XmlElement(Order=13)]
        public string VersionClient
        {
            get
            {
                return this.versionClientField;
            }
            set
            {
                this.versionClientField = value;
            }
        }

        /// <summary>
        /// Optional extra info. A null value omits the element.
        /// </summary>
        [XmlElement(Order=14)]
        public TransferHeaderCTypeZusatz Zusatz
        {
            get
            {
                return this.zusatzField;
            }
            set
            {
                this.zusatzField = value;
            }
        }

        /// <summary>
        /// Serialized as an attribute of TransferHeader, not as a child element.
        /// </summary>
        [XmlAttribute]
        public TransferHeaderCTypeVersion version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }
    }

    /// <summary>
    /// Product name and version for the payload header. Init copies them from ProductInfo.AppTitle
    /// and ProductInfo.Version.
    /// </summary>
    [XmlType(Namespace="http://www.elster.de/2002/XMLSchema"), DesignerCategory("code"), GeneratedCode("xsd", "4.0.30319.1"), Serializable, DebuggerStepThrough]
    public class NDH_HerstellerCType : IElsterHersteller
    {
        private string produktNameField;
        private string produktVersionField;

        /// <summary>
        /// ProduktName is written before ProduktVersion. Either one is omitted when null.
        /// </summary>
        [XmlElement(Order=0)]
        public string ProduktName
        {
            get
            {
                return this.produktNameField;
            }
            set
            {
                this.produktNameField = value;
            }
        }

        [XmlElement(Order=1)]
        public string ProduktVersion
        {
            get
            {
                return this.produktVersionField;
            }
            set
            {
                this.produktVersionField = value;
            }
        }
    }

    /// <summary>
    /// Payload receiver written as an id attribute with the receiver text as content, for example
    /// an element with id="L" around the ClientInfo.Empfaenger value that Init sets.
    /// </summary>
    [XmlType(Namespace="http://www.elster.de/2002/XMLSchema"), DesignerCategory("code"), GeneratedCode("xsd", "4.0.30319.1"), Serializable, DebuggerStepThrough]
    public class NDH_EmpfaengerCType : IElsterNutzdatenEmpfaenger
    {
        private EmpfaengerIDSType idField;
        private string valueField;

        /// <summary>
        /// String view of the id attribute through Helper; the setter accepts only strings Helper
        /// can map to EmpfaengerIDSType.
        /// </summary>
        [XmlIgnore]
        public string Id
        {
            get
            {
                // Reads through the enum attribute, so this string view and id stay in step. Being
                // marked XmlIgnore, it adds nothing to the XML.
                return Helper.ToString2(this.id);
            }
            set
            {
                this.id = (EmpfaengerIDSType)Helper.FromString(typeof(EmpfaengerIDSType), value);
            }
        }


        [XmlAttribute]
        public EmpfaengerIDSType id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        /// <summary>
        /// The element's text content, taken from ClientInfo.Empfaenger in Init. A null value gives
        /// an element with only the attribute.
        /// </summary>
        [XmlText]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }

    /// <summary>
    /// Same shape as TransferHeaderCTypeSigUser, kept as its own anonymous type for the payload
    /// header's SigUser content.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema"), DesignerCategory("code"), GeneratedCode("xsd", "4.0.30319.1"), Serializable, DebuggerStepThrough]
    public class NutzdatenHeaderCTypeSigUser : IElsterSigUser
    {
        private string[] textField;
        System.Collections.Generic.IList<string> IElsterSigUser.Text
        {
            get
            {
                // Returns the array itself, not a copy, unlike the other SigUser type. Changes
                // through the list change the field, and the list is fixed-size.
                return Text;
            }
        }


        [XmlText]
        public string[] Text
        {
            get
            {
                return this.textField;
            }
            set
            {
                this.textField = value;
            }
        }
    }

    /// <summary>
    /// Code/text pair with the same layout as RCCTypeStack, as its own class so it maps to the
    /// payload side's Stack element.
    /// </summary>
    [XmlType(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema"), DesignerCategory("code"), GeneratedCode("xsd", "4.0.30319.1"), Serializable, DebuggerStepThrough]
    public class NDH_RCCTypeStack : IElsterRcStack
    {
        private string codeField;
        private string textField;

        /// <summary>
        /// Code is written before Text, and either is omitted when null.
        /// </summary>
        [XmlElement(Order=0)]
        public string Code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
            }
        }

        [XmlElement(Order=1)]
        public string Text
        {
            get
            {
                return this.textField;
            }
            set
            {
                this.textField = value;
            }
        }
    }
}
