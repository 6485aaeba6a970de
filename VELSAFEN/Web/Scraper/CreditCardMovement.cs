/*
 * Holds one credit card movement as public fields, with net and gross amounts each paired with its
 * own currency and credit flag.
 */
namespace VELSAFEN.Web.Scraper;

using System;

public class CreditCardMovement
{
    /// <summary>
    /// The null! initializers only silence nullable warnings; these strings stay null until
    /// assigned.
    /// </summary>
    public string executingAccountNumber = null!;
    public DateTime bookingDate;
    public DateTime validityDate;
    public string purpose = null!;
    public string currencyNet = null!;
    public decimal amountNet;
    public string amountNetCreditFlag = null!;
    public string currencyGross = null!;
    public decimal amountGross;
    public string amountGrossCreditFlag = null!;
    public bool booked;
}
