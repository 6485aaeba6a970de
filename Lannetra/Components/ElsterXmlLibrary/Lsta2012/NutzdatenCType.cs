using System;
using System.Xml.Schema;
using System.Xml;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Lannetra.Components.ElsterXmlLibrary.Lsta2012
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public class NutzdatenCType
    {

        private AnmeldungssteuernCType anmeldungssteuernField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public AnmeldungssteuernCType Anmeldungssteuern
        {
            get
            {
                return this.anmeldungssteuernField;
            }
            set
            {
                this.anmeldungssteuernField = value;
            }
        }
    }
}
