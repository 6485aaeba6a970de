using System;

namespace Tallatix.BusinessComponents.Core.Services
{
  /// <summary>
  /// Zusatzinformationen, die über die Geschäftsprozessschicht zwischen Clients und Komponenten ausgetauscht werden.
  /// </summary>
  [Serializable]
  public class BusinessComponentArgs
  {
    private int _companyId;
    /// <summary>
    /// Created with the args so Errors is never null; it has no setter, so callers add to this one
    /// list instead of replacing it.
    /// </summary>
    private BusinessErrorList _errors = new BusinessErrorList();

    /// <summary>
    /// Konstruktor.
    /// </summary>
    public BusinessComponentArgs()
    {
    }

    /// <summary>
    /// Kennung der Firma, die von der Komponente verwendet werden soll.
    /// </summary>
    public int CompanyId
    {
      // Zero until a caller sets it; nothing here checks that the value names an existing company.
      get { return _companyId; }
      set { _companyId = value; }
    }

    /// <summary>
    /// Liste von BusinessErrors für Fehlersimulation.
    /// </summary>
    public BusinessErrorList Errors
    {
      get { return _errors; }
    }
  }
}
