namespace Lannetra.Components.Elster.Schema.V01.Usta2010 {
    using CodeDom = System.CodeDom;
    using Diag = System.Diagnostics;
    using Ser = System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [Diag.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [Ser.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
    public class usta_DauerfristverlaengerungCType {
        
        private usta_JahrSType jahrField;
        
        private string steuernummerField;
        
        private string kz09Field;
        
		public usta_JahrSType Jahr
        {
			get
			{
				return this.jahrField;
			}
			set
			{
				this.jahrField = value;
			}
		}

		public string Steuernummer
		{
			get
			{
				return this.steuernummerField;
			}
			set
			{
				this.steuernummerField = value;
			}
		}

		public string Kz09
		{
			get
			{
				return this.kz09Field;
			}
			set
			{
				this.kz09Field = value;
			}
		}
    }
}
