/*
 * Builds a fiscal-reference record from the FiscalReference child of an XML definition node,
 * turning its attributes into dates, enum values and flag sets. The XElement constructor does the
 * parsing, and a node without that child leaves every property at its default. Clone gives a new
 * instance with all eight properties copied over. Under data-contract serialization only the four
 * members marked DataMember are written; the two dates, the requirement type and IsIndustry are
 * not.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Linq;
using EBalanceData.Common;
using EBalanceData.Model.Enums;

namespace EBalanceData.Model
{
    [DataContract]
    public class FiscalReference : ICloneable
    {
        public FiscalReference()
        {

        }

        public FiscalReference(XElement definitionNode)
        {
            CreateFiscalReference(definitionNode);
        }

        public FiscalRequirementType FiscalRequirementType { get; set; }
        public DateTime? FiscalValidThrough { get; set; }
        public DateTime? FiscalValidSince { get; set; }
        [DataMember]
        public LegalForms LegalForms { get; set; }
        [DataMember]
        public Industries Industries { get; set; }

        public bool IsIndustry { get; set; }
        [DataMember]
        public AccountingType NotPermittedFor { get; set; }
        [DataMember]
        public OperatingResultType OperatingResultType { get; set; }

        #region [ICloneable] 

        /// <summary>
        /// Creates an empty instance and lets CopyTo assign every property.
        /// </summary>
        public object Clone()
        {
            FiscalReference result = new FiscalReference();
            CopyTo(result);
            return result;
        }

        /// <summary>
        /// Copies the properties one by one, so a property added to the class must also be added
        /// here or clones will lose it.
        /// </summary>
        private void CopyTo(FiscalReference fiscalReference)
        {
            fiscalReference.FiscalRequirementType = this.FiscalRequirementType;
            fiscalReference.FiscalValidThrough = this.FiscalValidThrough;
            fiscalReference.FiscalValidSince = this.FiscalValidSince;
            fiscalReference.LegalForms = this.LegalForms;
            fiscalReference.Industries = this.Industries;
            fiscalReference.IsIndustry = this.IsIndustry;
            fiscalReference.OperatingResultType = this.OperatingResultType;
            fiscalReference.NotPermittedFor = this.NotPermittedFor;
        }

        #endregion [ICloneable] 

        private void CreateFiscalReference(XElement definitionNode)
        {
            XElement fiscalReferenceElement = definitionNode.Element("FiscalReference");

            if (fiscalReferenceElement != null)
            {
                // Dates are read with the yyyy-MM-dd pattern, so "2012-12-31" becomes 31 December
                // 2012.
                this.FiscalValidThrough = XmlHelper.GetAttributeValueAsDateTime(fiscalReferenceElement, "fiscalValidThrough", "yyyy-MM-dd", "-");
                this.FiscalValidSince = XmlHelper.GetAttributeValueAsDateTime(fiscalReferenceElement, "fiscalValidSince", "yyyy-MM-dd", "-");
                this.FiscalRequirementType = (FiscalRequirementType)XmlHelper.GetAttributeValueAsEnum<FiscalRequirementType>(fiscalReferenceElement, "fiscalRequirement");
                this.OperatingResultType = (OperatingResultType)XmlHelper.GetAttributeValueAsEnum<OperatingResultType>(fiscalReferenceElement, "typeOperatingResult");
                this.NotPermittedFor = (AccountingType)XmlHelper.GetAttributeValueAsEnum<AccountingType>(fiscalReferenceElement, "notPermittedFor");
                // This reads the id of the outer definition node, not the FiscalReference element,
                // and matches its start case-insensitively, so an id beginning "DE-BRA" also
                // counts. It must run before SetIndustries, which compares each attribute with
                // IsIndustry.
                this.IsIndustry = XmlHelper.GetAttributeValue(definitionNode, "id").StartsWith("de-bra", StringComparison.OrdinalIgnoreCase);
                this.SetLegalForms(fiscalReferenceElement);
                this.SetIndustries(fiscalReferenceElement);
            }
        }

        /// <summary>
        /// Each attribute that reads true adds its flag with a bitwise OR onto the current value,
        /// so any flags already set are kept.
        /// </summary>
        private void SetLegalForms(XElement fiscalReferenceElement)
        {
            if (XmlHelper.GetAttributeValueAsBool(fiscalReferenceElement, "legalFormPG"))
            {
                this.LegalForms |= LegalForms.PG;
            }
            if (XmlHelper.GetAttributeValueAsBool(fiscalReferenceElement, "legalFormEU"))
            {
                this.LegalForms |= LegalForms.EU;
            }
            if (XmlHelper.GetAttributeValueAsBool(fiscalReferenceElement, "legalFormKSt"))
            {
                this.LegalForms |= LegalForms.KSt;
            }
        }

        /// <summary>
        /// A missing attribute adds nothing. A present one adds its flag only when its value equals
        /// IsIndustry, because the XOR is false only for equal values. For example, when IsIndustry
        /// is true, EBV="true" adds the flag and EBV="false" does not; when IsIndustry is false,
        /// EBV="false" adds it.
        /// </summary>
        private void SetIndustries(XElement fiscalReferenceElement)
        {
            bool? eBVValue = XmlHelper.GetAttributeValueAsNullableBool(fiscalReferenceElement, "EBV");

            if (eBVValue.HasValue && !(this.IsIndustry ^ eBVValue.Value))
            {
                Industries |= Industries.Eigenbetriebsverordnung;
            }

            bool? kHBVValue = XmlHelper.GetAttributeValueAsNullableBool(fiscalReferenceElement, "KHBV");

            if (kHBVValue.HasValue && !(this.IsIndustry ^ kHBVValue.Value))
            {
                Industries |= Industries.KHBV;
            }

            bool? lUFValue = XmlHelper.GetAttributeValueAsNullableBool(fiscalReferenceElement, "LUF");

            if (lUFValue.HasValue && !(this.IsIndustry ^ lUFValue.Value))
            {
                Industries |= Industries.LandUndForstwirtschaft;
            }

            bool? pBVValue = XmlHelper.GetAttributeValueAsNullableBool(fiscalReferenceElement, "PBV");

            if (pBVValue.HasValue && !(this.IsIndustry ^ pBVValue.Value))
            {
                Industries |= Industries.PBV;
            }

            bool? vUVValue = XmlHelper.GetAttributeValueAsNullableBool(fiscalReferenceElement, "VUV");

            if (vUVValue.HasValue && !(this.IsIndustry ^ vUVValue.Value))
            {
                Industries |= Industries.JAbschlVUV;
            }

            bool? wUVValue = XmlHelper.GetAttributeValueAsNullableBool(fiscalReferenceElement, "WUV");

            // The WUV attribute follows the same equality rule as the five attributes above.
            if (wUVValue.HasValue && !(this.IsIndustry ^ wUVValue.Value))
            {
                Industries |= Industries.JAbschlWUV;
            }
        }
    }
}
