namespace Lannetra.Components.ElsterXmlLibrary.Usta2014
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public class EricType : Lannetra.Components.ElsterInterfaces.V2.IElsterEric
    {
        
        #region Fields
        //// ReSharper disable InconsistentNaming
        private string[] textField;
        //// ReSharper restore InconsistentNaming
        #endregion

        #region Interface methods

        /// <remarks/>
        System.Collections.Generic.IList<string> Lannetra.Components.ElsterInterfaces.V2.IElsterEric.Text
        {
            get
            {
                return System.Linq.Enumerable.ToList<string>(Text);
            }
        }

        #endregion

        #region Properties

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text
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
