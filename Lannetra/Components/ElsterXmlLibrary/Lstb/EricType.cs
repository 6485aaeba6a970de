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
    public class EricType : IElsterEric
    {
        private string[] textField;

        /// <remarks/>
        [XmlText]
        public string[] Text
        {
            get { return this.textField; }
            set { this.textField = value; }
        }

        IList<string> IElsterEric.Text => Text.ToList();
    }
}
