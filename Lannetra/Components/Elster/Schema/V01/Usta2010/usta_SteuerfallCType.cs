namespace Lannetra.Components.Elster.Schema.V01.Usta2010 {
    using CodeDom = System.CodeDom;
    using Diag = System.Diagnostics;
    using Ser = System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [Diag.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Ser.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public class usta_SteuerfallCType {
        
        private AdresseCType beraterField;
        
        private MandantCType mandantField;
        
        private AdresseCType unternehmerField;
        
        private object itemField;
        
        [Ser.XmlElementAttribute(Order=0)]
        public AdresseCType Berater {
            get {
                return this.beraterField;
            }
            set {
                this.beraterField = value;
            }
        }
        
		[Ser.XmlElementAttribute(Order=1)]
        public MandantCType Mandant {
            get {
                return this.mandantField;
            }
            set {
                this.mandantField = value;
            }
        }
        
		[Ser.XmlElementAttribute(Order=2)]
        public AdresseCType Unternehmer {
            get {
                return this.unternehmerField;
            }
            set {
                this.unternehmerField = value;
            }
        }
        
		[Ser.XmlElementAttribute("Dauerfristverlaengerung", typeof(usta_DauerfristverlaengerungCType), Order=3)]
        [Ser.XmlElementAttribute("Umsatzsteuersondervorauszahlung", typeof(usta_UmsatzsteuersondervorauszahlungCType), Order=3)]
        [Ser.XmlElementAttribute("Umsatzsteuervoranmeldung", typeof(usta_UmsatzsteuervoranmeldungCType), Order=3)]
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
