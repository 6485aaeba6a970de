namespace Lannetra.Components.ElsterXmlLibrary.EBilanz
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Xml;
    using System.Xml.Serialization;
    using Lannetra.Components.ElsterInterfaces.V2;
    using Lannetra.Components.ElsterObjects;

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    [XmlRootAttribute("DatenTeil", Namespace="http://www.elster.de/2002/XMLSchema", IsNullable=false)]
    public class DatenTeilCType {

        private NutzdatenblockCType[] nutzdatenblockField;

        /// <remarks/>
        [XmlElementAttribute("Nutzdatenblock", Order=0)]
        public NutzdatenblockCType[] Nutzdatenblock {
            get {
                return this.nutzdatenblockField;
            }
            set {
                this.nutzdatenblockField = value;
            }
        }
    }
}
