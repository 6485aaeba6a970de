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
    public class TransferHeaderCTypeSigUser {

        private string[] textField;

        /// <remarks/>
        [XmlText()]
        public string[] Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
    }
}
