/*
 * Holds XML skeletons as string constants for responses and event parameters. Each can be parsed
 * and appended with XmlDataHelper.CreateElementFromTemplate, then filled through its setters.
 * Amounts are VALUE elements with CURRENCY and PREFIX attributes and dates are DATE elements with
 * YEAR, MONTH and DAY attributes, the shapes XmlDataHelper's amount and date methods read and
 * write. List responses carry an empty container with a matching item template for one entry.
 */
namespace EBanking.ScreenScraping.DDNetScrProxy
{
	public sealed class DDNetProxyTemplates
	{
		/// <summary>
		/// Root with an empty TYPE attribute and no children.
		/// </summary>
		public const string sRESPONSE_GENERIC = "<RESPONSE TYPE=''/>";

		/// <summary>
		/// CURRENCY and PREFIX are already non-empty here, so GetNodeAmount on an untouched copy
		/// reads 0.00 EUR rather than falling back to its default.
		/// </summary>
		public const string sRESPONSE_BALANCE_DATA = "<RESPONSE TYPE='BALANCE'>" +
			"<BALANCE>" +
				"<VALUE CURRENCY='EUR' PREFIX='+'>0.00</VALUE>" +
				"<DATE YEAR='1970' MONTH='01' DAY='01'/>" +
			"</BALANCE>" +
			"</RESPONSE>";

		/// <summary>
		/// Both balances use the VALUE and DATE shape of the balance response; TRANSACTIONS starts
		/// empty and can take TRANSACTION elements shaped like sTURNOVER_DATA_ITEM.
		/// </summary>
		public const string sRESPONSE_TURNOVER_DATA = "<RESPONSE TYPE='TRANSACTION_LIST'>" +
			"<OPENING_BALANCE>" +
				"<VALUE CURRENCY='EUR' PREFIX='+'>0.00</VALUE>" +
				"<DATE YEAR='1970' MONTH='01' DAY='01'/>" +
			"</OPENING_BALANCE>" +
			"<CLOSING_BALANCE>" +
				"<VALUE CURRENCY='EUR' PREFIX='+'>0.00</VALUE>" +
				"<DATE YEAR='1970' MONTH='01' DAY='01'/>" +
			"</CLOSING_BALANCE>" +
			"<TRANSACTIONS>" +
			"</TRANSACTIONS>" +
			"</RESPONSE>";

// transaction item
		public const string sTURNOVER_DATA_ITEM = "<TRANSACTION>" +
			"<PEER>" +
				"<ACCOUNT>" +
					"<ACCOUNTID/>" +
					"<FI/>" +
					"<IBAN/>" +
					"<BIC/>" +
				"</ACCOUNT>" +
				"<NAME/>" +
			"</PEER>" +
			"<TXCODE>0</TXCODE>" +
			"<TYPE/>" +
			"<ENTRY_DATE>" +
				"<DATE YEAR='1970' MONTH='01' DAY='01'/>" +
			"</ENTRY_DATE>" +
			"<VALIDITY_DATE>" +
				"<DATE YEAR='1970' MONTH='01' DAY='01'/>" +
			"</VALIDITY_DATE>" +
			"<AMOUNT>" +
				"<VALUE CURRENCY='EUR' PREFIX='+'>0.00</VALUE>" +
			"</AMOUNT>" +
			"<PURPOSE/>" +
			"</TRANSACTION>";

		/// <summary>
		/// STANDING_ORDERS starts empty and can take STANDING_ORDER elements shaped like
		/// sSTANDINGORDER_DATA_ITEM.
		/// </summary>
		public const string sRESPONSE_STANDINGORDER_DATA = "<RESPONSE TYPE='STANDING_ORDERS'>" +
			"<STANDING_ORDERS>" +
			"</STANDING_ORDERS>" +
			"</RESPONSE>";

