namespace Lannetra.Components.Elster.Schema.V01.Usta2017 {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="usta_SteuerfallCType", Namespace="http://www.elster.de/2002/XMLSchema")]
    public class usta_SteuerfallCType1 {
        private AdresseCType1 beraterField;
        
        private MandantCType1 mandantField;
        
        private AdresseCType1 unternehmerField;
        
        private object itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public AdresseCType1 Berater {
            get {
                return this.beraterField;
            }
            set {
                this.beraterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public MandantCType1 Mandant {
            get {
                return this.mandantField;
            }
            set {
                this.mandantField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public AdresseCType1 Unternehmer {
            get {
                return this.unternehmerField;
            }
            set {
                this.unternehmerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Dauerfristverlaengerung", typeof(usta_DauerfristverlaengerungCType1), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("Umsatzsteuersondervorauszahlung", typeof(usta_UmsatzsteuersondervorauszahlungCType1), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("Umsatzsteuervoranmeldung", typeof(usta_UmsatzsteuervoranmeldungCType1), Order=3)]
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
