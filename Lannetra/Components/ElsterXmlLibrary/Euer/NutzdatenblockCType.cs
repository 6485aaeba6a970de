namespace Lannetra.Components.ElsterXmlLibrary.Euer
{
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

        public void AddNutzdatenItem(INutzdatenItem nutzdatenItem)
        {
            if (Nutzdaten.Jahressteuererklaerung != null && Nutzdaten.Jahressteuererklaerung.Vorsatz != null)
            {
                throw new ArgumentOutOfRangeException("nutzdatenItem", "AddNutzdatenItem: the block holds one Jahressteuererklaerung");
            }

            Nutzdaten.Jahressteuererklaerung = (JahressteuererklaerungCType)nutzdatenItem;
        }

        public IList<INutzdatenItem> NutzdatenItemList
        {
            get
            {
                if (Nutzdaten != null && Nutzdaten.Jahressteuererklaerung != null)
                {
                    return new List<INutzdatenItem> { Nutzdaten.Jahressteuererklaerung };
                }

                return null;
            }
        }

        IElsterNutzdatenHeader IElsterNutzdatenBlock.NutzdatenHeader
        {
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

        private JahressteuererklaerungCType jahressteuererklaerungField;

        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public JahressteuererklaerungCType Jahressteuererklaerung {
            get {
                return this.jahressteuererklaerungField;
            }
            set {
                this.jahressteuererklaerungField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public class JahressteuererklaerungCType : INutzdatenItem {

        private VorsatzCType vorsatzField;

        private System.Xml.XmlElement[] anyField;

        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public VorsatzCType Vorsatz {
            get {
                return this.vorsatzField;
            }
            set {
                this.vorsatzField = value;
            }
        }

        /// <remarks/>
        [XmlAnyElementAttribute(Order=1)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public class VorsatzCType {

        private string stNrField;

        private string idField;

        private string zeitraumField;

        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public string StNr {
            get {
                return this.stNrField;
            }
            set {
                this.stNrField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public string Zeitraum {
            get {
                return this.zeitraumField;
            }
            set {
                this.zeitraumField = value;
            }
        }
    }
}
