using System;
using System.Diagnostics;
using System.Xml.Serialization;
using Lannetra.Components.ElsterInterfaces.V2;
using Lannetra.Components.ElsterObjects;



namespace Lannetra.Components.ElsterXmlLibrary.Lsta2012 {

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.elster.de/2002/XMLSchema")]
	public class NutzdatenCType {

		private AnmeldungssteuernCType anmeldungssteuernField;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order = 0)]
		public AnmeldungssteuernCType Anmeldungssteuern {
			get {
				return this.anmeldungssteuernField;
			}
			set {
				this.anmeldungssteuernField = value;
			}
		}
	}
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.elster.de/2002/XMLSchema")]
	public class AnmeldungssteuernCType : INutzdatenItem, IElsterTaxCaseBase {

		private lstaDatenlieferantType datenLieferantField;

		private string erstellungsdatumField;

		private lstaSteuerfallType steuerfallField;

		private string artField;

		private AnmeldungssteuernCTypeVersion versionField;

		public AnmeldungssteuernCType() {
			this.artField = "LStA";
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order = 0)]
		public lstaDatenlieferantType DatenLieferant {
			get {
				return this.datenLieferantField;
			}
			set {
				this.datenLieferantField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order = 1)]
		public string Erstellungsdatum {
			get {
				return this.erstellungsdatumField;
			}
			set {
				this.erstellungsdatumField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order = 2)]
		public lstaSteuerfallType Steuerfall {
			get {
				return this.steuerfallField;
			}
			set {
				this.steuerfallField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string art {
			get {
				return this.artField;
			}
			set {
				this.artField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public AnmeldungssteuernCTypeVersion version {
			get {
				return this.versionField;
			}
			set {
				this.versionField = value;
			}
		}

		public string TaxNr {
			get { return this.Steuerfall.Lohnsteueranmeldung.Steuernummer; }
		}
		public int Year {
			get {
				int year;
				try {
					if (this.Steuerfall!=null && this.Steuerfall.Lohnsteueranmeldung!=null) 
					  year = int.Parse(Helper.ToString2(this.Steuerfall.Lohnsteueranmeldung.Jahr));
					else 
						year = 0;
				} catch {
					year = 0;
				}
				return year;
			}
		}

	}
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
	public class lstaDatenlieferantType {
		
		private string nameField;
		
		private string strasseField;
		
		private string pLZField;
		
		private string ortField;
		
		private string telefonField;
		
		private string emailField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public string Name {
			get {
				return this.nameField;
			}
			set {
				this.nameField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public string Strasse {
			get {
				return this.strasseField;
			}
			set {
				this.strasseField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=2)]
		public string PLZ {
			get {
				return this.pLZField;
			}
			set {
				this.pLZField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=3)]
		public string Ort {
			get {
				return this.ortField;
			}
			set {
				this.ortField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=4)]
		public string Telefon {
			get {
				return this.telefonField;
			}
			set {
				this.telefonField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=5)]
		public string Email {
			get {
				return this.emailField;
			}
			set {
				this.emailField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
	public class lstaSteuerfallType {
		
		private AdresseCType beraterField;
		
		private MandantCType mandantField;
		
		private AdresseCType unternehmerField;
		
		private lstaSteuerfallTypeLohnsteueranmeldung lohnsteueranmeldungField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public AdresseCType Berater {
			get {
				return this.beraterField;
			}
			set {
				this.beraterField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public MandantCType Mandant {
			get {
				return this.mandantField;
			}
			set {
				this.mandantField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=2)]
		public AdresseCType Unternehmer {
			get {
				return this.unternehmerField;
			}
			set {
				this.unternehmerField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=3)]
		public lstaSteuerfallTypeLohnsteueranmeldung Lohnsteueranmeldung {
			get {
				return this.lohnsteueranmeldungField;
			}
			set {
				this.lohnsteueranmeldungField = value;
			}
		}
	}
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
	public class AdresseCType {
		
		private string bezeichnungField;
		
		private string nameField;
		
		private string vornameField;
		
		private string namensvorsatzField;
		
		private string namenszusatzField;
		
		private string strField;
		
		private string hausnummerField;
		
		private string hNrZusatzField;
		
		private string anschriftenZusatzField;
		
		private string ortField;
		
		private string pLZField;
		
		private string auslandsPLZField;
		
		private string landField;
		
		private string postfachOrtField;
		
		private string postfachField;
		
		private string postfachPLZField;
		
		private string gKPLZField;
		
		private string telefonField;
		
		private string emailField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public string Bezeichnung {
			get {
				return this.bezeichnungField;
			}
			set {
				this.bezeichnungField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public string Name {
			get {
				return this.nameField;
			}
			set {
				this.nameField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=2)]
		public string Vorname {
			get {
				return this.vornameField;
			}
			set {
				this.vornameField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=3)]
		public string Namensvorsatz {
			get {
				return this.namensvorsatzField;
			}
			set {
				this.namensvorsatzField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=4)]
		public string Namenszusatz {
			get {
				return this.namenszusatzField;
			}
			set {
				this.namenszusatzField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=5)]
		public string Str {
			get {
				return this.strField;
			}
			set {
				this.strField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=6)]
		public string Hausnummer {
			get {
				return this.hausnummerField;
			}
			set {
				this.hausnummerField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=7)]
		public string HNrZusatz {
			get {
				return this.hNrZusatzField;
			}
			set {
				this.hNrZusatzField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=8)]
		public string AnschriftenZusatz {
			get {
				return this.anschriftenZusatzField;
			}
			set {
				this.anschriftenZusatzField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=9)]
		public string Ort {
			get {
				return this.ortField;
			}
			set {
				this.ortField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=10)]
		public string PLZ {
			get {
				return this.pLZField;
			}
			set {
				this.pLZField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=11)]
		public string AuslandsPLZ {
			get {
				return this.auslandsPLZField;
			}
			set {
				this.auslandsPLZField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=12)]
		public string Land {
			get {
				return this.landField;
			}
			set {
				this.landField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=13)]
		public string PostfachOrt {
			get {
				return this.postfachOrtField;
			}
			set {
				this.postfachOrtField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=14)]
		public string Postfach {
			get {
				return this.postfachField;
			}
			set {
				this.postfachField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=15)]
		public string PostfachPLZ {
			get {
				return this.postfachPLZField;
			}
			set {
				this.postfachPLZField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=16)]
		public string GKPLZ {
			get {
				return this.gKPLZField;
			}
			set {
				this.gKPLZField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=17)]
		public string Telefon {
			get {
				return this.telefonField;
			}
			set {
				this.telefonField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=18)]
		public string Email {
			get {
				return this.emailField;
			}
			set {
				this.emailField = value;
			}
		}
	}
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.elster.de/2002/XMLSchema")]
	public class MandantCType {
		
		private string nameField;
		
		private string vornameField;
		
		private string mandantenNrField;
		
		private string bearbeiterkennzeichenField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public string Name {
			get {
				return this.nameField;
			}
			set {
				this.nameField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public string Vorname {
			get {
				return this.vornameField;
			}
			set {
				this.vornameField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=2)]
		public string MandantenNr {
			get {
				return this.mandantenNrField;
			}
			set {
				this.mandantenNrField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=3)]
		public string Bearbeiterkennzeichen {
			get {
				return this.bearbeiterkennzeichenField;
			}
			set {
				this.bearbeiterkennzeichenField = value;
			}
		}
	}
}
