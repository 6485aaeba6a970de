namespace Lannetra.Components.ElsterXmlLibrary.Lstb
{
    using KompressionSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.KompressionSType;
    using VerschluesselungSType = global::Lannetra.Loge.Elstam.Dtm.Elo2.v2015.VerschluesselungSType;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using Lannetra.Components.ElsterInterfaces.V2;

    /// <remarks/>
    [Serializable]
    [GeneratedCode("xsd", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class DateiCType : IElsterDatei
    {
        private VerschluesselungSType verschluesselungField;

        private KompressionSType kompressionField;

        private string datenGroesseField;

        private string transportSchluesselField;

        private ErstellungType erstellungField;

        /// <remarks/>
        [XmlElement(Order = 0)]
        public VerschluesselungSType Verschluesselung
        {
            get { return this.verschluesselungField; }
            set { this.verschluesselungField = value; }
        }

        /// <remarks/>
        [XmlElement(Order = 1)]
        public KompressionSType Kompression
        {
            get { return this.kompressionField; }
            set { this.kompressionField = value; }
        }

        /// <remarks/>
        [XmlElement(DataType = "positiveInteger", Order = 2)]
        public string DatenGroesse
        {
            get { return this.datenGroesseField; }
            set { this.datenGroesseField = value; }
        }

        /// <remarks/>
        [XmlElement(Order = 3)]
        public string TransportSchluessel
        {
            get { return this.transportSchluesselField; }
            set { this.transportSchluesselField = value; }
        }

        /// <remarks/>
        [XmlElement(Order = 4)]
        public ErstellungType Erstellung
        {
            get { return this.erstellungField; }
            set { this.erstellungField = value; }
        }

        IElsterErstellung IElsterDatei.Erstellung => Erstellung;

        object IElsterDatei.Kompression => Kompression;

        object IElsterDatei.Verschluesselung => Verschluesselung;
    }
}
