using System;
using System.Xml.Serialization;

namespace Lannetra.Components.Elster.Schema.V01.Usta2015
{
    using EricType = global::Lannetra.Components.Elster.Schema.V01.Usta2004.EricType;
    using KompressionSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.KompressionSType;
    using VerschluesselungSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.VerschluesselungSType;
    /// <summary>
    /// ERiC-Infoblock
    /// </summary>
    [XmlType(Namespace="http://www.elster.de/2002/XMLSchema")]
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ErstellungType {
        
        private EricType ericField;
        
        /// <remarks/>
        [XmlElement(Order=0)]
        public EricType Eric {
            get {
                return this.ericField;
            }
            set {
                this.ericField = value;
            }
        }
    }
    
    [XmlType(Namespace="http://www.elster.de/2002/XMLSchema")]
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    /// <remarks/>
    public class DateiCType {
        
        private VerschluesselungSType verschluesselungField;
        
        private KompressionSType kompressionField;
        
        private string datenGroesseField;
        
        private string transportSchluesselField;
        
        private ErstellungType erstellungField;
        
        /// <remarks/>
        [XmlElement(Order=0)]
        public VerschluesselungSType Verschluesselung {
            get {
                return this.verschluesselungField;
            }
            set {
                this.verschluesselungField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=1)]
        public KompressionSType Kompression {
            get {
                return this.kompressionField;
            }
            set {
                this.kompressionField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=2, DataType="positiveInteger")]
        public string DatenGroesse {
            get {
                return this.datenGroesseField;
            }
            set {
                this.datenGroesseField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=3)]
        public string TransportSchluessel {
            get {
                return this.transportSchluesselField;
            }
            set {
                this.transportSchluesselField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Order=4)]
        public ErstellungType Erstellung {
            get {
                return this.erstellungField;
            }
            set {
                this.erstellungField = value;
            }
        }
    }
    
    /// <remarks/>
    [XmlType(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TransferHeaderCTypeZusatz {
        
        private string[] infoField;
        
        private string[] elsterInfoField;
        
        /// <remarks/>
        [XmlElement("Info", Order=0)]
        public string[] Info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement("ElsterInfo", Order=1)]
        public string[] ElsterInfo {
            get {
                return this.elsterInfoField;
            }
            set {
                this.elsterInfoField = value;
            }
        }
    }
    
    /// <remarks/>
    [XmlType(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
    [XmlRoot(Namespace="http://www.elster.de/2002/XMLSchema", IsNullable=false)]
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Elster {
        
        private TransferHeaderCType transferHeaderField;
        
        private NutzdatenblockCType[] datenTeilField;
        
        /// <remarks/>
        [XmlElement(Order=0)]
        public TransferHeaderCType TransferHeader {
            get {
                return this.transferHeaderField;
            }
            set {
                this.transferHeaderField = value;
            }
        }
        
        /// <remarks/>
        [XmlArray(Order=1)]
        [XmlArrayItem("Nutzdatenblock", IsNullable=false)]
        public NutzdatenblockCType[] DatenTeil {
            get {
                return this.datenTeilField;
            }
            set {
                this.datenTeilField = value;
            }
        }
    }
}
