namespace Lannetra.Components.ElsterXmlLibrary.Lsta2011 {
    using System.Xml.Serialization;
    using System;
    using Lannetra.Components.ElsterInterfaces.V2;
    using System.Collections.Generic;
    using System.Linq;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.elster.de/2002/XMLSchema", AnonymousType = true)]
    public class TransferHeaderCTypeZusatz : IElsterTransferHeaderZusatz
    {

        private string[] infoField;

        private string[] elsterInfoField;

        [System.Xml.Serialization.XmlElementAttribute("Info", Order = 0)]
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

        [System.Xml.Serialization.XmlElementAttribute("ElsterInfo", Order = 1)]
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

        IList<string> IElsterTransferHeaderZusatz.ElsterInfo
        {
            get
            {
                return (ElsterInfo ?? new string[0]).ToList();
            }
        }

        IList<string> IElsterTransferHeaderZusatz.Info
        {
            get
            {
                return (Info ?? new string[0]).ToList();
            }
        }
    }
}
