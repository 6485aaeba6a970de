namespace Lannetra.Components.Elster.Schema.V01.Usta2009
{
    using System;
    using System.Xml.Serialization;

    /// <remarks/>
    [XmlType(Namespace="http://www.elster.de/2002/XMLSchema")]
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class usta_DauerfristverlaengerungCType {

        private usta_JahrSType jahrField;

        private string steuernummerField;

        private string kz09Field;

        /// <remarks/>
        public usta_JahrSType Jahr {
            get {
                return this.jahrField;
            }
            set {
                this.jahrField = value;
            }
        }

        /// <remarks/>
        public string Steuernummer {
            get {
                return this.steuernummerField;
            }
            set {
                this.steuernummerField = value;
            }
        }

        /// <remarks/>
        public string Kz09 {
            get {
                return this.kz09Field;
            }
            set {
                this.kz09Field = value;
            }
        }
    }
}
