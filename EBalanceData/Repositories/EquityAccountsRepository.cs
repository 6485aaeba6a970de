using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

using EBalanceData.Common;
using EBalanceData.Model;
using EBalanceData.Model.Enums;
using EBalanceData.Resources;

namespace EBalanceData.Repositories
{
  /// <summary>
  /// Verwaltet Daten des Eigenkapitalspiegels
  /// </summary>
  public class EquityAccountsRepository
  {
    #region Singleton

    private static EquityAccountsRepository _instance;

    private EquityAccountsRepository()
    {
    }

    /// <summary>
    /// Liefert die einzige Instanz des Repositories
    /// </summary>
    public static EquityAccountsRepository Instance
    {
      get
      {
        if (_instance == null)
        {
          _instance = new EquityAccountsRepository();
        }
        return _instance;
      }
    }

    /// <summary>
    /// Verwirft die aktuelle Instanz
    /// </summary>
    public static void Reset()
    {
      // The next access to Instance creates a new repository.
      _instance = null;
    }

    #endregion Singleton

    #region Schnittstellen

    /// <summary>
    /// Liefert für einen Gesellschafter die Felder des Eigenkapitalspiegels 
    /// </summary>
    /// <param name="shareholder">Gesellschafter</param>
    /// <returns>Datenstruktur für den Eigenkapitalspiegels des Gesellschafters</returns>
    public EquityAccount GetEquityAccounts(Shareholder shareholder)
    {
      EquityAccount equityAccounts = null;
      if (shareholder != null)
      {
        switch (shareholder.ShareholderType)
        {
          case ShareholderGroup.UnlimitedPartner:
            // Eigenkapitalspiegel für "Voll haftende Gesellschafter"
            equityAccounts = (EquityAccount)GaapElementsRepository.Instance.GetGaapElementById("de-gaap-ci_table.kke.allKindsOfEquityAccounts.unlimitedPartners");
            break;

          case ShareholderGroup.LimitedPartner:
            // Eigenkapitalspiegel für "Beschränkt haftende Gesellschafter"
            equityAccounts = (EquityAccount)GaapElementsRepository.Instance.GetGaapElementById("de-gaap-ci_table.kke.allKindsOfEquityAccounts.limitedPartners");
            break;

          default:
            break;
        }

        // An unknown shareholder type finds no table, and null is returned.
        if (equityAccounts != null)
        {
          SetValuesToEquityAccounts(shareholder, equityAccounts);
          SetReadOnlyToEquityAccount(equityAccounts);
        }
      }

      return equityAccounts;
    }

    /// <summary>
    /// Liefert die Daten für die allgemeinen Kennzahlen des Eigenkapitalspiegels
    /// </summary>
    /// <param name="shareholder">Gesellschafter</param>
    /// <returns>Datenstruktur für allgemeinen Kennzahlen des Eigenkapitalspiegels</returns>
    public EquityAccount GetAllKindsOfEquityAccounts(Shareholder shareholder)
    {
      EquityAccount equityAccounts = null;
      if (shareholder != null)
      {
        string equityAccountsPrefix = string.Empty;
        // allgemeine Kennzahlen des Eigenkapitalspiegels
        equityAccounts = (EquityAccount)GaapElementsRepository.Instance.GetGaapElementById("de-gaap-ci_table.kke.allKindsOfEquityAccounts");
        // The whole general table is always loaded. The shareholder type only narrows which of its
        // figures get stored values, and no read-only flags are set here.
        switch (shareholder.ShareholderType)
        {
          case ShareholderGroup.UnlimitedPartner:
          // Eigenkapitalspiegel für "Voll haftende Gesellschafter"
          equityAccountsPrefix = "de-gaap-ci_table.kke.allKindsOfEquityAccounts.unlimitedPartners";
            break;

          case ShareholderGroup.LimitedPartner:
          // Eigenkapitalspiegel für "Beschränkt haftende Gesellschafter"
          equityAccountsPrefix = "de-gaap-ci_table.kke.allKindsOfEquityAccounts.limitedPartners";
            break;

          default:
            break;
        }

        if (equityAccounts != null)
        {
          SetValuesToEquityAccounts(shareholder, equityAccounts, equityAccountsPrefix);
        }
      }

      return equityAccounts;
    }

