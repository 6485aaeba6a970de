namespace VELSAFEN.Net
{
    /// <summary>The names of segments and elements that the scrapers use in the answers they assemble.</summary>
    public static class BACTagDescription
    {
        public const string RespSegIDHIUPA = "HIUPD";
        public const string RespSegIDHIKAS = "HIKAS";
        public const string RespSegIDHIKAZ = "HIKAZ";
        public const string BPDAccountDescription = "BPDAccountDescription";
        public const string BPDElementName = "BPDElementName";
        public const string BPDExtendedFieldAccountID = "BPDExtendedFieldAccountID";
        public const string BPDExtendedFieldAccountPartnerBIC = "BPDExtendedFieldAccountPartnerBIC";
        public const string BPDExtendedFieldBankAccountNum = "BPDExtendedFieldBankAccountNum";
        public const string BPDExtendedFieldBankName = "BPDExtendedFieldBankName";
        public const string BPDExtendedFieldCurrency = "BPDExtendedFieldCurrency";
        public const string BPDExtendedFieldCurrencyFinalCurrency = "BPDExtendedFieldCurrencyFinalCurrency";
        public const string BPDExtendedFieldCurrencyType = "BPDExtendedFieldCurrencyType";
        public const string BPDGVVersion = "BPDGVVersion";
        public const string BPDMaxMsgSizeSummary = "BPDMaxMsgSizeSummary";
        public const string BPDMaxTransfersSummary = "BPDMaxTransfersSummary";
        public const string BPDVUPA = "BPDVUPA";
        public const string FirmenColl = "FirmenColl";
        public const string MT940Field1 = "MT940Field1";
    }

    /// <summary>The names of the element groups of the scrapers' answers.</summary>
    public static class BACCommunicationStructureElement
    {
        public const string CommStructureContactIDHIUPA = "CommStructureContactIDHIUPA";
        public const string CommStructureRespIDHIUPA = "CommStructureRespIDHIUPA";
        public const string RespMessageHIKAS = "RespMessageHIKAS";
        public const string RespMessageHIKAZ = "RespMessageHIKAZ";
    }
}
