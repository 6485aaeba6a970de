namespace Lannetra.Components.ElsterXmlLibrary.Lsta2004 {
    using System.Linq;
    using System.Collections.Generic;
    using Lannetra.Components.ElsterInterfaces.V2;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
    public class TransferHeaderCTypeSigUser : IElsterSigUser {

        private string[] textField;

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }

        IList<string> IElsterSigUser.Text {
            get {
                return this.Text.ToList();
            }

        }
    }
}