    /// <summary>
    /// Speichert die Werte für das EigeneKapitalspiegelfeld
    /// </summary>
    /// <param name="shareholder">Geselllschafter</param>
    /// <param name="equityAccount">Kennzahl des Eigenkapitalspiegels für den Gesellschafter</param>
    public void SaveEquityAccount(Shareholder shareholder, EquityAccount equityAccount)
    {
      if (shareholder != null && equityAccount != null)
      {
        SaveEquityAccountsInFile(shareholder, equityAccount);
      }
    }

    /// <summary>
    /// Löscht die Werte des Kennzahl des Eigenkapitalspiegels
    /// </summary>
    /// <param name="shareholder">Geselllschafter</param>
    /// <param name="equityAccount">Kennzahl des Eigenkapitalspiegels für den Gesellschafter</param>
    public void DeleteEquityAccount(Shareholder shareholder, EquityAccount equityAccount)
    {
      if (shareholder != null && equityAccount != null)
      {
        DeleteEquityAccountsFromFile(shareholder, equityAccount);
      }
    }

    /// <summary>
    /// Gibt für das EigenkapitalspiegelFeld den Hinweis zum ermitteln des Wertes
    /// </summary>
    /// <param name="equityAccount">Kennzahl des Eigenkapitalspiegels</param>
    /// <returns>Hinweis</returns>
    public string GetEquityAccountHint(EquityAccount equityAccount)
    {
      // Only calculated figures have a hint; all others and null yield an empty string.
      if (equityAccount != null && equityAccount.IsCalculated)
      {
        return string.Format(CultureInfo.CurrentCulture, Resource.Hint_EquityAccount, equityAccount.Name);
      }

      return string.Empty;
    }

    #endregion Schnittstellen

    #region Interne Hilfsfunktion

    /// <summary>
    /// Setzt die Werte der Felder des Eigenkapitalspiegel
    /// </summary>
    /// <param name="shareholder">Geselllschafter</param>
    /// <param name="equityAccount">Kennzahl des Eigenkapitalspiegels für den Gesellschafter</param>
    /// <param name="equityAccountsPrefix">Prefix der Ids der zu befüllenden Kennzahlen</param>
    private static void SetValuesToEquityAccounts(Shareholder shareholder, EquityAccount equityAccount, string equityAccountsPrefix = "")
    {
      XElement section = GetSection(FilesManager.GetEquityAccountsData());

      // Clears the figures before the stored values are applied, so fields without a saved entry
      // do not carry values from an earlier load.
      equityAccount.Reset();

      if (section != null)
      {
        // Die Kennzahlen für den Gesellschafter
        XElement xShareholder = section.GetElement("Shareholder", "Occurrence", shareholder.Occurrence.ToString(CultureInfo.CurrentCulture));

        // Kennzahlen sortiert nach der ReihenfolgeIndex (von unten nach oben)
        foreach (EquityAccount eqAccount in equityAccount.Descendants().Cast<EquityAccount>().OrderByDescending(e => e.PresentationLevel))
        {
          // Without a stored entry for this shareholder, SetValues is never called, so all fields
          // keep the state left by Reset.
          if (xShareholder != null)
          {
            // Only ids starting with the prefix receive stored values; all others get
            // SetValues(null). The default empty prefix matches every id, because StartsWith with
            // an empty string is always true.
            XElement xEquityAccount = (eqAccount.Id.StartsWith(equityAccountsPrefix, StringComparison.OrdinalIgnoreCase) ? xShareholder.GetElement("KindsOfEquityAccounts", "Id", eqAccount.Id) : null);
            eqAccount.SetValues(xEquityAccount);
          }
        }
      }
    }

    /// <summary>
    /// Speichert die interenen Daten der KennzahlenÜbersicht eines Gesellschafters
    /// </summary>
    /// <param name="shareholder">Geselllschafter</param>
    /// <param name="equityAccount">Kennzahl des Eigenkapitalspiegels für den Gesellschafter</param>
    private static void SaveEquityAccountsInFile(Shareholder shareholder, EquityAccount equityAccount)
    {
      XDocument document = FilesManager.GetEquityAccountsData();
      XElement parent = GetSection(document);

      // The occurrence key is formatted the same way in load, save and delete. A different format
      // would make lookups miss existing entries.
      string occurrence = shareholder.Occurrence.ToString(CultureInfo.CurrentCulture);

      // passenden Gesellschafter suchen
      XElement xShareholder = parent.GetElement("Shareholder", "Occurrence", occurrence);
      if (xShareholder == null)
      {
        // neuen Gesellschafter anlegen
        xShareholder = new XElement("Shareholder");
        xShareholder.Add(new XAttribute("Occurrence", occurrence));
        parent.Add(xShareholder);
      }

      // Kennzahl des Eigenkapitalspiegels suchen
      XElement xEquityAccount = xShareholder.GetElement("KindsOfEquityAccounts", "Id", equityAccount.Id);
      if (xEquityAccount != null)
      {
        // bestehenden Wert löschen 
        xEquityAccount.Remove();
      }
      xShareholder.Add(equityAccount.GetValuesAsXml());

      FilesManager.SetEquityAccountsData(parent.Document);
    }

