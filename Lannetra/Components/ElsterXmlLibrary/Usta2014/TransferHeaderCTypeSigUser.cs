namespace Lannetra.Components.ElsterXmlLibrary.Usta2014
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
    public class TransferHeaderCTypeSigUser : Lannetra.Components.ElsterInterfaces.V2.IElsterSigUser
    {
        
        #region Fields
        //// ReSharper disable InconsistentNaming
        private string[] textField;
        //// ReSharper restore InconsistentNaming
        #endregion

        #region Interface methods

        /// <remarks/>
        System.Collections.Generic.IList<string> Lannetra.Components.ElsterInterfaces.V2.IElsterSigUser.Text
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
