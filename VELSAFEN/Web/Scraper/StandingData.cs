/*
 * Plain data holders with public fields and no behaviour, nested so that a StandingData holds an
 * error string and a StandingResult. That result's items each carry a next transaction day and a
 * list of StandingOrderProduct, and each product lists its StandingOrder entries.
 * CreateStandingData and UpdateStandingData stand alone as flat field sets, as do the challenge
 * and submit classes below. Every field starts as null, or false for the bool, until set.
 */
using System.Collections.Generic;

namespace VELSAFEN.Web.Scraper
{
	public class StandingOrder
	{
		/// <summary>
		/// Amounts, dates and counts are all strings, so nothing here parses or checks their
		/// format; any conversion falls to code that reads them.
		/// </summary>
		public string amount;
		public string amountCurrency;
		public string displayKey;
		public string lastExecutionDate;
		public string nextExecutionDate;
		public string nextPlannedExcecutionDate;
		public string nonExecutionAfterDate;
		public string numberOfNonExecutions;
		public string orderReferenceNumber;
		public string paymentInterval;
		public string paymentOnDay;
		public string principalAccountNumber; // Belastungs-Kontonummer
		public string principalCurrency; // Belastungs-Währung
		public string principalIban;
		public string principalName;
		public string recipientAccountNumber; // Begünstigter Kontonummer
		public string recipientBankCode;
		public string recipientBankName;
		public string recipientBic;
		public string recipientIban;
		public string recipientName;
		public string reference;
		public string serialNumber;
		public string singleReturnCode;
		public string statusCode;
		public string statusKey;
		public string validFrom;
		public string typeOfTask;
	}
	
	public class StandingOrderProduct
	{
		public string principalName;
		public string principalIban;
		public string principalAccountNumber;
		public bool primaryAccount;// Hauptkonto
		public string technicalAccountNumber;
		public string branchCode;
		public string currencyCode;
		public string productType;
		public string customerNumber;
		public string amount;
		public string identifier;
		/// <summary>
		/// Null unless assigned, so code walking from products to their orders must allow for a
		/// missing list.
		/// </summary>
		public List<StandingOrder> standingOrders;
	}
	
	public class StandingItems
	{
		public string nextStandingOrderTransactionDay;
		public List<StandingOrderProduct> standingOrderProducts;
	}
	
	public class StandingResult
	{
		public List<StandingItems> items;
		public string metaData;
	}
	
	public class UpdateStandingData
	{
		public string amount;
		public string isoCurrencyCode;
		public string lastExecutionDate;
		public string processContextId;
		public string recipientIban;
		public string recipientName;
		public string remittanceInfo;
	}
	public class CreateStandingData
	{
		public string amount;
		public string isoCurrencyCode;
		public string paymentInterval;
		public string lastExecutionDate;
		/// <summary>
		/// The same processContextId field name also appears on UpdateStandingData and
		/// SubmitOrderRequest.
		/// </summary>
		public string processContextId;
		public string productBranch;
		public string recipientIban;
		public string recipientName;
		public string reference;
		public string technicalAccountNumber;
		public string validFrom;
	}
	
	public class StandingData
	{
		/// <summary>
		/// The error here is a plain string, whereas ChallengeRequest carries a ChallengeError
		/// object with a code and a message.
		/// </summary>
		public string error;
		public StandingResult result;
	}
	
	public class ChallengePhotoTan
	{
		public string picture;
	}
	
	public class ChallengeRequestItem
	{
		public string recipientBankName;
		public string selectedTanMethod;
		public string errorMessage;
		/// <summary>
		/// Null unless set; the picture it holds is kept as a string.
		/// </summary>
		public ChallengePhotoTan photoTanData;
	}
	
	public class ChallengeRequestResult
	{
		public List<ChallengeRequestItem> items;
		public string metaData;
	}
	
	public class ChallengeError
	{
		public string code;
		public string message;
	}
	
	public class ChallengeRequest
	{
		public ChallengeError error;
		public ChallengeRequestResult result;
	}
	
	public class SubmitOrderRequest
	{
		public string tanValue;
		public string processContextId;
	}
	
	public class SubmitTransferOrderRequest
	{
		/// <summary>
		/// The fields here are processId and tan, not processContextId and tanValue as in
		/// SubmitOrderRequest, so the two classes are not interchangeable.
		/// </summary>
		public string processId;
		public string tan;
		public string paymentAction;
	}
	
}
