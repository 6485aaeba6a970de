namespace Lannetra.Components.ElsterXmlLibrary.Datenabholung
{
    using BundeslandSType = global::Lannetra.Loge.Elstam.Simulator.Datenabholung.BundeslandSType;
    using EmpfaengerCTypeID = global::Lannetra.Components.Elster.Schema.V01.Usta2010.EmpfaengerCTypeID;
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
    public class EmpfaengerCType : IElsterEmpfaenger
    {
        private BundeslandSType zielField;

        private EmpfaengerCTypeID idField;

        public EmpfaengerCType()
        {
            this.idField = EmpfaengerCTypeID.L;
        }

        /// <remarks/>
        [XmlElement(Order = 0)]
        public BundeslandSType Ziel
        {
            get { return this.zielField; }
            set { this.zielField = value; }
        }

        /// <remarks/>
        [XmlAttribute]
        public EmpfaengerCTypeID id
        {
            get { return this.idField; }
            set { this.idField = value; }
        }

        object IElsterEmpfaenger.Ziel
        {
            get { return this.Ziel; }
        }

        object IElsterEmpfaenger.Id
        {
            get { return this.id; }
        }
    }
}
