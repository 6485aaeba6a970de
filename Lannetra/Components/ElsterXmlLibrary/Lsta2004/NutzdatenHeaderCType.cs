namespace Lannetra.Components.ElsterXmlLibrary.Lsta2004
{
    using NDH_HerstellerCType = global::Lannetra.Components.ElsterXmlLibrary.Lstb.NDH_HerstellerCType;
    using NDH_RCCType = global::Lannetra.Components.ElsterXmlLibrary.Lstb.NDH_RCCType;
    using NDH_RCCTypeRueckgabe = global::Lannetra.Components.ElsterXmlLibrary.Lstb.NDH_RCCTypeRueckgabe;
    using NDH_RCCTypeStack = global::Lannetra.Components.ElsterXmlLibrary.Lstb.NDH_RCCTypeStack;
    using NDH_ZusatzCType = global::Lannetra.Components.ElsterXmlLibrary.Lstb.NDH_ZusatzCType;
    using NutzdatenHeaderCTypeSigUser = global::Lannetra.Components.ElsterXmlLibrary.Lstb.NutzdatenHeaderCTypeSigUser;
    using NutzdatenHeaderCTypeVersion = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.NutzdatenHeaderCTypeVersion;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Linq;
    using System.Xml.Serialization;

    using Lannetra.Components.ElsterInterfaces.V2;
    using Lannetra.Components.ElsterObjects;

    /// <remarks/>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    [System.Xml.Serialization.XmlRootAttribute("NutzdatenHeader", Namespace="http://www.elster.de/2002/XMLSchema", IsNullable=false)]
    public class NutzdatenHeaderCType : Lannetra.Components.ElsterInterfaces.V2.IElsterNutzdatenHeader
    {
        
        private string nutzdatenTicketField;
    
        private NDH_EmpfaengerCType empfaengerField;
    
        private NutzdatenHeaderCTypeSigUser sigUserField;
    
        private NDH_HerstellerCType herstellerField;
    
        private string datenLieferantField;
    
        private NDH_RCCType rcField;
    
        private NDH_ZusatzCType zusatzField;
    
        private NutzdatenHeaderCTypeVersion versionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string NutzdatenTicket
        {
            get
            {
                return this.nutzdatenTicketField;
            }
            set
            {
                this.nutzdatenTicketField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public NDH_EmpfaengerCType Empfaenger
        {
            get
            {
                return this.empfaengerField;
            }
            set
            {
                this.empfaengerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public NutzdatenHeaderCTypeSigUser SigUser
        {
            get
            {
                return this.sigUserField;
            }
            set
            {
                this.sigUserField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public NDH_HerstellerCType Hersteller
        {
            get
            {
                return this.herstellerField;
            }
            set
            {
                this.herstellerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string DatenLieferant
        {
            get
            {
                return this.datenLieferantField;
            }
            set
            {
                this.datenLieferantField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public NDH_RCCType RC
        {
            get
            {
                return this.rcField;
            }
            set
            {
                this.rcField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public NDH_ZusatzCType Zusatz
        {
            get
            {
                return this.zusatzField;
            }
            set
            {
                this.zusatzField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public NutzdatenHeaderCTypeVersion version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }

        public object Version 
        { 
            get
            {
                return this.version;
            }
        }

        Lannetra.Components.ElsterInterfaces.V2.IElsterNutzdatenEmpfaenger Lannetra.Components.ElsterInterfaces.V2.IElsterNutzdatenHeader.Empfaenger
        {
            get
            {
                return this.Empfaenger;
            }
            set
            {
                this.Empfaenger = value != null ? new NDH_EmpfaengerCType
                                                     {
                                                         Id = value.Id,
                                                         Value = value.Value
                                                     } 
                                                : null;
            }
        }

        Lannetra.Components.ElsterInterfaces.V2.IElsterHersteller Lannetra.Components.ElsterInterfaces.V2.IElsterNutzdatenHeader.Hersteller
        {
            get
            {
                return this.Hersteller;
            }
            set
            {
                this.Hersteller = value != null ? new NDH_HerstellerCType
                                                      {
                                                          ProduktName = value.ProduktName,
                                                          ProduktVersion = value.ProduktVersion
                                                      } 
                                                : null;
            }
        }

        Lannetra.Components.ElsterInterfaces.V2.IElsterRc Lannetra.Components.ElsterInterfaces.V2.IElsterNutzdatenHeader.Rc
        {
            get
            {
                return this.RC;
            }
            set
            {
                this.RC = value != null ? new NDH_RCCType
                                              {
                                                  Rueckgabe = new NDH_RCCTypeRueckgabe
                                                                  {
                                                                      Code = value.Rueckgabe.Code, 
                                                                      Text = value.Rueckgabe.Text
                                                                  }, 
                                                  SigIntern = value.SignatureIntern,
                                                  Stack = new NDH_RCCTypeStack { Code = value.Stack.Code, Text = value.Stack.Text }
                                              }
                                        : null;
            }
        }

        Lannetra.Components.ElsterInterfaces.V2.IElsterSigUser Lannetra.Components.ElsterInterfaces.V2.IElsterNutzdatenHeader.SigUser
        {
            get
            {
                return this.SigUser;
            }
            set
            {
                this.SigUser = value != null ? new NutzdatenHeaderCTypeSigUser { Text = value.Text.ToArray() } : null;
            }
        }

        Lannetra.Components.ElsterInterfaces.V2.IElsterZusatz Lannetra.Components.ElsterInterfaces.V2.IElsterNutzdatenHeader.Zusatz
        {
            get
            {
                return this.Zusatz;
            }
            set
            {
                this.Zusatz = value != null ? new NDH_ZusatzCType
                                                  {
                                                      ElsterInfo = value.ElsterInfo.ToArray(), 
                                                      Info =
                                                          value.Info.ToArray()
                                                  }
                                            : null;
            }
        }
    }
}
