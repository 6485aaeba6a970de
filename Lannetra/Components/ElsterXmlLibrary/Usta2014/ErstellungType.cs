namespace Lannetra.Components.ElsterXmlLibrary.Usta2014
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public class ErstellungType : Lannetra.Components.ElsterInterfaces.V2.IElsterErstellung
    {
        
        #region Fields
        //// ReSharper disable InconsistentNaming
        private EricType ericField;
        //// ReSharper restore InconsistentNaming
        #endregion

        #region Interface methods

        /// <remarks/>
        Lannetra.Components.ElsterInterfaces.V2.IElsterEric Lannetra.Components.ElsterInterfaces.V2.IElsterErstellung.Eric
        {
            get
            {
                return Eric;
            }
        }

        #endregion

        #region Properties

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public EricType Eric
        {
            get
            {
                return this.ericField;
            }
            set
            {
                this.ericField = value;
            }
        }

        #endregion
    }
}
