namespace Lannetra.Components.ElsterXmlLibrary.Lsta2004
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Linq;
    using System.Xml.Serialization;

    using Lannetra.Components.ElsterObjects;

    /// <summary>Weitere Komponenten des Transferheaders
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
    public class TransferHeaderCTypeZusatz : Lannetra.Components.ElsterInterfaces.V2.IElsterTransferHeaderZusatz
    {
        
        private string[] infoField;
        
        private string[] elsterInfoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Info", Order=0)]
        public string[] Info
        {
            get
            {
                return this.infoField;
            }
            set
            {
                this.infoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ElsterInfo", Order=1)]
        public string[] ElsterInfo
        {
            get
            {
                return this.elsterInfoField;
            }
            set
            {
                this.elsterInfoField = value;
            }
        }

        System.Collections.Generic.IList<string> Lannetra.Components.ElsterInterfaces.V2.IElsterTransferHeaderZusatz.ElsterInfo
        {
            get
            {
                return (ElsterInfo ?? new string[0]).ToList();
            }
        }

        System.Collections.Generic.IList<string> Lannetra.Components.ElsterInterfaces.V2.IElsterTransferHeaderZusatz.Info
        {
            get
            {
                return (Info ?? new string[0]).ToList();
            }
        }
    }
}
