#pragma warning disable 1591

namespace Lannetra.Components.ElsterXmlLibrary.Datenabholung {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
    public class AbholungCTypeDownload {
        private string urlField;

        private string benutzerField;

        private string passwortField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Benutzer {
            get {
                return this.benutzerField;
            }
            set {
                this.benutzerField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Passwort {
            get {
                return this.passwortField;
            }
            set {
                this.passwortField = value;
            }
        }
    }
}

#pragma warning restore 1591
