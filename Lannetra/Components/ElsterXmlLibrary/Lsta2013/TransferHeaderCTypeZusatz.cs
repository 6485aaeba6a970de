using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Schema;
using System.Xml;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Lannetra.Components.ElsterXmlLibrary.Lsta2013
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.elster.de/2002/XMLSchema")]
    public class TransferHeaderCTypeZusatz : Lannetra.Components.ElsterInterfaces.V2.IElsterTransferHeaderZusatz
    {
        private string[] infoField;
        private string[] elsterInfoField;

        [System.Xml.Serialization.XmlElementAttribute("Info", Order = 0)]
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

        [System.Xml.Serialization.XmlElementAttribute("ElsterInfo", Order = 1)]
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

        #region IElsterTransferHeaderZusatz Members

        IList<string> Lannetra.Components.ElsterInterfaces.V2.IElsterTransferHeaderZusatz.ElsterInfo
        {
            get { return (this.ElsterInfo ?? new string[0]).ToList(); }
        }

        IList<string> Lannetra.Components.ElsterInterfaces.V2.IElsterTransferHeaderZusatz.Info
        {
            get { return (this.Info ?? new string[0]).ToList(); }
        }

        #endregion
    }
}
