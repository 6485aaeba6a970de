namespace Lannetra.Components.ElsterXmlLibrary.Usta2014
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public class NDH_HerstellerCType : Lannetra.Components.ElsterInterfaces.V2.IElsterHersteller
    {
        
        #region Fields
        //// ReSharper disable InconsistentNaming
        private string produktNameField;
        
        private string produktVersionField;
        
        //// ReSharper restore InconsistentNaming
        #endregion

        #region Properties
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ProduktName
        {
            get
            {
                return this.produktNameField;
            }
            set
            {
                this.produktNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ProduktVersion
        {
            get
            {
                return this.produktVersionField;
            }
            set
            {
                this.produktVersionField = value;
            }
        }
        #endregion
    }
}
