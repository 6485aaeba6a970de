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
    public class RCCType : IElsterRc
    {
        private string sigInternField;

        private string verarbeitungsVersionField;

        private RCCTypeRueckgabe rueckgabeField;

        private RCCTypeStack stackField;

        /// <remarks/>
        [XmlElement(Order = 0)]
        public string SigIntern
        {
            get { return this.sigInternField; }
            set { this.sigInternField = value; }
        }

        /// <remarks/>
        [XmlElement(Order = 1)]
        public string VerarbeitungsVersion
        {
            get { return this.verarbeitungsVersionField; }
            set { this.verarbeitungsVersionField = value; }
        }

        /// <remarks/>
        [XmlElement(Order = 2)]
        public RCCTypeRueckgabe Rueckgabe
        {
            get { return this.rueckgabeField; }
            set { this.rueckgabeField = value; }
        }

        /// <remarks/>
        [XmlElement(Order = 3)]
        public RCCTypeStack Stack
        {
            get { return this.stackField; }
            set { this.stackField = value; }
        }

        public string SignatureIntern => SigIntern;

        IElsterRcRueckgabe IElsterRc.Rueckgabe => Rueckgabe;

        IElsterRcStack IElsterRc.Stack => Stack;
    }
}
