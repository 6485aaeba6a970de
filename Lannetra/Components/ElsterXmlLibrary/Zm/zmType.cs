using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;
using Lannetra.Components.ElsterInterfaces.V2;

namespace Lannetra.Components.ElsterXmlLibrary.Zm 
{
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public class zmType : INutzdatenItem, IElsterTaxCaseBase
    {
        
        private zmTypeUnternehmer[] unternehmerField;
        
        private zmTypeVersion versionField;
        
        /// <remarks/>
        [XmlElementAttribute("unternehmer", Order=0)]
        public zmTypeUnternehmer[] unternehmer
        {
            get { return unternehmerField; }
            set { unternehmerField = value; }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public zmTypeVersion version
        {
            get { return versionField; }
            set { versionField = value; }
        }

        public string TaxNr
        {
            get
            {
                var unternehmer = this.unternehmer.FirstOrDefault();
                if (unternehmer != null)
                {
                    return unternehmer.knri;
                }
                return string.Empty;
            }
        }

        public int Year
        {
            get
            {
                try
                {
                    var unternehmer = this.unternehmer.FirstOrDefault();
                    if (unternehmer != null)
                    {
                        var zm = unternehmer.zmzeilen.FirstOrDefault(x => x.mzr != null);
                        if (zm != null)
                        {
                            return zm.mzr.jahr;
                        }
                    }
                }
                catch { }
                return 0;
            }
        }
    }
}
