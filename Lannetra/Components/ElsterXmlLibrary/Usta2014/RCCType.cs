namespace Lannetra.Components.ElsterXmlLibrary.Usta2014
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public class RCCType : Lannetra.Components.ElsterInterfaces.V2.IElsterRc
    {
        
        #region Fields
        //// ReSharper disable InconsistentNaming
        private string sigInternField;
        
        private string verarbeitungsVersionField;
        
        private RCCTypeRueckgabe rueckgabeField;
        
        private RCCTypeStack stackField;
        //// ReSharper restore InconsistentNaming
        #endregion

        #region Properties

        //// ReSharper disable InconsistentNaming
        /// <remarks/>
        public string SignatureIntern
        {
            get
            {
                return this.SigIntern;
            }
        }
        //// ReSharper restore InconsistentNaming

        #endregion

        #region Interface methods

        /// <remarks/>
        Lannetra.Components.ElsterInterfaces.V2.IElsterRcRueckgabe Lannetra.Components.ElsterInterfaces.V2.IElsterRc.Rueckgabe
        {
            get
            {
                return Rueckgabe;
            }
        }

        /// <remarks/>
        Lannetra.Components.ElsterInterfaces.V2.IElsterRcStack Lannetra.Components.ElsterInterfaces.V2.IElsterRc.Stack
        {
            get
            {
                return Stack;
            }
        }

        #endregion

        #region Properties

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string SigIntern
        {
            get
            {
                return this.sigInternField;
            }
            set
            {
                this.sigInternField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string VerarbeitungsVersion
        {
            get
            {
                return this.verarbeitungsVersionField;
            }
            set
            {
                this.verarbeitungsVersionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public RCCTypeRueckgabe Rueckgabe
        {
            get
            {
                return this.rueckgabeField;
            }
            set
            {
                this.rueckgabeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public RCCTypeStack Stack
        {
            get
            {
                return this.stackField;
            }
            set
            {
                this.stackField = value;
            }
        }

        #endregion
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
    public class RCCTypeStack : Lannetra.Components.ElsterInterfaces.V2.IElsterRcStack
    {
        
        #region Fields
        //// ReSharper disable InconsistentNaming
        private string codeField;
        
        private string textField;
        //// ReSharper restore InconsistentNaming
        #endregion

        #region Properties

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Text
        {
            get
            {
                return this.textField;
            }
            set
            {
                this.textField = value;
            }
        }

        #endregion
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
    public class RCCTypeRueckgabe : Lannetra.Components.ElsterInterfaces.V2.IElsterRcRueckgabe
    {
        
        #region Fields
        //// ReSharper disable InconsistentNaming
        private string codeField;
        
        private string textField;
        //// ReSharper restore InconsistentNaming
        #endregion

        #region Properties

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Text
        {
            get
            {
                return this.textField;
            }
            set
            {
                this.textField = value;
            }
        }

        #endregion
    }
}
