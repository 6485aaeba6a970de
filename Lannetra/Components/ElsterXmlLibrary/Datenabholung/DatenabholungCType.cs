#pragma warning disable 1591

namespace Lannetra.Components.ElsterXmlLibrary.Datenabholung {
    using DatenabholungCTypeVersion = global::Lannetra.Loge.Elstam.Simulator.Datenabholung.DatenabholungCTypeVersion;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public class DatenabholungCType : global::Lannetra.Components.ElsterInterfaces.V2.INutzdatenItem, global::Lannetra.Components.ElsterInterfaces.V2.IElsterTaxCaseBase {
        private object itemField;

        private object item1Field;

        private DatenabholungCTypeVersion versionField;

        [System.Xml.Serialization.XmlElementAttribute("Abholzertifikat", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Fingerprint", typeof(FingerprintCType), Order=0)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Abholung", typeof(AbholungCType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("Anfrage", typeof(AnfrageCType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("Empfangsbestaetigung", typeof(EmpfangsbestaetigungCType), Order=1)]
        public object Item1 {
            get {
                return this.item1Field;
            }
            set {
                this.item1Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DatenabholungCTypeVersion version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }

        public string TaxNr {
            get {
                if (this.Item1 is AnfrageCType) {
                    return global::Lannetra.Components.ElsterObjects.Helper.GetClassicTaxNrFromFederalTaxNr((this.Item1 as AnfrageCType).agstnr);
                }
                return string.Empty;
            }
        }

        public int Year {
            get {
                try {
                    int x;
                    if (this.Item1 is AnfrageCType && int.TryParse((this.Item1 as AnfrageCType).veranlagungsjahr, out x)) {
                        return x;
                    }
                    if (this.Item1 is AbholungCType && int.TryParse((this.Item1 as AbholungCType).veranlagungsjahr, out x)) {
                        return x;
                    }
                    if (this.Item1 is EmpfangsbestaetigungCType && int.TryParse((this.Item1 as EmpfangsbestaetigungCType).veranlagungsjahr, out x)) {
                        return x;
                    }
                } catch {
                    return 0;
                }
                return 0;
            }
        }
    }
}

#pragma warning restore 1591
