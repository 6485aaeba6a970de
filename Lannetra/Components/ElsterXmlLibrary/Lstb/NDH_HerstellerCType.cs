namespace Lannetra.Components.ElsterXmlLibrary.Lstb
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using Lannetra.Components.ElsterInterfaces.V2;

    /// <remarks/>
    [Serializable]
    [GeneratedCode("xsd", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class NDH_HerstellerCType : IElsterHersteller
    {
        private string produktNameField;

        private string produktVersionField;

        /// <remarks/>
        [XmlElement(Order = 0)]
        public string ProduktName
        {
            get { return this.produktNameField; }
            set { this.produktNameField = value; }
        }

        /// <remarks/>
        [XmlElement(Order = 1)]
        public string ProduktVersion
        {
            get { return this.produktVersionField; }
            set { this.produktVersionField = value; }
        }
    }
}
