#pragma warning disable 1591

namespace Lannetra.Components.ElsterXmlLibrary.Datenabholung {
    using System.Linq;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
    public class TransferHeaderCTypeSigUser : global::Lannetra.Components.ElsterInterfaces.V2.IElsterSigUser {
        private string[] textField;

        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }


        System.Collections.Generic.IList<string> Lannetra.Components.ElsterInterfaces.V2.IElsterSigUser.Text {
            get {
                return this.Text.ToList();
            }
        }
    }
}

#pragma warning restore 1591
