namespace Lannetra.Components.Elster.Schema.V01.Usta2013
{
    using usta_DatenlieferantCType = global::Lannetra.Components.Elster.Schema.V01.Usta2004.usta_DatenlieferantCType;
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Anmeldungssteuern-Inhalte.
    /// </summary>
    [XmlType(Namespace="http://www.elster.de/2002/XMLSchema")]
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class usta_AnmeldungssteuernCType {

        private usta_DatenlieferantCType datenLieferantField;

        private string erstellungsdatumField;

        private usta_SteuerfallCType steuerfallField;

        private usta_AnmeldungssteuernCTypeVersion versionField;

        private string artField;

        /// <remarks/>
        [XmlElement(Order=0)]
        public usta_DatenlieferantCType DatenLieferant {
            get {
                return this.datenLieferantField;
            }
            set {
                this.datenLieferantField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Order=1)]
        public string Erstellungsdatum {
            get {
                return this.erstellungsdatumField;
            }
            set {
                this.erstellungsdatumField = value;
            }
        }

        /// <remarks/>
        [XmlElement(Order=2)]
        public usta_SteuerfallCType Steuerfall {
            get {
                return this.steuerfallField;
            }
            set {
                this.steuerfallField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public usta_AnmeldungssteuernCTypeVersion version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }

        /// <remarks/>
        [XmlAttribute()]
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
