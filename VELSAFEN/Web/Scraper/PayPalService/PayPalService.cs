namespace VELSAFEN.Web.Scraper.PayPalService
{
    using System;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Xml;
    using System.ServiceModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public enum PercentageRevenueFromOnlineSalesType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PercentageRevenueFromOnlineSales-Not-Applicable")]
        PercentageRevenueFromOnlineSalesNotApplicable,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PercentageRevenueFromOnlineSales-Range1")]
        PercentageRevenueFromOnlineSalesRange1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PercentageRevenueFromOnlineSales-Range2")]
        PercentageRevenueFromOnlineSalesRange2,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PercentageRevenueFromOnlineSales-Range3")]
        PercentageRevenueFromOnlineSalesRange3,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PercentageRevenueFromOnlineSales-Range4")]
        PercentageRevenueFromOnlineSalesRange4,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public enum RecurringFlagType {
        
        /// <remarks/>
        Y,
        
        /// <remarks/>
        y,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public enum RecurringPaymentsProfileStatusType {
        
        /// <remarks/>
        ActiveProfile,
        
        /// <remarks/>
        PendingProfile,
        
        /// <remarks/>
        CancelledProfile,
        
        /// <remarks/>
        ExpiredProfile,
        
        /// <remarks/>
        SuspendedProfile,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public enum RedeemedOfferType {
        
        /// <remarks/>
        MERCHANT_COUPON,
        
        /// <remarks/>
        LOYALTY_CARD,
        
        /// <remarks/>
        MANUFACTURER_COUPON,
        
        /// <remarks/>
        RESERVED,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    public enum RefundSourceCodeType {
        
        /// <remarks/>
        any,
        
        /// <remarks/>
        @default,
        
        /// <remarks/>
        instant,
        
        /// <remarks/>
        echeck,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    public enum ReversalReasonCodeType {
        
        /// <remarks/>
        none,
        
        /// <remarks/>
        chargeback,
        
        /// <remarks/>
        guarantee,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("buyer-complaint")]
        buyercomplaint,
        
        /// <remarks/>
        refund,
        
        /// <remarks/>
        other,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    public enum SalesVenueType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Venue-Unspecified")]
        VenueUnspecified,
        
        /// <remarks/>
        eBay,
        
        /// <remarks/>
        AnotherMarketPlace,
        
        /// <remarks/>
        OwnWebsite,
        
        /// <remarks/>
        Other,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    public enum SubscribeTextType {
        
        /// <remarks/>
        BUYNOW,
        
        /// <remarks/>
        SUBSCRIBE,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    public enum UnitOfMeasure {
        
        /// <remarks/>
        EA,
        
        /// <remarks/>
        Hours,
        
        /// <remarks/>
        Days,
        
        /// <remarks/>
        Seconds,
        
        /// <remarks/>
        CrateOf12,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6Pack")]
        Item6Pack,
        
        /// <remarks/>
        GLI,
        
        /// <remarks/>
        GLL,
        
        /// <remarks/>
        LTR,
        
        /// <remarks/>
        INH,
        
        /// <remarks/>
        FOT,
        
        /// <remarks/>
        MMT,
        
        /// <remarks/>
        CMQ,
        
        /// <remarks/>
        MTR,
        
        /// <remarks/>
        MTK,
        
        /// <remarks/>
        MTQ,
        
        /// <remarks/>
        GRM,
        
        /// <remarks/>
        KGM,
        
        /// <remarks/>
        KG,
        
        /// <remarks/>
        LBR,
        
        /// <remarks/>
        ANN,
        
        /// <remarks/>
        CEL,
        
        /// <remarks/>
        FAH,
        
        /// <remarks/>
        RESERVED,
    }
}