		/// <summary>
		/// STATE starts as new. Unlike FIRST_EXECUTION, the LAST_EXECUTION DATE has empty DAY,
		/// MONTH and YEAR, so GetNodeDate returns the caller's default for it until SetNodeDate
		/// fills those attributes.
		/// </summary>
		public const string sSTANDINGORDER_DATA_ITEM = "<STANDING_ORDER>" +
			"<TRANSACTION_ID/>" +
			"<SO_BANK_ID/>" +
			"<STATE>new</STATE>" +
			"<AMOUNT>" +
				"<VALUE CURRENCY='EUR' PREFIX='+'>0.00</VALUE>" +
			"</AMOUNT>" +
			"<PURPOSE/>" +
			"<PROGRAM/>" +
			"<STATE_OF_EXECUTION/>" +
			"<STATE_OF_EXECUTION_DESC/>" +
			"<DATE_CREATION>" +
				"<DATE YEAR='1970' MONTH='01' DAY='01'/>" +
			"</DATE_CREATION>" +
			"<TRANSACTION_KEY/>" +
			"<TRANSACTION_KEY_SUPPLEMENT/>" +
			"<DESTINATION/>" +
			"<SENDING_ID/>" +
			"<DBSTATE/>" +
			"<SENDER>" +
				"<ADDRESS>" +
					"<NAME/>" +
				"</ADDRESS>" +
				"<ACCOUNT>" +
					"<ACCOUNTHOLDER/>" +
					"<FK_ID/>" +
					"<ACCOUNTID CURRENCY='EUR'/>" +
					"<FI NAME=''/>" +
					"<IBAN/>" +
					"<BIC/>" +
				"</ACCOUNT>" +
			"</SENDER>" +
			"<RECEIVER>" +
				"<ADDRESS>" +
					"<NAME/>" +
				"</ADDRESS>" +
				"<ACCOUNT>" +
					"<ACCOUNTHOLDER/>" +
					"<FK_ID/>" +
					"<ACCOUNTID CURRENCY='EUR'/>" +
					"<FI NAME=''/>" +
					"<IBAN/>" +
					"<BIC/>" +
				"</ACCOUNT>" +
			"</RECEIVER>" +
			"<FIRST_EXECUTION>" +
				"<DATE YEAR='1970' MONTH='01' DAY='01'/>" +
			"</FIRST_EXECUTION>" +
			"<LAST_EXECUTION>" +
				"<DATE DAY='' MONTH='' YEAR=''/>" +
			"</LAST_EXECUTION>" +
			"<PERIODE DISPOSITION='' POINTOFTIME=''/>" +
			"</STANDING_ORDER>";

		/// <summary>
		/// Every element starts empty, so GetNodeText returns empty text for an unfilled field
		/// while GetNodeTextNoEmpty returns the caller's default.
		/// </summary>
		public const string sEVTPARAM_CHALLENGE_RESPONSE_DATA = "<ChallengeResponseData>" +
			"<IsTanInputRequired/>" +
			"<AdditionalData/>" +
			"<Challenge/>" +
			"<ChallengeTimestamp/>" +
			"<DialogHeader/>" +
			"<DialogTitle/>" +
			"<OpticalTanParameterData>" +
				"<BDE1/>" +
				"<BDE2/>" +
				"<BDE3/>" +
			"<StartCode/>" +
			"<Version/>" +
			"</OpticalTanParameterData>" +
			"<OrderHash/>" +
			"<OrderReference/>" +
			"<PhotoTan>" +
			"<MimeType/>" +
			"<PhotoData/>" +
			"</PhotoTan>" +
			"<SegmentVersion/>" +
			"<TanDescription/>" +
			"<TANListNumber/>" +
			"</ChallengeResponseData>";

		public const string sEVTPARAM_TWOSTEP_PROCEDURE_DATA = "<TwoStepProcedureData>" +
			"<ChallengeLength/>" +
			"<ChallengeName/>" +
			"<ChallengeStructured/>" +
			"<DelayedTANAllowed/>" +
			"<ID/>" +
			"<MultipleTANAllowed/>" +
			"<Name/>" +
			"<NumberOfActiveTanLists/>" +
			"<NumberOfTANMedias/>" +
			"<SecurityFunction/>" +
			"<TANFormat/>" +
			"<TANLength/>" +
			"<TanProcess/>" +
			"<ZkaTanVerfahren/>" +
			"<ZkaTanVerfahrenVersion/>" +
			"</TwoStepProcedureData>";

		private DDNetProxyTemplates()
		{
		}
	}
}
