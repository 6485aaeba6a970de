namespace Lannetra.Components.ElsterXmlLibrary.Usta2014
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
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [Serializable]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class EmpfaengerCType : IElsterEmpfaenger
    {
        
        #region Fields
        //// ReSharper disable InconsistentNaming
        private BundeslandSType zielField;
        
        private EmpfaengerCTypeID idField;
        
        //// ReSharper restore InconsistentNaming
        #endregion

        #region Constructors and Destructors
        /// <remarks/>
        public EmpfaengerCType()
        {
            this.idField = EmpfaengerCTypeID.L;
        }

        #endregion

        #region Interface methods
        /// <remarks/>
        object IElsterEmpfaenger.Ziel
        {
            get
            {
                return Ziel;
            }
        }
        
        /// <remarks/>
        object IElsterEmpfaenger.Id
        {
            get
            {
                return this.id;
            }
        }
        #endregion

        #region Properties

        /// <remarks/>
        [XmlElementAttribute(Order = 0)]
        public BundeslandSType Ziel
        {
            get
            {
                return this.zielField;
            }
            set
            {
                this.zielField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public EmpfaengerCTypeID id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        #endregion
    }
}
