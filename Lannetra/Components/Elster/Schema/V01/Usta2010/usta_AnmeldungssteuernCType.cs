namespace Lannetra.Components.Elster.Schema.V01.Usta2010 {
    using CodeDom = System.CodeDom;
    using Diag = System.Diagnostics;
    using Ser = System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [Diag.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Ser.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public class usta_AnmeldungssteuernCType {
        
        private usta_DatenlieferantCType datenLieferantField;
        
        private string erstellungsdatumField;
        
        private usta_SteuerfallCType steuerfallField;
        
        private usta_AnmeldungssteuernCTypeVersion versionField;
        
        private string artField;
        
        [Ser.XmlElementAttribute(Order=0)]
        public usta_DatenlieferantCType DatenLieferant {
            get {
                return this.datenLieferantField;
            }
            set {
                this.datenLieferantField = value;
            }
        }
        
		[Ser.XmlElementAttribute(Order=1)]
        public string Erstellungsdatum {
            get {
                return this.erstellungsdatumField;
            }
            set {
                this.erstellungsdatumField = value;
            }
        }
        
		[Ser.XmlElementAttribute(Order=2)]
        public usta_SteuerfallCType Steuerfall {
            get {
                return this.steuerfallField;
            }
            set {
                this.steuerfallField = value;
            }
        }
        
        [Ser.XmlAttributeAttribute()]
        public usta_AnmeldungssteuernCTypeVersion version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        [Ser.XmlAttributeAttribute()]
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
