namespace Lannetra.Components.Elster.Schema.V01.Usta2004
{
    using System;
    using System.Xml.Serialization;

    /// <remarks/>
    [XmlType(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TransferHeaderCTypeZusatz {

        private string[] infoField;

        private string[] elsterInfoField;

        /// <remarks/>
        [XmlElement("Info", Order=0)]
        public string[] Info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
            }
        }

        /// <remarks/>
        [XmlElement("ElsterInfo", Order=1)]
        public string[] ElsterInfo {
            get {
                return this.elsterInfoField;
            }
            set {
                this.elsterInfoField = value;
            }
        }
    }
}