    /// <summary>
    /// Löscht die einer Kennzahlen des EigenenKapital für einen Gesellschafter
    /// </summary>
    /// <param name="shareholder">Geselllschafter</param>
    /// <param name="equityAccount">Kennzahl des Eigenkapitalspiegels für den Gesellschafter</param>
    private static void DeleteEquityAccountsFromFile(Shareholder shareholder, EquityAccount equityAccount)
    {
      XDocument document = FilesManager.GetEquityAccountsData();
      XElement parent = GetSection(document);

      string occurrence = shareholder.Occurrence.ToString(CultureInfo.CurrentCulture);

      // passenden Gesellschafter suchen
      XElement xShareholder = parent.GetElement("Shareholder", "Occurrence", occurrence);
      // As in saving, a missing shareholder element is created, so the file is written even when
      // there was nothing to remove.
      if (xShareholder == null)
      {
        // neuen Gesellschafter anlegen
        xShareholder = new XElement("Shareholder");
        xShareholder.Add(new XAttribute("Occurrence", occurrence));
        parent.Add(xShareholder);
      }

      // Kennzahl des Eigenkapitalspiegels suchen
      XElement xEquityAccount = xShareholder.GetElement("KindsOfEquityAccounts", "Id", equityAccount.Id);
      if (xEquityAccount != null)
      {
        // bestehenden Wert löschen 
        xEquityAccount.Remove();
      }

      FilesManager.SetEquityAccountsData(document);
    }

    /// <summary>
    /// Liefert den Hauptknoten für den Eigenkapitalspiegel
    /// </summary>
    /// <param name="xDocument">Aktuelles XDocument für den EigenkapitalspiegelDaten</param>
    /// <returns>Xml-Element mit den Daten</returns>
    private static XElement GetSection(XDocument xDocument)
    {
      AmountType amountType = GcdElementsRepository.Instance.GetAmountType();

      // With no stored file, a fresh document with the root element is built. Every amount type
      // gets its own EquityAccounts section under that root.
      if (xDocument == null)
      {
        // soone Datei existiert noch nicht
        xDocument = new XDocument();
        XElement section = new XElement("EBalanceEquityAccounts");
        xDocument.Add(section);
      }

      XElement output = xDocument.GetElement("EquityAccounts", "AmountType", amountType.GetDescription());

      // prüfen ob die passende Applikation schon existiert
      if (xDocument.Root != null && output == null)
      {
        // nicht gefunden
        output = new XElement("EquityAccounts");
        output.SetAttributeValue("AmountType", amountType.GetDescription());
        xDocument.Root.Add(output);

        // ergänzen file
        FilesManager.SetEquityAccountsData(xDocument);
      }

      // Null only when the passed document has no root element.
      return output;
    }

    /// <summary>
    /// Setzt die Eigenschaft ReadOnly für den Eigenkapitalspiegelfelder in Abhängigkeit von der Befüllung
    /// </summary>
    /// <param name="equityAccount">Kennzahl des Eigenkapitalspiegels für den Gesellschafter</param>
    private void SetReadOnlyToEquityAccount(EquityAccount equityAccount)
    {
      // A value lives either on the parent figure or on its children. Once any child has a value,
      // the parent becomes read-only and the children stay editable. With no child value, the
      // children are read-only only when the parent itself has a value.
      equityAccount.ReadOnly = equityAccount.children.Cast<EquityAccount>().Any(c => c.HasValue);

      foreach (EquityAccount child in equityAccount.children.Cast<EquityAccount>())
      {
        child.ReadOnly = !equityAccount.ReadOnly && equityAccount.HasValue;
      }
    }

    #endregion Interene Hilfsfunktion
  }
}
