namespace Lannetra.Components.Elster.Schema.V01.Usta2005
{
    using AdresseCType = global::Lannetra.Components.Elster.Schema.V01.Usta2004.AdresseCType;
    using MandantCType = global::Lannetra.Components.Elster.Schema.V01.Usta2004.MandantCType;
    using System;
    using System.Xml.Serialization;

    /// <remarks/>
    [XmlType(Namespace="http://www.elster.de/2002/XMLSchema")]
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class usta_SteuerfallCType {

        private AdresseCType beraterField;

        private MandantCType mandantField;

        private AdresseCType unternehmerField;

        private object itemField;

        /// <remarks/>
        [XmlElement(Order=0)]
        public AdresseCType Berater {
            get {
                return this.beraterField;
            }
            set {
                this.beraterField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Order=1)]
        public MandantCType Mandant {
            get {
                return this.mandantField;
            }
            set {
                this.mandantField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Order=2)]
        public AdresseCType Unternehmer {
            get {
                return this.unternehmerField;
            }
            set {
                this.unternehmerField = value;
            }
        }

        /// <remarks/>
        [XmlElement("Dauerfristverlaengerung", typeof(usta_DauerfristverlaengerungCType), Order=3)]
        [XmlElement("Umsatzsteuersondervorauszahlung", typeof(usta_UmsatzsteuersondervorauszahlungCType), Order=3)]
        [XmlElement("Umsatzsteuervoranmeldung", typeof(usta_UmsatzsteuervoranmeldungCType), Order=3)]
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
