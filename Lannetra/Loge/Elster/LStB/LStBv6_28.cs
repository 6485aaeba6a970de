namespace Lannetra.Loge.Elster.LStB {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="lstb_PersonCType", Namespace="http://www.elsterlohn.de/2010-01/XMLSchema")]
    public class lstb_PersonCType1 : Ilstb_PersonCType {
        
        private lstb_PersonCTypeFamilienname1 familiennameField;
        
        private lstb_PersonCTypeGeburtsname1 geburtsnameField;
        
        private string geburtsdatumField;
        
        private lstb_AdresseCType1 adresseField;
        
        private lstb_PersonCTypeGeschlecht1 geschlechtField;
        Ilstb_PersonCTypeFamilienname Ilstb_PersonCType.Familienname { get { return Familienname; } set { Familienname = (lstb_PersonCTypeFamilienname1) value; } }
        Ilstb_AdresseCType Ilstb_PersonCType.Adresse { get { return Adresse; } set { Adresse = (lstb_AdresseCType1) value; } }
        string Ilstb_PersonCType.geschlecht { get { return geschlecht.ToString(); } set { geschlecht = (lstb_PersonCTypeGeschlecht1) System.Enum.Parse(typeof(lstb_PersonCTypeGeschlecht1), value); } }
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public lstb_PersonCTypeFamilienname1 Familienname {
            get {
                return this.familiennameField;
            }
            set {
                this.familiennameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public lstb_PersonCTypeGeburtsname1 Geburtsname {
            get {
                return this.geburtsnameField;
            }
            set {
                this.geburtsnameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Geburtsdatum {
            get {
                return this.geburtsdatumField;
            }
            set {
                this.geburtsdatumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public lstb_AdresseCType1 Adresse {
            get {
                return this.adresseField;
            }
            set {
                this.adresseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public lstb_PersonCTypeGeschlecht1 geschlecht {
            get {
                return this.geschlechtField;
            }
            set {
                this.geschlechtField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="lstb_PersonCType", Namespace="http://www.elsterlohn.de/2011-01/XMLSchema")]
    public class lstb_PersonCType2 : Ilstb_PersonCType {
        
        private lstb_PersonCTypeFamilienname2 familiennameField;
        
        private lstb_PersonCTypeGeburtsname2 geburtsnameField;
        
        private string geburtsdatumField;
        
        private lstb_AdresseCType2 adresseField;
        
        private lstb_PersonCTypeGeschlecht2 geschlechtField;
        Ilstb_PersonCTypeFamilienname Ilstb_PersonCType.Familienname { get { return Familienname; } set { Familienname = (lstb_PersonCTypeFamilienname2) value; } }
        Ilstb_AdresseCType Ilstb_PersonCType.Adresse { get { return Adresse; } set { Adresse = (lstb_AdresseCType2) value; } }
        string Ilstb_PersonCType.geschlecht { get { return geschlecht.ToString(); } set { geschlecht = (lstb_PersonCTypeGeschlecht2) System.Enum.Parse(typeof(lstb_PersonCTypeGeschlecht2), value); } }

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public lstb_PersonCTypeFamilienname2 Familienname {
            get {
                return this.familiennameField;
            }
            set {
                this.familiennameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public lstb_PersonCTypeGeburtsname2 Geburtsname {
            get {
                return this.geburtsnameField;
            }
            set {
                this.geburtsnameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Geburtsdatum {
            get {
                return this.geburtsdatumField;
            }
            set {
                this.geburtsdatumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public lstb_AdresseCType2 Adresse {
            get {
                return this.adresseField;
            }
            set {
                this.adresseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public lstb_PersonCTypeGeschlecht2 geschlecht {
            get {
                return this.geschlechtField;
            }
            set {
                this.geschlechtField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="lstb_PersonCType", Namespace="http://www.elsterlohn.de/2012-01/XMLSchema")]
    public class lstb_PersonCType3 : Ilstb_PersonCType {
        
        private lstb_PersonCTypeFamilienname3 familiennameField;
        
        private lstb_PersonCTypeGeburtsname3 geburtsnameField;
        
        private string geburtsdatumField;
        
        private lstb_AdresseCType3 adresseField;
        
        private lstb_PersonCTypeGeschlecht3 geschlechtField;
        Ilstb_PersonCTypeFamilienname Ilstb_PersonCType.Familienname { get { return Familienname; } set { Familienname = (lstb_PersonCTypeFamilienname3) value; } }
        Ilstb_AdresseCType Ilstb_PersonCType.Adresse { get { return Adresse; } set { Adresse = (lstb_AdresseCType3) value; } }
        string Ilstb_PersonCType.geschlecht { get { return geschlecht.ToString(); } set { geschlecht = (lstb_PersonCTypeGeschlecht3) System.Enum.Parse(typeof(lstb_PersonCTypeGeschlecht3), value); } }

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public lstb_PersonCTypeFamilienname3 Familienname {
            get {
                return this.familiennameField;
            }
            set {
                this.familiennameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public lstb_PersonCTypeGeburtsname3 Geburtsname {
            get {
                return this.geburtsnameField;
            }
            set {
                this.geburtsnameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Geburtsdatum {
            get {
                return this.geburtsdatumField;
            }
            set {
                this.geburtsdatumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public lstb_AdresseCType3 Adresse {
            get {
                return this.adresseField;
            }
            set {
                this.adresseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public lstb_PersonCTypeGeschlecht3 geschlecht {
            get {
                return this.geschlechtField;
            }
            set {
                this.geschlechtField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="lstb_PersonCType", Namespace="http://www.elsterlohn.de/2013-01/XMLSchema")]
    public class lstb_PersonCType4 : Ilstb_PersonCType {
        
        private lstb_PersonCTypeFamilienname4 familiennameField;
        
        private lstb_PersonCTypeGeburtsname4 geburtsnameField;
        
        private string geburtsdatumField;
        
        private lstb_AdresseCType4 adresseField;
        
        private lstb_PersonCTypeGeschlecht4 geschlechtField;
        Ilstb_PersonCTypeFamilienname Ilstb_PersonCType.Familienname { get { return Familienname; } set { Familienname = (lstb_PersonCTypeFamilienname4) value; } }
        Ilstb_AdresseCType Ilstb_PersonCType.Adresse { get { return Adresse; } set { Adresse = (lstb_AdresseCType4) value; } }
        string Ilstb_PersonCType.geschlecht { get { return geschlecht.ToString(); } set { geschlecht = (lstb_PersonCTypeGeschlecht4) System.Enum.Parse(typeof(lstb_PersonCTypeGeschlecht4), value); } }

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public lstb_PersonCTypeFamilienname4 Familienname {
            get {
                return this.familiennameField;
            }
            set {
                this.familiennameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public lstb_PersonCTypeGeburtsname4 Geburtsname {
            get {
                return this.geburtsnameField;
            }
            set {
                this.geburtsnameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Geburtsdatum {
            get {
                return this.geburtsdatumField;
            }
            set {
                this.geburtsdatumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public lstb_AdresseCType4 Adresse {
            get {
                return this.adresseField;
            }
            set {
                this.adresseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public lstb_PersonCTypeGeschlecht4 geschlecht {
            get {
                return this.geschlechtField;
            }
            set {
                this.geschlechtField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="lstb_PersonCType", Namespace="http://www.elsterlohn.de/2014-01/XMLSchema")]
    public class lstb_PersonCType5 : Ilstb_PersonCType {
        
        private lstb_PersonCTypeFamilienname5 familiennameField;
        
        private lstb_PersonCTypeGeburtsname5 geburtsnameField;
        
        private string geburtsdatumField;
        
        private lstb_AdresseCType5 adresseField;
        
        private lstb_PersonCTypeGeschlecht5 geschlechtField;
        Ilstb_PersonCTypeFamilienname Ilstb_PersonCType.Familienname { get { return Familienname; } set { Familienname = (lstb_PersonCTypeFamilienname5) value; } }
        Ilstb_AdresseCType Ilstb_PersonCType.Adresse { get { return Adresse; } set { Adresse = (lstb_AdresseCType5) value; } }
        string Ilstb_PersonCType.geschlecht { get { return geschlecht.ToString(); } set { geschlecht = (lstb_PersonCTypeGeschlecht5) System.Enum.Parse(typeof(lstb_PersonCTypeGeschlecht5), value); } }

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public lstb_PersonCTypeFamilienname5 Familienname {
            get {
                return this.familiennameField;
            }
            set {
                this.familiennameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public lstb_PersonCTypeGeburtsname5 Geburtsname {
            get {
                return this.geburtsnameField;
            }
            set {
                this.geburtsnameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Geburtsdatum {
            get {
                return this.geburtsdatumField;
            }
            set {
                this.geburtsdatumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public lstb_AdresseCType5 Adresse {
            get {
                return this.adresseField;
            }
            set {
                this.adresseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public lstb_PersonCTypeGeschlecht5 geschlecht {
            get {
                return this.geschlechtField;
            }
            set {
                this.geschlechtField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="lstb_PersonCType", Namespace="http://www.elsterlohn.de/2015-01/XMLSchema")]
    public class lstb_PersonCType6 : Ilstb_PersonCType {
        
        private lstb_PersonCTypeFamilienname6 familiennameField;
        
        private lstb_PersonCTypeGeburtsname6 geburtsnameField;
        
        private string geburtsdatumField;
        
        private lstb_AdresseCType6 adresseField;
        
        private lstb_PersonCTypeGeschlecht6 geschlechtField;
        Ilstb_PersonCTypeFamilienname Ilstb_PersonCType.Familienname { get { return Familienname; } set { Familienname = (lstb_PersonCTypeFamilienname6) value; } }
        Ilstb_AdresseCType Ilstb_PersonCType.Adresse { get { return Adresse; } set { Adresse = (lstb_AdresseCType6) value; } }
        string Ilstb_PersonCType.geschlecht { get { return geschlecht.ToString(); } set { geschlecht = (lstb_PersonCTypeGeschlecht6) System.Enum.Parse(typeof(lstb_PersonCTypeGeschlecht6), value); } }

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public lstb_PersonCTypeFamilienname6 Familienname {
            get {
                return this.familiennameField;
            }
            set {
                this.familiennameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public lstb_PersonCTypeGeburtsname6 Geburtsname {
            get {
                return this.geburtsnameField;
            }
            set {
                this.geburtsnameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Geburtsdatum {
            get {
                return this.geburtsdatumField;
            }
            set {
                this.geburtsdatumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public lstb_AdresseCType6 Adresse {
            get {
                return this.adresseField;
            }
            set {
                this.adresseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public lstb_PersonCTypeGeschlecht6 geschlecht {
            get {
                return this.geschlechtField;
            }
            set {
                this.geschlechtField = value;
            }
        }
    }
}
