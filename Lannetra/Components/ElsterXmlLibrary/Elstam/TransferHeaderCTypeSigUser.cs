namespace Lannetra.Components.ElsterXmlLibrary.Elstam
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
    public class TransferHeaderCTypeSigUser : IElsterSigUser
    {
        private string[] textField;

        /// <remarks/>
        [XmlText]
        public string[] Text
        {
            get { return this.textField; }
            set { this.textField = value; }
        }

        System.Collections.Generic.IList<string> IElsterSigUser.Text =>
            System.Linq.Enumerable.ToList(this.Text);
    }
}
