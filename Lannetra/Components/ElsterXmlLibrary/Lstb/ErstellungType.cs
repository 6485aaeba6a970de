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
    public class ErstellungType : IElsterErstellung
    {
        private EricType ericField;

        /// <remarks/>
        [XmlElement(Order = 0)]
        public EricType Eric
        {
            get { return this.ericField; }
            set { this.ericField = value; }
        }

        IElsterEric IElsterErstellung.Eric => Eric;
    }
}
