using System;
using System.Collections;

namespace Tallatix.BusinessComponents.Core.Services
{
  /// <summary>
  /// Liste von BusinessErrors für Fehlersimulation
  /// </summary>
  [Serializable]
  public class BusinessErrorList
  {
    /// <summary>
    /// Liste der Fehler.
    /// </summary>
    private ArrayList arrayEntries = new ArrayList();

    /// <summary>
    /// Konstruktor.
    /// </summary>
    public BusinessErrorList()
    {
    }

    /// <summary>
    /// Anzahl der Fehler.
    /// </summary>
    public int Count
    {
      // Entries are kept in insertion order and duplicates are kept, so Count includes repeats.
      get { return arrayEntries.Count; }
    }

    /// <summary>
    /// Alles löschen.
    /// </summary>
    public void Clear()
    {
      arrayEntries.Clear();
    }

    /// <summary>
    /// Zugriff über den Index.
    /// </summary>
    public BusinessError this[int index]
    {
      // Throws ArgumentOutOfRangeException when index is outside 0..Count-1, and
      // InvalidCastException if a stored entry is not a BusinessError.
      get { return (BusinessError)(arrayEntries[index]); }
    }

    /// <summary>
    /// Fehler hinzufügen.
    /// </summary>
    /// <param name="error">Fehler.</param>
    public void Add(BusinessError error)
    {
      // Null is accepted and stored, so readers of the list may see null entries.
      arrayEntries.Add(error);
    }
  }
}
