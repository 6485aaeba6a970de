namespace Lannetra.Components.ElsterXmlLibrary.Usta2014
{
    using KompressionSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.KompressionSType;
    using VerschluesselungSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.VerschluesselungSType;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public class DateiCType : Lannetra.Components.ElsterInterfaces.V2.IElsterDatei
    {
        
        #region Fields
        //// ReSharper disable InconsistentNaming
        private VerschluesselungSType verschluesselungField;
        
        private KompressionSType kompressionField;
        
        private string datenGroesseField;
        
        private string transportSchluesselField;
        
        private ErstellungType erstellungField;
        //// ReSharper restore InconsistentNaming
        #endregion

        #region Interface methods
        /// <remarks/>
        Lannetra.Components.ElsterInterfaces.V2.IElsterErstellung Lannetra.Components.ElsterInterfaces.V2.IElsterDatei.Erstellung
        {
            get
            {
                return Erstellung;
            }
        }

        /// <remarks/>
        object Lannetra.Components.ElsterInterfaces.V2.IElsterDatei.Kompression
        {
            get
            {
                return Kompression;
            }
        }

        /// <remarks/>
        object Lannetra.Components.ElsterInterfaces.V2.IElsterDatei.Verschluesselung
        {
            get
            {
                return Verschluesselung;
            }
        }

        #endregion

        #region Properties

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public VerschluesselungSType Verschluesselung
        {
            get
            {
                return this.verschluesselungField;
            }
            set
            {
                this.verschluesselungField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public KompressionSType Kompression
        {
            get
            {
                return this.kompressionField;
            }
            set
            {
                this.kompressionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger", Order=2)]
        public string DatenGroesse
        {
            get
            {
                return this.datenGroesseField;
            }
            set
            {
                this.datenGroesseField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string TransportSchluessel
        {
            get
            {
                return this.transportSchluesselField;
            }
            set
            {
                this.transportSchluesselField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public ErstellungType Erstellung
        {
            get
            {
                return this.erstellungField;
            }
            set
            {
                this.erstellungField = value;
            }
        }

        #endregion
    }
}
