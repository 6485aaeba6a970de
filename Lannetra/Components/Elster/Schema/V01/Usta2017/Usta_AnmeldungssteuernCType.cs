namespace Lannetra.Components.Elster.Schema.V01.Usta2017 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class usta_AnmeldungssteuernCType {
        
        private usta_DatenlieferantCType datenLieferantField;
        
        private string erstellungsdatumField;
        
        private usta_SteuerfallCType steuerfallField;
        
        private usta_AnmeldungssteuernCTypeVersion versionField;
        
        private string artField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public usta_DatenlieferantCType DatenLieferant {
            get {
                return this.datenLieferantField;
            }
            set {
                this.datenLieferantField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Erstellungsdatum {
            get {
                return this.erstellungsdatumField;
            }
            set {
                this.erstellungsdatumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public usta_SteuerfallCType Steuerfall {
            get {
                return this.steuerfallField;
            }
            set {
                this.steuerfallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public usta_AnmeldungssteuernCTypeVersion version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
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
