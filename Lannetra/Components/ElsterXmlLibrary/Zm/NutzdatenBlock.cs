using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using Lannetra.Components.ElsterInterfaces.V2;

namespace Lannetra.Components.ElsterXmlLibrary.Zm
{
    using NutzdatenHeaderCType = global::Lannetra.Components.ElsterXmlLibrary.Lsta2004.NutzdatenHeaderCType;
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public class NutzdatenCType
    {
        private zmType zmField;

        /// <remarks/>
        [XmlElementAttribute(Order=0)]
        public zmType zm
        {
            get { return zmField; }
            set { zmField = value; }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public class NutzdatenblockCType : INutzdatenBlock, IElsterNutzdatenBlock
    {
        private NutzdatenHeaderCType nutzdatenHeaderField;

        private NutzdatenCType nutzdatenField;

        /// <remarks/>
        [XmlElementAttribute(Order = 0)]
        public NutzdatenHeaderCType NutzdatenHeader
        {
            get
            {
                return nutzdatenHeaderField;
            }
            set
            {
                nutzdatenHeaderField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Order = 1)]
        public NutzdatenCType Nutzdaten
        {
            get
            {
                return nutzdatenField;
            }
            set
            {
                nutzdatenField = value;
            }
        }

        private int _nutzdatenItemIndex = -1;

        public void AddNutzdatenItem(INutzdatenItem nutzdatenItem)
        {
            _nutzdatenItemIndex++;
            if (_nutzdatenItemIndex >= 1)
            {
                throw new ArgumentOutOfRangeException(string.Format("AddNutzdatenItem ={0}", _nutzdatenItemIndex));
            }

            if (Nutzdaten == null)
            {
                Nutzdaten = new NutzdatenCType();
            }

            Nutzdaten.zm = nutzdatenItem as zmType;
        }

        public IList<INutzdatenItem> NutzdatenItemList
        {
            get
            {
                if (Nutzdaten != null && Nutzdaten.zm != null)
                {
                    return new List<INutzdatenItem> { Nutzdaten.zm };
                }

                return null;
            }
        }

        IElsterNutzdatenHeader IElsterNutzdatenBlock.NutzdatenHeader => NutzdatenHeader;
    }
}
