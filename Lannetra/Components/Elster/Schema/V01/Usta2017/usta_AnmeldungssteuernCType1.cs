namespace Lannetra.Components.Elster.Schema.V01.Usta2017 {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="usta_AnmeldungssteuernCType", Namespace="http://www.elster.de/2002/XMLSchema")]
    public class usta_AnmeldungssteuernCType1 {
        private usta_DatenlieferantCType1 datenLieferantField;        
        private string erstellungsdatumField;
        private usta_SteuerfallCType1 steuerfallField;
        
        private usta_AnmeldungssteuernCTypeVersion1 versionField;
        
        private string artField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public usta_DatenlieferantCType1 DatenLieferant {
            get {
                return this.datenLieferantField;
            }
            set {
                this.datenLieferantField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Erstellungsdatum {
            get {
                return this.erstellungsdatumField;
            }
            set {
                this.erstellungsdatumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public usta_SteuerfallCType1 Steuerfall {
            get {
                return this.steuerfallField;
            }
            set {
                this.steuerfallField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public usta_AnmeldungssteuernCTypeVersion1 version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string art {
            get {
                return this.artField;
            }
            set {
                this.artField = value;
            }
        }
    }
}
