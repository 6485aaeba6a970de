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
    public class AdresseCType
    {

        private string bezeichnungField;

        private string nameField;

        private string vornameField;

        private string namensvorsatzField;

        private string namenszusatzField;

        private string strField;

        private string hausnummerField;

        private string hNrZusatzField;

        private string anschriftenZusatzField;

        private string ortField;

        private string pLZField;

        private string auslandsPLZField;

        private string landField;

        private string postfachOrtField;

        private string postfachField;

        private string postfachPLZField;

        private string gKPLZField;

        private string telefonField;

        private string emailField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Bezeichnung
        {
            get
            {
                return this.bezeichnungField;
            }
            set
            {
                this.bezeichnungField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Vorname
        {
            get
            {
                return this.vornameField;
            }
            set
            {
                this.vornameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Namensvorsatz
        {
            get
            {
                return this.namensvorsatzField;
            }
            set
            {
                this.namensvorsatzField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Namenszusatz
        {
            get
            {
                return this.namenszusatzField;
            }
            set
            {
                this.namenszusatzField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string Str
        {
            get
            {
                return this.strField;
            }
            set
            {
                this.strField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string Hausnummer
        {
            get
            {
                return this.hausnummerField;
            }
            set
            {
                this.hausnummerField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string HNrZusatz
        {
            get
            {
                return this.hNrZusatzField;
            }
            set
            {
                this.hNrZusatzField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string AnschriftenZusatz
        {
            get
            {
                return this.anschriftenZusatzField;
            }
            set
            {
                this.anschriftenZusatzField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string Ort
        {
            get
            {
                return this.ortField;
            }
            set
            {
                this.ortField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string PLZ
        {
            get
            {
                return this.pLZField;
            }
            set
            {
                this.pLZField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string AuslandsPLZ
        {
            get
            {
                return this.auslandsPLZField;
            }
            set
            {
                this.auslandsPLZField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string Land
        {
            get
            {
                return this.landField;
            }
            set
            {
                this.landField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string PostfachOrt
        {
            get
            {
                return this.postfachOrtField;
            }
            set
            {
                this.postfachOrtField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string Postfach
        {
            get
            {
                return this.postfachField;
            }
            set
            {
                this.postfachField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string PostfachPLZ
        {
            get
            {
                return this.postfachPLZField;
            }
            set
            {
                this.postfachPLZField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string GKPLZ
        {
            get
            {
                return this.gKPLZField;
            }
            set
            {
                this.gKPLZField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string Telefon
        {
            get
            {
                return this.telefonField;
            }
            set
            {
                this.telefonField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string Email
        {
            get
            {
                return this.emailField;
            }
            set
            {
                this.emailField = value;
            }
        }
    }
}
