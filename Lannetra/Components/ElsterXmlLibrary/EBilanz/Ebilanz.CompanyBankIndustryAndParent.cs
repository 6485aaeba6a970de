namespace Lannetra.Components.ElsterXmlLibrary.EBilanz {
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
	[System.Xml.Serialization.XmlRootAttribute("genInfo.company.id.bankAcct", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
	public class genInfocompanyidbankAcct1 {
		
		private stringItemType genInfocompanyidbankAcctacctHolderNameField;
		
		private stringItemType genInfocompanyidbankAcctbankNameField;
		
		private stringItemType genInfocompanyidbankAcctbankCodeField;
		
		private stringItemType genInfocompanyidbankAcctacctNoField;
		
		private stringItemType genInfocompanyidbankAcctIBANField;
		
		private stringItemType genInfocompanyidbankAcctBICField;
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.bankAcct.acctHolderName", IsNullable=true, Order=0)]
		public stringItemType genInfocompanyidbankAcctacctHolderName {
			get {
				return this.genInfocompanyidbankAcctacctHolderNameField;
			}
			set {
				this.genInfocompanyidbankAcctacctHolderNameField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.bankAcct.bankName", IsNullable=true, Order=1)]
		public stringItemType genInfocompanyidbankAcctbankName {
			get {
				return this.genInfocompanyidbankAcctbankNameField;
			}
			set {
				this.genInfocompanyidbankAcctbankNameField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.bankAcct.bankCode", IsNullable=true, Order=2)]
		public stringItemType genInfocompanyidbankAcctbankCode {
			get {
				return this.genInfocompanyidbankAcctbankCodeField;
			}
			set {
				this.genInfocompanyidbankAcctbankCodeField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.bankAcct.acctNo", IsNullable=true, Order=3)]
		public stringItemType genInfocompanyidbankAcctacctNo {
			get {
				return this.genInfocompanyidbankAcctacctNoField;
			}
			set {
				this.genInfocompanyidbankAcctacctNoField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.bankAcct.IBAN", IsNullable=true, Order=4)]
		public stringItemType genInfocompanyidbankAcctIBAN {
			get {
				return this.genInfocompanyidbankAcctIBANField;
			}
			set {
				this.genInfocompanyidbankAcctIBANField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.bankAcct.BIC", IsNullable=true, Order=5)]
		public stringItemType genInfocompanyidbankAcctBIC {
			get {
				return this.genInfocompanyidbankAcctBICField;
			}
			set {
				this.genInfocompanyidbankAcctBICField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
	[System.Xml.Serialization.XmlRootAttribute("genInfo.company.id.industry", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
	public class genInfocompanyidindustry1 {
		
		private genInfocompanyidindustrykeyType1 genInfocompanyidindustrykeyTypeField;
		
		private stringItemType genInfocompanyidindustrykeyEntryField;
		
		private stringItemType genInfocompanyidindustrynameField;
		
		private string idField;
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.industry.keyType", IsNullable=true, Order=0)]
		public genInfocompanyidindustrykeyType1 genInfocompanyidindustrykeyType {
			get {
				return this.genInfocompanyidindustrykeyTypeField;
			}
			set {
				this.genInfocompanyidindustrykeyTypeField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.industry.keyEntry", IsNullable=true, Order=1)]
		public stringItemType genInfocompanyidindustrykeyEntry {
			get {
				return this.genInfocompanyidindustrykeyEntryField;
			}
			set {
				this.genInfocompanyidindustrykeyEntryField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.industry.name", IsNullable=true, Order=2)]
		public stringItemType genInfocompanyidindustryname {
			get {
				return this.genInfocompanyidindustrynameField;
			}
			set {
				this.genInfocompanyidindustrynameField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
		public string id {
			get {
				return this.idField;
			}
			set {
				this.idField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
	[System.Xml.Serialization.XmlRootAttribute("genInfo.company.id.industry.keyType", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
	public class genInfocompanyidindustrykeyType1 {
		
		private stringItemType itemField;
		
		private ItemChoiceType53 itemElementNameField;
		
		private string idField;
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.industry.keyType.industryKey.head", typeof(stringItemType), IsNullable=true, Order=0)]
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.industry.keyType.industryKey.NACE", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.industry.keyType.industryKey.NACE1.1", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.industry.keyType.industryKey.NACE2.0", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.industry.keyType.industryKey.S", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.industry.keyType.industryKey.SIC", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.industry.keyType.industryKey.WZ2003", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.industry.keyType.industryKey.WZ2007", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.industry.keyType.industryKey.WZ2008", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.industry.keyType.industryKey.WZ2012", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.industry.keyType.industryKey.WZ93", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
		[System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
		public stringItemType Item {
			get {
				return this.itemField;
			}
			set {
				this.itemField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public ItemChoiceType53 ItemElementName {
			get {
				return this.itemElementNameField;
			}
			set {
				this.itemElementNameField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
		public string id {
			get {
				return this.idField;
			}
			set {
				this.idField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
	[System.Xml.Serialization.XmlRootAttribute("genInfo.company.id.CompanyStatus", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
	public class genInfocompanyidCompanyStatus1 {
		
		private stringItemType itemField;
		
		private ItemChoiceType54 itemElementNameField;
		
		private string idField;
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.CompanyStatus.companyStatus.head", typeof(stringItemType), IsNullable=true, Order=0)]
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.CompanyStatus.companyStatus.F", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.CompanyStatus.companyStatus.I", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.CompanyStatus.companyStatus.L", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.CompanyStatus.companyStatus.R", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.CompanyStatus.companyStatus.S", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
		[System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
		public stringItemType Item {
			get {
				return this.itemField;
			}
			set {
				this.itemField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public ItemChoiceType54 ItemElementName {
			get {
				return this.itemElementNameField;
			}
			set {
				this.itemElementNameField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
		public string id {
			get {
				return this.idField;
			}
			set {
				this.idField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
	[System.Xml.Serialization.XmlRootAttribute("genInfo.company.id.stockExch", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
	public class genInfocompanyidstockExch1 {
		
		private stringItemType genInfocompanyidstockExchcityField;
		
		private stringItemType genInfocompanyidstockExchtickerField;
		
		private stringItemType genInfocompanyidstockExchmarketField;
		
		private stringItemType genInfocompanyidstockExchtypeOfSecurityField;
		
		private stringItemType genInfocompanyidstockExchsecurityCodeField;
		
		private stringItemType genInfocompanyidstockExchsecurityCodeentryField;
		
		private stringItemType genInfocompanyidstockExchsecurityCodetypeField;
		
		private string idField;
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.stockExch.city", IsNullable=true, Order=0)]
		public stringItemType genInfocompanyidstockExchcity {
			get {
				return this.genInfocompanyidstockExchcityField;
			}
			set {
				this.genInfocompanyidstockExchcityField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.stockExch.ticker", IsNullable=true, Order=1)]
		public stringItemType genInfocompanyidstockExchticker {
			get {
				return this.genInfocompanyidstockExchtickerField;
			}
			set {
				this.genInfocompanyidstockExchtickerField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.stockExch.market", IsNullable=true, Order=2)]
		public stringItemType genInfocompanyidstockExchmarket {
			get {
				return this.genInfocompanyidstockExchmarketField;
			}
			set {
				this.genInfocompanyidstockExchmarketField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.stockExch.typeOfSecurity", IsNullable=true, Order=3)]
		public stringItemType genInfocompanyidstockExchtypeOfSecurity {
			get {
				return this.genInfocompanyidstockExchtypeOfSecurityField;
			}
			set {
				this.genInfocompanyidstockExchtypeOfSecurityField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.stockExch.securityCode", IsNullable=true, Order=4)]
		public stringItemType genInfocompanyidstockExchsecurityCode {
			get {
				return this.genInfocompanyidstockExchsecurityCodeField;
			}
			set {
				this.genInfocompanyidstockExchsecurityCodeField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.stockExch.securityCode.entry", IsNullable=true, Order=5)]
		public stringItemType genInfocompanyidstockExchsecurityCodeentry {
			get {
				return this.genInfocompanyidstockExchsecurityCodeentryField;
			}
			set {
				this.genInfocompanyidstockExchsecurityCodeentryField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.stockExch.securityCode.type", IsNullable=true, Order=6)]
		public stringItemType genInfocompanyidstockExchsecurityCodetype {
			get {
				return this.genInfocompanyidstockExchsecurityCodetypeField;
			}
			set {
				this.genInfocompanyidstockExchsecurityCodetypeField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
		public string id {
			get {
				return this.idField;
			}
			set {
				this.idField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
	[System.Xml.Serialization.XmlRootAttribute("genInfo.company.id.taxGroupKstEst", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
	public class genInfocompanyidtaxGroupKstEst1 {
		
		private stringItemType itemField;
		
		private ItemChoiceType55 itemElementNameField;
		
		private string idField;
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.taxGroupKstEst.head", typeof(stringItemType), IsNullable=true, Order=0)]
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.taxGroupKstEst.Parent", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.taxGroupKstEst.intermedParent", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.taxGroupKstEst.subComp", typeof(stringItemType), Namespace="http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable=true, Order=0)]
		[System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
		public stringItemType Item {
			get {
				return this.itemField;
			}
			set {
				this.itemField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public ItemChoiceType55 ItemElementName {
			get {
				return this.itemElementNameField;
			}
			set {
				this.itemElementNameField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
		public string id {
			get {
				return this.idField;
			}
			set {
				this.idField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
	[System.Xml.Serialization.XmlRootAttribute("genInfo.company.id.parent", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
	public class genInfocompanyidparent1 {
		
		private stringItemType genInfocompanyidparentnameField;
		
		private stringItemType genInfocompanyidparentnameformerNameField;
		
		private dateItemType genInfocompanyidparentnamedateOfLastChangeField;
		
		private stringItemType genInfocompanyidparentlegalStatusField;
		
		private stringItemType genInfocompanyidparentlegalStatusformerStatusField;
		
		private dateItemType genInfocompanyidparentlegalStatusdateOfLastChangeField;
		
		private stringItemType genInfocompanyidparentlocationField;
		
		private stringItemType genInfocompanyidparentlocationstreetField;
		
		private stringItemType genInfocompanyidparentlocationhouseNoField;
		
		private stringItemType genInfocompanyidparentlocationzipCodeField;
		
		private stringItemType genInfocompanyidparentlocationcityField;
		
		private stringItemType genInfocompanyidparentlocationcountryField;
		
		private stringItemType genInfocompanyidparentlocationcountryisoCodeField;
		
		private genInfocompanyidparentidNo1 genInfocompanyidparentidNoField;
		
		private string idField;
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.parent.name", IsNullable=true, Order=0)]
		public stringItemType genInfocompanyidparentname {
			get {
				return this.genInfocompanyidparentnameField;
			}
			set {
				this.genInfocompanyidparentnameField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.parent.name.formerName", IsNullable=true, Order=1)]
		public stringItemType genInfocompanyidparentnameformerName {
			get {
				return this.genInfocompanyidparentnameformerNameField;
			}
			set {
				this.genInfocompanyidparentnameformerNameField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.parent.name.dateOfLastChange", IsNullable=true, Order=2)]
		public dateItemType genInfocompanyidparentnamedateOfLastChange {
			get {
				return this.genInfocompanyidparentnamedateOfLastChangeField;
			}
			set {
				this.genInfocompanyidparentnamedateOfLastChangeField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.parent.legalStatus", IsNullable=true, Order=3)]
		public stringItemType genInfocompanyidparentlegalStatus {
			get {
				return this.genInfocompanyidparentlegalStatusField;
			}
			set {
				this.genInfocompanyidparentlegalStatusField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.parent.legalStatus.formerStatus", IsNullable=true, Order=4)]
		public stringItemType genInfocompanyidparentlegalStatusformerStatus {
			get {
				return this.genInfocompanyidparentlegalStatusformerStatusField;
			}
			set {
				this.genInfocompanyidparentlegalStatusformerStatusField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.parent.legalStatus.dateOfLastChange", IsNullable=true, Order=5)]
		public dateItemType genInfocompanyidparentlegalStatusdateOfLastChange {
			get {
				return this.genInfocompanyidparentlegalStatusdateOfLastChangeField;
			}
			set {
				this.genInfocompanyidparentlegalStatusdateOfLastChangeField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.parent.location", IsNullable=true, Order=6)]
		public stringItemType genInfocompanyidparentlocation {
			get {
				return this.genInfocompanyidparentlocationField;
			}
			set {
				this.genInfocompanyidparentlocationField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.parent.location.street", IsNullable=true, Order=7)]
		public stringItemType genInfocompanyidparentlocationstreet {
			get {
				return this.genInfocompanyidparentlocationstreetField;
			}
			set {
				this.genInfocompanyidparentlocationstreetField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.parent.location.houseNo", IsNullable=true, Order=8)]
		public stringItemType genInfocompanyidparentlocationhouseNo {
			get {
				return this.genInfocompanyidparentlocationhouseNoField;
			}
			set {
				this.genInfocompanyidparentlocationhouseNoField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.parent.location.zipCode", IsNullable=true, Order=9)]
		public stringItemType genInfocompanyidparentlocationzipCode {
			get {
				return this.genInfocompanyidparentlocationzipCodeField;
			}
			set {
				this.genInfocompanyidparentlocationzipCodeField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.parent.location.city", IsNullable=true, Order=10)]
		public stringItemType genInfocompanyidparentlocationcity {
			get {
				return this.genInfocompanyidparentlocationcityField;
			}
			set {
				this.genInfocompanyidparentlocationcityField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.parent.location.country", IsNullable=true, Order=11)]
		public stringItemType genInfocompanyidparentlocationcountry {
			get {
				return this.genInfocompanyidparentlocationcountryField;
			}
			set {
				this.genInfocompanyidparentlocationcountryField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.parent.location.country.isoCode", IsNullable=true, Order=12)]
		public stringItemType genInfocompanyidparentlocationcountryisoCode {
			get {
				return this.genInfocompanyidparentlocationcountryisoCodeField;
			}
			set {
				this.genInfocompanyidparentlocationcountryisoCodeField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.parent.idNo", IsNullable=true, Order=13)]
		public genInfocompanyidparentidNo1 genInfocompanyidparentidNo {
			get {
				return this.genInfocompanyidparentidNoField;
			}
			set {
				this.genInfocompanyidparentidNoField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
		public string id {
			get {
				return this.idField;
			}
			set {
				this.idField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01")]
	[System.Xml.Serialization.XmlRootAttribute("genInfo.company.id.parent.idNo", Namespace="http://www.xbrl.de/taxonomies/de-gcd-2012-06-01", IsNullable=true)]
	public class genInfocompanyidparentidNo1 {
		
		private stringItemType genInfocompanyididNotypecompanyIdHRNField;
		
		private stringItemType genInfocompanyididNotypecompanyIdUIDField;
		
		private genInfocompanyididNotypecompanyIdST131 genInfocompanyididNotypecompanyIdST13Field;
		
		private stringItemType genInfocompanyididNotypecompanyIdSTIDField;
		
		private stringItemType genInfocompanyididNotypecompanyIdSTWIDField;
		
		private genInfocompanyididNotypecompanyIdBF41 genInfocompanyididNotypecompanyIdBF4Field;
		
		private stringItemType genInfocompanyididNotypecompanyIdBKNField;
		
		private stringItemType genInfocompanyididNotypecompanyIdBUNField;
		
		private stringItemType genInfocompanyididNotypecompanyIdINField;
		
		private stringItemType genInfocompanyididNotypecompanyIdENField;
		
		private stringItemType genInfocompanyididNotypecompanyIdSNField;
		
		private stringItemType genInfocompanyididNotypecompanyIdSField;
		
		private string idField;
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.idNo.type.companyId.HRN", IsNullable=true, Order=0)]
		public stringItemType genInfocompanyididNotypecompanyIdHRN {
			get {
				return this.genInfocompanyididNotypecompanyIdHRNField;
			}
			set {
				this.genInfocompanyididNotypecompanyIdHRNField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.idNo.type.companyId.UID", IsNullable=true, Order=1)]
		public stringItemType genInfocompanyididNotypecompanyIdUID {
			get {
				return this.genInfocompanyididNotypecompanyIdUIDField;
			}
			set {
				this.genInfocompanyididNotypecompanyIdUIDField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.idNo.type.companyId.ST13", IsNullable=true, Order=2)]
		public genInfocompanyididNotypecompanyIdST131 genInfocompanyididNotypecompanyIdST13 {
			get {
				return this.genInfocompanyididNotypecompanyIdST13Field;
			}
			set {
				this.genInfocompanyididNotypecompanyIdST13Field = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.idNo.type.companyId.STID", IsNullable=true, Order=3)]
		public stringItemType genInfocompanyididNotypecompanyIdSTID {
			get {
				return this.genInfocompanyididNotypecompanyIdSTIDField;
			}
			set {
				this.genInfocompanyididNotypecompanyIdSTIDField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.idNo.type.companyId.STWID", IsNullable=true, Order=4)]
		public stringItemType genInfocompanyididNotypecompanyIdSTWID {
			get {
				return this.genInfocompanyididNotypecompanyIdSTWIDField;
			}
			set {
				this.genInfocompanyididNotypecompanyIdSTWIDField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.idNo.type.companyId.BF4", IsNullable=true, Order=5)]
		public genInfocompanyididNotypecompanyIdBF41 genInfocompanyididNotypecompanyIdBF4 {
			get {
				return this.genInfocompanyididNotypecompanyIdBF4Field;
			}
			set {
				this.genInfocompanyididNotypecompanyIdBF4Field = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.idNo.type.companyId.BKN", IsNullable=true, Order=6)]
		public stringItemType genInfocompanyididNotypecompanyIdBKN {
			get {
				return this.genInfocompanyididNotypecompanyIdBKNField;
			}
			set {
				this.genInfocompanyididNotypecompanyIdBKNField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.idNo.type.companyId.BUN", IsNullable=true, Order=7)]
		public stringItemType genInfocompanyididNotypecompanyIdBUN {
			get {
				return this.genInfocompanyididNotypecompanyIdBUNField;
			}
			set {
				this.genInfocompanyididNotypecompanyIdBUNField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.idNo.type.companyId.IN", IsNullable=true, Order=8)]
		public stringItemType genInfocompanyididNotypecompanyIdIN {
			get {
				return this.genInfocompanyididNotypecompanyIdINField;
			}
			set {
				this.genInfocompanyididNotypecompanyIdINField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.idNo.type.companyId.EN", IsNullable=true, Order=9)]
		public stringItemType genInfocompanyididNotypecompanyIdEN {
			get {
				return this.genInfocompanyididNotypecompanyIdENField;
			}
			set {
				this.genInfocompanyididNotypecompanyIdENField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.idNo.type.companyId.SN", IsNullable=true, Order=10)]
		public stringItemType genInfocompanyididNotypecompanyIdSN {
			get {
				return this.genInfocompanyididNotypecompanyIdSNField;
			}
			set {
				this.genInfocompanyididNotypecompanyIdSNField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("genInfo.company.id.idNo.type.companyId.S", IsNullable=true, Order=11)]
		public stringItemType genInfocompanyididNotypecompanyIdS {
			get {
				return this.genInfocompanyididNotypecompanyIdSField;
			}
			set {
				this.genInfocompanyididNotypecompanyIdSField = value;
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
		public string id {
			get {
				return this.idField;
			}
			set {
				this.idField = value;
			}
		}
	}
}
