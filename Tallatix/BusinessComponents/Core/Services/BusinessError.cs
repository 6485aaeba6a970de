using System;

namespace Tallatix.BusinessComponents.Core.Services
{
  /// <summary>
  /// Die BusinessErrorKlasse charakterisiert reproduzierbare Fehler während der Bearbeitung von Services.
  /// </summary>
  [Serializable]
  public class BusinessError
  {
    private BusinessErrorType _businessErrorType;
    private int _errorNumber;
    private string _errorDescription;

    /// <summary>
    /// Genauere Beschreibung des Fehlers
    /// </summary>
    public string ErrorDescription
    {
      get { return _errorDescription; }
      set { _errorDescription = value; }
    }
    /// <summary>
    /// Konstruktor.
    /// </summary>
    /// <param name="errorNumber">Fehlernummer.</param>
    public BusinessError(int errorNumber)
    {
      // The one-argument form always classifies the entry as an Error, never a Warning or Remark.
      this.BusinessErrorType = BusinessErrorType.Error;
      this.ErrorNumber = errorNumber;
    }

    /// <summary>
    /// Konstruktor.
    /// </summary>
    /// <param name="errorType">Art des Fehlers (Fehler, Warnung, etc.).</param>
    /// <param name="errorNumber">Fehlernummer.</param>
    public BusinessError(BusinessErrorType errorType, int errorNumber)
    {
      this.BusinessErrorType = errorType;
      this.ErrorNumber = errorNumber;
    }

    /// <summary>
    /// Fehlernummer.
    /// </summary>
    public int ErrorNumber
    {
      get { return _errorNumber; }
      set { _errorNumber = value; }
    }

    /// <summary>
    /// Art des Fehlers (Fehler, Warnung, etc.).
    /// </summary>
    public BusinessErrorType BusinessErrorType
    {
      get { return _businessErrorType; }
      set { _businessErrorType = value; }
    }
    /// <summary>
    /// Konstruktor.
    /// </summary>
    /// <param name="errorType">Art des Fehlers (Fehler, Warnung, etc.).</param>
    /// <param name="errorNumber">Fehlernummer.</param>
    /// <param name="errorDescription">Fehlerbeschreibung</param>
    public BusinessError(BusinessErrorType errorType, int errorNumber, string errorDescription)
    {
      this.BusinessErrorType = errorType;
      this.ErrorNumber = errorNumber;
      // Only this constructor sets a description; the other two leave it null.
      this.ErrorDescription = errorDescription;
    }
  }
}
