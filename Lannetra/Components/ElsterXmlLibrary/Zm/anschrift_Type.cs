using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Lannetra.Components.ElsterXmlLibrary.Zm 
{
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public class anschrift_Type
    {
        
        private string nameField;
        
        private string adresszusatzField;
        
        private string strasseField;
        
        private string hausnrField;
        
        private string hausnrzusatzField;
        
        private string plzField;
        
        private string ortField;
        
        private string staatField;
        
        private string telefonField;
        
        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public string name
        {
            get { return nameField; }
            set { nameField = value; }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=1)]
        public string adresszusatz
        {
            get { return adresszusatzField; }
            set { adresszusatzField = value;}
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=2)]
        public string strasse
        {
            get { return strasseField; }
            set { strasseField = value; }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=3)]
        public string hausnr
        {
            get { return hausnrField; }
            set {hausnrField = value; }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=4)]
        public string hausnrzusatz
        {
            get { return hausnrzusatzField; }
            set { hausnrzusatzField = value;}
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=5)]
        public string plz
        {
            get { return plzField;}
            set { plzField = value;}
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=6)]
        public string ort
        {
            get { return ortField;}
            set { ortField =value;}
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=7)]
        public string staat
        {
            get { return staatField; }
            set {staatField = value; }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Order=8)]
        public string telefon
        {
            get { return telefonField;}
            set { telefonField = value;}
        }
    }
}
