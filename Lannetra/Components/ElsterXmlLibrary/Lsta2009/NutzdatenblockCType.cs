namespace Lannetra.Components.ElsterXmlLibrary.Lsta2009
{
    using NutzdatenHeaderCType = global::Lannetra.Components.ElsterXmlLibrary.Lsta2004.NutzdatenHeaderCType;
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using Lannetra.Components.ElsterInterfaces.V2;

    /// <summary>
    /// Data block pairing a header with the filing data. It holds at most one filing item.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class NutzdatenblockCType : INutzdatenBlock, IElsterNutzdatenBlock
    {
        private NutzdatenHeaderCType nutzdatenHeaderField;

        private NutzdatenCType nutzdatenField;

        [XmlElement(Order = 0)]
        public NutzdatenHeaderCType NutzdatenHeader
        {
            get
            {
                return this.nutzdatenHeaderField;
            }
            set
            {
                this.nutzdatenHeaderField = value;
            }
        }

        [XmlElement(Order = 1)]
        public NutzdatenCType Nutzdaten
        {
            get
            {
                return this.nutzdatenField;
            }
            set
            {
                this.nutzdatenField = value;
            }
        }

        /// <summary>
        /// Starts at -1, so the first add brings it to 0 and is accepted.
        /// </summary>
        private int _nutzdatenItemIndex = -1;

        /// <summary>
        /// Only one item may be added per block instance. The second call raises the index to 1 and
        /// throws. Nutzdaten must be assigned before the first call.
        /// </summary>
        public void AddNutzdatenItem(INutzdatenItem nutzdatenItem)
        {
            _nutzdatenItemIndex++;
            if (_nutzdatenItemIndex >= 1) throw new ArgumentOutOfRangeException(string.Format("AddNutzdatenItem ={0}", _nutzdatenItemIndex));
            // An item that is not an AnmeldungssteuernCType ends up as null through the "as" cast,
            // and still uses up the single slot.
            Nutzdaten.Anmeldungssteuern = nutzdatenItem as AnmeldungssteuernCType;
        }

        /// <summary>
        /// Returns a new one-element list, or null (not an empty list) when there is no filing.
        /// </summary>
        public IList<INutzdatenItem> NutzdatenItemList
        {
            get
            {
                if (Nutzdaten != null && Nutzdaten.Anmeldungssteuern != null)
                {
                    return new List<INutzdatenItem>() { Nutzdaten.Anmeldungssteuern };
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Exposes the header through the version-neutral interface. The header type is assumed to
        /// implement IElsterNutzdatenHeader.
        /// </summary>
        IElsterNutzdatenHeader IElsterNutzdatenBlock.NutzdatenHeader { get { return NutzdatenHeader; } }
    }
}
