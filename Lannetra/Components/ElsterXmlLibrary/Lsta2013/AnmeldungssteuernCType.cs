using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;

using Lannetra.Components.ElsterObjects;
using Lannetra.Components.ElsterInterfaces.V2;

namespace Lannetra.Components.ElsterXmlLibrary.Lsta2013 {
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public class AnmeldungssteuernCType : INutzdatenItem, IElsterTaxCaseBase {
        private lstaDatenlieferantType datenLieferantField;

        private string erstellungsdatumField;

        private lstaSteuerfallType steuerfallField;

        private string artField;

        private AnmeldungssteuernCTypeVersion versionField;

        public AnmeldungssteuernCType() {
            this.artField = "LStA";
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public lstaDatenlieferantType DatenLieferant {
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
        public lstaSteuerfallType Steuerfall {
            get {
                return this.steuerfallField;
            }
            set {
                this.steuerfallField = value;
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

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AnmeldungssteuernCTypeVersion version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }


        /// <summary>
        /// this getter is just a shortcut for client workflow with accordant interfaces
        /// some works on dynamic, others go generic, this should provide contact to both
        /// </summary>
        public string TaxNr {
            get { return this.Steuerfall.Lohnsteueranmeldung.Steuernummer; }
        }

        /// <summary>
        /// this getter is just a shortcut for client workflow with accordant interfaces
        /// some works on dynamic, others go generic, this should provide contact to both
        /// </summary>
        public int Year {
            get {
                try {
                    if (Steuerfall != null && Steuerfall.Lohnsteueranmeldung != null) {
                        return int.Parse(Helper.ToString2(Steuerfall.Lohnsteueranmeldung.Jahr));
                    }
                    else {
                        return 0;
                    }
                }
                catch {
                    return 0;
                }
            }
        }
    }
}
