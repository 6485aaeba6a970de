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
    [XmlType(AnonymousType = true, Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class RCCTypeStack : IElsterRcStack
    {
        private string codeField;

        private string textField;

        /// <remarks/>
        [XmlElement(Order = 0)]
        public string Code
        {
            get { return this.codeField; }
            set { this.codeField = value; }
        }

        /// <remarks/>
        [XmlElement(Order = 1)]
        public string Text
        {
            get { return this.textField; }
            set { this.textField = value; }
        }
    }
}
