namespace Lannetra.Components.ElsterXmlLibrary.Elstam {
    using NutzdatenHeaderCType = global::Lannetra.Components.ElsterXmlLibrary.Lsta2004.NutzdatenHeaderCType;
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
            if (Nutzdaten.Item != null) {
                throw new ArgumentOutOfRangeException("nutzdatenItem", "AddNutzdatenItem: the block holds one item");
            }
            Nutzdaten.Item = nutzdatenItem;
        }

        public IList<INutzdatenItem> NutzdatenItemList {
            get {
                if (Nutzdaten != null && Nutzdaten.Item is INutzdatenItem) {
                    return new List<INutzdatenItem> { (INutzdatenItem)Nutzdaten.Item };
                }
                return null;
            }
        }

        IElsterNutzdatenHeader IElsterNutzdatenBlock.NutzdatenHeader {
            get { return NutzdatenHeader; }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public class NutzdatenCType {

        private object itemField;

        /// <remarks/>
        [XmlElementAttribute("Aenderungsliste", typeof(Aenderungsliste), Namespace="http://www.elster.de/elo2/datenuebermittler", Order=0)]
        [XmlElementAttribute("ELStAM", typeof(ELStAM), Namespace="http://www.elster.de/elo2/datenuebermittler/Steuerdaten", Order=0)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
}
