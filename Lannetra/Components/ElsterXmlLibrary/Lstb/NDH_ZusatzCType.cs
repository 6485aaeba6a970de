namespace Lannetra.Components.ElsterXmlLibrary.Lstb
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;
    using System.Xml.Serialization;
    using Lannetra.Components.ElsterInterfaces.V2;

    /// <remarks/>
    [Serializable]
    [GeneratedCode("xsd", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class NDH_ZusatzCType : IElsterZusatz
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

        IList<string> IElsterZusatz.ElsterInfo => this.ElsterInfo?.ToList();

        IList<string> IElsterZusatz.Info => this.Info?.ToList();
    }
}
