namespace Lannetra.Components.ElsterXmlLibrary.Datenabholung
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using Lannetra.Components.ElsterInterfaces.V2;
    using Lannetra.Components.ElsterObjects;

    /// <remarks/>
    [Serializable]
    [GeneratedCode("xsd", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class TransferHeaderCTypeZusatz : IElsterTransferHeaderZusatz
    {
        private string[] infoField;

        private string[] elsterInfoField;

        /// <remarks/>
        [XmlElement("Info", Order = 0)]
        public string[] Info
        {
            get { return this.infoField; }
            set { this.infoField = value; }
        }

        /// <remarks/>
        [XmlElement("ElsterInfo", Order = 1)]
        public string[] ElsterInfo
        {
            get { return this.elsterInfoField; }
            set { this.elsterInfoField = value; }
        }

        System.Collections.Generic.IList<string> IElsterTransferHeaderZusatz.ElsterInfo =>
            System.Linq.Enumerable.ToList(this.ElsterInfo ?? new string[0]);

        System.Collections.Generic.IList<string> IElsterTransferHeaderZusatz.Info =>
            System.Linq.Enumerable.ToList(this.Info ?? new string[0]);
    }
}
