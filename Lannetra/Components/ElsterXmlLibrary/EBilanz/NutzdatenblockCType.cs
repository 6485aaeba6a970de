namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using Lannetra.Components.ElsterInterfaces.V2;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public class NutzdatenblockCType : INutzdatenBlock, IElsterNutzdatenBlock {

        private NutzdatenHeaderCType nutzdatenHeaderField;

        private NutzdatenCType nutzdatenField;

        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public NutzdatenHeaderCType NutzdatenHeader {
            get {
                return this.nutzdatenHeaderField;
            }
            set {
                this.nutzdatenHeaderField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public NutzdatenCType Nutzdaten {
            get {
                return this.nutzdatenField;
            }
            set {
                this.nutzdatenField = value;
            }
        }

        public void AddNutzdatenItem(INutzdatenItem nutzdatenItem) {
            if (Nutzdaten.NutzdatenDaten != null) {
                throw new ArgumentOutOfRangeException("nutzdatenItem", "AddNutzdatenItem: the block holds one E-Bilanz");
            }
            Nutzdaten.NutzdatenDaten = (EBilanzCType)nutzdatenItem;
        }

        public IList<INutzdatenItem> NutzdatenItemList {
            get {
                if (Nutzdaten != null && Nutzdaten.NutzdatenDaten != null) {
                    return new List<INutzdatenItem> { Nutzdaten.NutzdatenDaten };
                }
                return new List<INutzdatenItem>();
            }
        }

        IElsterNutzdatenHeader IElsterNutzdatenBlock.NutzdatenHeader {
            get { return NutzdatenHeader; }
        }
    }

    /// <summary>
    /// Nutzdaten of an E-Bilanz: the balance sheet date and the XBRL instance.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public class NutzdatenCType {

        private string stichtagField;

        private EBilanzCType nutzdatenDatenField;

        /// <remarks/>
        [XmlElementAttribute("stichtag", Namespace="http://rzf.fin-nrw.de/RMS/EBilanz/2009/XMLSchema", Order=0)]
        public string stichtag {
            get {
                return this.stichtagField;
            }
            set {
                this.stichtagField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute("xbrl", Namespace="http://www.xbrl.org/2003/instance", Order=1)]
        public EBilanzCType NutzdatenDaten {
            get {
                return this.nutzdatenDatenField;
            }
            set {
                this.nutzdatenDatenField = value;
            }
        }
    }
}
