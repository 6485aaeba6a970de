namespace Lannetra.Components.ElsterXmlLibrary.Usta2014
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
    public class TransferHeaderCTypeZusatz : Lannetra.Components.ElsterInterfaces.V2.IElsterTransferHeaderZusatz
    {
        
        #region Fields
        //// ReSharper disable InconsistentNaming
        private string[] infoField;
        
        private string[] elsterInfoField;
        //// ReSharper restore InconsistentNaming
        #endregion

        #region Interface methods

        /// <remarks/>
        System.Collections.Generic.IList<string> Lannetra.Components.ElsterInterfaces.V2.IElsterTransferHeaderZusatz.ElsterInfo
        {
            get
            {
                return System.Linq.Enumerable.ToList<string>(ElsterInfo ?? new string[0]);
            }
        }

        /// <remarks/>
        System.Collections.Generic.IList<string> Lannetra.Components.ElsterInterfaces.V2.IElsterTransferHeaderZusatz.Info
        {
            get
            {
                return System.Linq.Enumerable.ToList<string>(Info ?? new string[0]);
            }
        }

        #endregion

        #region Properties

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Info", Order=0)]
        public string[] Info
        {
            get
            {
                return this.infoField;
            }
            set
            {
                this.infoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ElsterInfo", Order=1)]
        public string[] ElsterInfo
        {
            get
            {
                return this.elsterInfoField;
            }
            set
            {
                this.elsterInfoField = value;
            }
        }

        #endregion
    }
}
