namespace Lannetra.Components.ElsterXmlLibrary.EBilanz
{
    using System;
    using System.Xml.Serialization;

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.xbrl.de/taxonomies/de-gcd-2013-04-30")]
    [XmlRoot("genInfo.report.audit.certificateText.heading", Namespace = "http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable = true)]
    public class genInforeportauditcertificateTextheading
    {
        private stringItemType itemField;

        private ItemChoiceType17 itemElementNameField;

        private string idField;

        [XmlElement("genInfo.report.audit.certificateText.heading.BT", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.report.audit.certificateText.heading.BV", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.report.audit.certificateText.heading.BVA", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.report.audit.certificateText.heading.BVKA", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.report.audit.certificateText.heading.VV", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.report.audit.certificateText.heading.VVA", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.report.audit.certificateText.heading.VVKA", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.report.audit.certificateText.heading.head", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlChoiceIdentifier("ItemElementName")]
        public stringItemType Item
        {
            get { return itemField; }
            set { itemField = value; }
        }

        [XmlElement(Order = 1)]
        [XmlIgnore]
        public ItemChoiceType17 ItemElementName
        {
            get { return itemElementNameField; }
            set { itemElementNameField = value; }
        }

        [XmlAttribute(DataType = "ID")]
        public string id
        {
            get { return idField; }
            set { idField = value; }
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.xbrl.de/taxonomies/de-gcd-2013-04-30")]
    [XmlRoot("genInfo.report.audit.certificateOpinion", Namespace = "http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable = true)]
    public class genInforeportauditcertificateOpinion
    {
        private stringItemType itemField;

        private ItemChoiceType18 itemElementNameField;

        private string idField;

        [XmlElement("genInfo.report.audit.certificateOpinion.certificate.BVE", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.report.audit.certificateOpinion.certificate.BVU", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.report.audit.certificateOpinion.certificate.BVV", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.report.audit.certificateOpinion.certificate.DU", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.report.audit.certificateOpinion.certificate.NG", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.report.audit.certificateOpinion.certificate.U", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.report.audit.certificateOpinion.certificate.VS", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.report.audit.certificateOpinion.certificate.head", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlChoiceIdentifier("ItemElementName")]
        public stringItemType Item
        {
            get { return itemField; }
            set { itemField = value; }
        }

        [XmlElement(Order = 1)]
        [XmlIgnore]
        public ItemChoiceType18 ItemElementName
        {
            get { return itemElementNameField; }
            set { itemElementNameField = value; }
        }

        [XmlAttribute(DataType = "ID")]
        public string id
        {
            get { return idField; }
            set { idField = value; }
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.xbrl.de/taxonomies/de-gcd-2013-04-30")]
    [XmlRoot("genInfo.report.audit.auditor", Namespace = "http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable = true)]
    public class genInforeportauditauditor
    {
        private stringItemType genInforeportauditauditorcompanyField;

        private genInforeportauditauditortype genInforeportauditauditortypeField;

        private stringItemType genInforeportauditauditortypeauditorTypeSERLField;

        private stringItemType genInforeportauditauditornameField;

        private stringItemType genInforeportauditauditorelectronicSignatureField;

        private string idField;

        [XmlElement("genInfo.report.audit.auditor.company", IsNullable = true, Order = 0)]
        public stringItemType genInforeportauditauditorcompany
        {
            get { return genInforeportauditauditorcompanyField; }
            set { genInforeportauditauditorcompanyField = value; }
        }

        [XmlElement("genInfo.report.audit.auditor.type", IsNullable = true, Order = 1)]
        public genInforeportauditauditortype genInforeportauditauditortype
        {
            get { return genInforeportauditauditortypeField; }
            set { genInforeportauditauditortypeField = value; }
        }

        [XmlElement("genInfo.report.audit.auditor.type.auditorType.SERL", IsNullable = true, Order = 2)]
        public stringItemType genInforeportauditauditortypeauditorTypeSERL
        {
            get { return genInforeportauditauditortypeauditorTypeSERLField; }
            set { genInforeportauditauditortypeauditorTypeSERLField = value; }
        }

        [XmlElement("genInfo.report.audit.auditor.name", IsNullable = true, Order = 3)]
        public stringItemType genInforeportauditauditorname
        {
            get { return genInforeportauditauditornameField; }
            set { genInforeportauditauditornameField = value; }
        }

        [XmlElement("genInfo.report.audit.auditor.electronicSignature", IsNullable = true, Order = 4)]
        public stringItemType genInforeportauditauditorelectronicSignature
        {
            get { return genInforeportauditauditorelectronicSignatureField; }
            set { genInforeportauditauditorelectronicSignatureField = value; }
        }

        [XmlAttribute(DataType = "ID")]
        public string id
        {
            get { return idField; }
            set { idField = value; }
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.xbrl.de/taxonomies/de-gcd-2013-04-30")]
    [XmlRoot("genInfo.report.audit.auditor.type", Namespace = "http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable = true)]
    public class genInforeportauditauditortype
    {
        private stringItemType itemField;

        private ItemChoiceType19 itemElementNameField;

        private string idField;

        [XmlElement("genInfo.report.audit.auditor.type.auditorType.S", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.report.audit.auditor.type.auditorType.StB", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.report.audit.auditor.type.auditorType.StBv", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.report.audit.auditor.type.auditorType.U", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.report.audit.auditor.type.auditorType.WP", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.report.audit.auditor.type.auditorType.head", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.report.audit.auditor.type.auditorType.vBP", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlChoiceIdentifier("ItemElementName")]
        public stringItemType Item
        {
            get { return itemField; }
            set { itemField = value; }
        }

        [XmlElement(Order = 1)]
        [XmlIgnore]
        public ItemChoiceType19 ItemElementName
        {
            get { return itemElementNameField; }
            set { itemElementNameField = value; }
        }

        [XmlAttribute(DataType = "ID")]
        public string id
        {
            get { return idField; }
            set { idField = value; }
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.xbrl.de/taxonomies/de-gcd-2013-04-30")]
    [XmlRoot("genInfo.report.preparationAttestation.type", Namespace = "http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable = true)]
    public class genInforeportpreparationAttestationtype
    {
        private stringItemType itemField;

        private ItemChoiceType20 itemElementNameField;

        [XmlElement("genInfo.report.preparationAttestation.type.EOB", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.report.preparationAttestation.type.EOBVE", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.report.preparationAttestation.type.EPB", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.report.preparationAttestation.type.EPBUBE", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.report.preparationAttestation.type.EUB", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.report.preparationAttestation.type.NB", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.report.preparationAttestation.type.head", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlChoiceIdentifier("ItemElementName")]
        public stringItemType Item
        {
            get { return itemField; }
            set { itemField = value; }
        }

        [XmlElement(Order = 1)]
        [XmlIgnore]
        public ItemChoiceType20 ItemElementName
        {
            get { return itemElementNameField; }
            set { itemElementNameField = value; }
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.xbrl.de/taxonomies/de-gcd-2013-04-30")]
    [XmlRoot("genInfo.report.preparationAttestation.attester", Namespace = "http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable = true)]
    public class genInforeportpreparationAttestationattester
    {
        private stringItemType genInforeportpreparationAttestationattestercompanyField;

        private genInforeportpreparationAttestationattestertype genInforeportpreparationAttestationattestertypeField;

        private stringItemType genInforeportpreparationAttestationattestertypeSERLField;

        private stringItemType genInforeportpreparationAttestationattesternameField;

        [XmlElement("genInfo.report.preparationAttestation.attester.company", IsNullable = true, Order = 0)]
        public stringItemType genInforeportpreparationAttestationattestercompany
        {
            get { return genInforeportpreparationAttestationattestercompanyField; }
            set { genInforeportpreparationAttestationattestercompanyField = value; }
        }

        [XmlElement("genInfo.report.preparationAttestation.attester.type", IsNullable = true, Order = 1)]
        public genInforeportpreparationAttestationattestertype genInforeportpreparationAttestationattestertype
        {
            get { return genInforeportpreparationAttestationattestertypeField; }
            set { genInforeportpreparationAttestationattestertypeField = value; }
        }

        [XmlElement("genInfo.report.preparationAttestation.attester.type.SERL", IsNullable = true, Order = 2)]
        public stringItemType genInforeportpreparationAttestationattestertypeSERL
        {
            get { return genInforeportpreparationAttestationattestertypeSERLField; }
            set { genInforeportpreparationAttestationattestertypeSERLField = value; }
        }

        [XmlElement("genInfo.report.preparationAttestation.attester.name", IsNullable = true, Order = 3)]
        public stringItemType genInforeportpreparationAttestationattestername
        {
            get { return genInforeportpreparationAttestationattesternameField; }
            set { genInforeportpreparationAttestationattesternameField = value; }
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.xbrl.de/taxonomies/de-gcd-2013-04-30")]
    [XmlRoot("genInfo.report.preparationAttestation.attester.type", Namespace = "http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable = true)]
    public class genInforeportpreparationAttestationattestertype
    {
        private stringItemType[] itemsField;

        private ItemsChoiceType5[] itemsElementNameField;

        [XmlElement("genInfo.report.preparationAttestation.attester.type.S", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.report.preparationAttestation.attester.type.StB", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.report.preparationAttestation.attester.type.StBv", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.report.preparationAttestation.attester.type.WP", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.report.preparationAttestation.attester.type.head", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.report.preparationAttestation.attester.type.vBP", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlChoiceIdentifier("ItemsElementName")]
        public stringItemType[] Items
        {
            get { return itemsField; }
            set { itemsField = value; }
        }

        [XmlElement("ItemsElementName", Order = 1)]
        [XmlIgnore]
        public ItemsChoiceType5[] ItemsElementName
        {
            get { return itemsElementNameField; }
            set { itemsElementNameField = value; }
        }
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.xbrl.de/taxonomies/de-gcd-2013-04-30")]
    [XmlRoot("genInfo.company.id.legalStatus", Namespace = "http://www.xbrl.de/taxonomies/de-gcd-2013-04-30", IsNullable = true)]
    public class genInfocompanyidlegalStatus
    {
        private stringItemType itemField;

        private ItemChoiceType21 itemElementNameField;

        private string idField;

        [XmlElement("genInfo.company.id.legalStatus.legalStatus.AG", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.AGKG", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.AGOHG", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.AOER", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.ASG", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.BNVA", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.BgewPG", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.EG", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.EU", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.EUF", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.EUN", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.EUNasHGT", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.EUNotherThanHGT", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.EV", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.EWG", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.EWI", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.FB", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.FB43", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.G43", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.GBR", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.GK", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.GKG", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.GMBH", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.GOHG", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.HAJP", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.KAOER", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.KG", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.KGAA", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.KOER", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.KOG", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.KREDITG", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.LANDWG", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.LFW", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.LTD", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.MUKapG", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.MUPersG", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.MUnP", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.NRV", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.OEFSP", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.OERREL", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.OERVERS", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.OHG", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.Other.EUN", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.Other.KOER", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.Other.MUN", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.PA", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.PG", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.RAG", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.RAP", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.REIT", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.RG", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.RHRA", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.RHRB", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.SCE", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.SE", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.SG", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.SJPR", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.SR", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.ST", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.UG", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.VOER", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.VVAG", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.ZB", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.ZK", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.head", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.soNP", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.soPG", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlElement("genInfo.company.id.legalStatus.legalStatus.soSB", typeof(stringItemType), IsNullable = true, Order = 0)]
        [XmlChoiceIdentifier("ItemElementName")]
        public stringItemType Item
        {
            get { return itemField; }
            set { itemField = value; }
        }

        [XmlElement(Order = 1)]
        [XmlIgnore]
        public ItemChoiceType21 ItemElementName
        {
            get { return itemElementNameField; }
            set { itemElementNameField = value; }
        }

        [XmlAttribute(DataType = "ID")]
        public string id
        {
            get { return idField; }
            set { idField = value; }
        }
    }
}
