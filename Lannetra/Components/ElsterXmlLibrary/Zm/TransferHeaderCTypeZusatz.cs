namespace Lannetra.Components.ElsterXmlLibrary.Zm
{
    using System.Linq;
    using System.Collections.Generic;
    using Lannetra.Components.ElsterInterfaces.V2;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
    public class TransferHeaderCTypeZusatz : IElsterTransferHeaderZusatz {

        private string[] infoField;

        private string[] elsterInfoField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Info", Order=0)]
        public string[] Info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ElsterInfo", Order=1)]
        public string[] ElsterInfo {
            get {
                return this.elsterInfoField;
            }
            set {
                this.elsterInfoField = value;
            }
        }

        IList<string> IElsterTransferHeaderZusatz.ElsterInfo {
            get {
                return (this.ElsterInfo ?? new string[0]).ToList();
            }
        }

        IList<string> IElsterTransferHeaderZusatz.Info {
            get {
                return (this.Info ?? new string[0]).ToList();
            }
        }
    }
}
