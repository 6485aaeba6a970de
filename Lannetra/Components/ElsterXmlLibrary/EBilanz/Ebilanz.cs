namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
    using Lannetra.Components.ElsterInterfaces.V2;
    using System.Xml.Serialization;
    using Lannetra.Components.ElsterObjects;
    using System;
    using System.Collections.Generic;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
    public class NutzdatenHeaderCTypeSigUser : IElsterSigUser {
        
        private string[] textField;
        
        /// <summary>
        /// Name, Funktion, eMail-Adresse (optional)
        /// </summary>
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
        System.Collections.Generic.IList<string> IElsterSigUser.Text{
            get{
                return this.Text;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public class NDH_HerstellerCType : IElsterHersteller {
        
        private string produktNameField;
        
        private string produktVersionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ProduktName {
            get {
                return this.produktNameField;
            }
            set {
                this.produktNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ProduktVersion {
            get {
                return this.produktVersionField;
            }
            set {
                this.produktVersionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public class NDH_EmpfaengerCType : IElsterNutzdatenEmpfaenger {
        
        private EmpfaengerIDSType idField;
        
        private string valueField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Id
        {
            get
            {
                return Helper.ToString2(this.id);
            }
            set
            {
                this.id = (EmpfaengerIDSType)Helper.FromString(typeof(EmpfaengerIDSType), value);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public EmpfaengerIDSType id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
