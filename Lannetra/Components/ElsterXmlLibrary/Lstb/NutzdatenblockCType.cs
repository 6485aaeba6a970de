namespace Lannetra.Components.ElsterXmlLibrary.Lstb
{
    using NutzdatenHeaderCType = global::Lannetra.Components.ElsterXmlLibrary.Lsta2004.NutzdatenHeaderCType;
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;
    using System.Xml.Serialization;
    using Lannetra.Components.ElsterInterfaces.V2;

    /// <remarks/>
    [Serializable]
    [GeneratedCode("xsd", "4.0.30319.1")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.elster.de/2002/XMLSchema")]
    public class NutzdatenblockCType : INutzdatenBlock, IElsterNutzdatenBlock
    {
        private NutzdatenHeaderCType nutzdatenHeaderField;

        private NutzdatenCType nutzdatenField;

        /// <remarks/>
        [XmlElement(Order = 0)]
        public NutzdatenHeaderCType NutzdatenHeader
        {
            get { return this.nutzdatenHeaderField; }
            set { this.nutzdatenHeaderField = value; }
        }

        /// <remarks/>
        [XmlElement(Order = 1)]
        public NutzdatenCType Nutzdaten
        {
            get { return this.nutzdatenField; }
            set { this.nutzdatenField = value; }
        }

        public void AddNutzdatenItem(INutzdatenItem nutzdatenItem)
        {
            _nutzdatenItemIndex++;
            if (_nutzdatenItemIndex >= Nutzdaten.Items.Length)
            {
                throw new System.ArgumentOutOfRangeException(string.Format("AddNutzdatenItem ={0}", _nutzdatenItemIndex));
            }
            Nutzdaten.Items[_nutzdatenItemIndex] = nutzdatenItem;
        }

        public IList<INutzdatenItem> NutzdatenItemList
        {
            get
            {
                if (Nutzdaten != null && Nutzdaten.Items != null)
                {
                    return Nutzdaten.Items.ToList() as IList<INutzdatenItem>;
                }
                return null;
            }
        }

        private int _nutzdatenItemIndex = -1;

        IElsterNutzdatenHeader IElsterNutzdatenBlock.NutzdatenHeader
        {
            get { return NutzdatenHeader; }
        }
    }
}
