#pragma warning disable 1591

namespace Lannetra.Components.ElsterXmlLibrary.Datenabholung {
    using NutzdatenHeaderCType = global::Lannetra.Components.ElsterXmlLibrary.Lsta2004.NutzdatenHeaderCType;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public class NutzdatenblockCType : global::Lannetra.Components.ElsterInterfaces.V2.INutzdatenBlock, global::Lannetra.Components.ElsterInterfaces.V2.IElsterNutzdatenBlock {
        
        private NutzdatenHeaderCType nutzdatenHeaderField;
        
        private NutzdatenCType nutzdatenField;

        private int _nutzdatenItemIndex = -1;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public NutzdatenHeaderCType NutzdatenHeader {
            get {
                return this.nutzdatenHeaderField;
            }
            set {
                this.nutzdatenHeaderField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public NutzdatenCType Nutzdaten {
            get {
                return this.nutzdatenField;
            }
            set {
                this.nutzdatenField = value;
            }
        }

        public void AddNutzdatenItem(global::Lannetra.Components.ElsterInterfaces.V2.INutzdatenItem nutzdatenItem) {
            _nutzdatenItemIndex++;
            if (_nutzdatenItemIndex >= 1) {
                throw new System.ArgumentOutOfRangeException(string.Format("AddNutzdatenItem ={0}", _nutzdatenItemIndex));
            }
            if (this.Nutzdaten == null) {
                this.Nutzdaten = new NutzdatenCType();
            }
            this.Nutzdaten.Datenabholung = nutzdatenItem as DatenabholungCType;
        }

        public System.Collections.Generic.IList<global::Lannetra.Components.ElsterInterfaces.V2.INutzdatenItem> NutzdatenItemList {
            get {
                if (this.Nutzdaten is NutzdatenCType && this.Nutzdaten.Datenabholung != null) {
                    return new System.Collections.Generic.List<global::Lannetra.Components.ElsterInterfaces.V2.INutzdatenItem>() { this.Nutzdaten.Datenabholung };
                }
                return null;
            }
        }

        global::Lannetra.Components.ElsterInterfaces.V2.IElsterNutzdatenHeader global::Lannetra.Components.ElsterInterfaces.V2.IElsterNutzdatenBlock.NutzdatenHeader {
            get {
                return this.NutzdatenHeader;
            }
        }
    }
}

#pragma warning restore 1591
