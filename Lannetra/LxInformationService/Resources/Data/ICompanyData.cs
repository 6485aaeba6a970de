using System.Collections.Generic;
using Lannetra.LxInformationService.Resources.Representation;

namespace Lannetra.LxInformationService.Resources.Data
{
    /// <summary>
    ///     Verwaltet Informationen über Firmen (CompanyRepresentation), die in memory oder auf die Platte
    ///     gespeichert werden können.
    /// </summary>
    public interface ICompanyData
    {
        /// <summary>
        ///     Zugriffsfunktion auf die aktuelle Liste
        /// </summary>
        /// <returns></returns>
        List<CompanyRepresentation> CompanyList();

        /// <summary>
        ///     Anwendung + Firma auf Basis des Hashes finden
        /// </summary>
        /// <param name="application"></param>
        /// <param name="id">Hashwert</param>
        /// <returns></returns>
        CompanyRepresentation Get(string application, string id);

        /// <summary>
        ///     Inhalt der internen Liste hart ändern. Wird für die Unittest verwendet.
        /// </summary>
        /// <param name="list"></param>
        void ChangeDataListTo(List<CompanyRepresentation> list);

        /// <summary>
        ///     Laden der Daten
        /// </summary>
        void LoadData();

        /// <summary>
        ///     Speichern der Firmenliste
        /// </summary>
        void SaveData();


        /// <summary>
        /// Fügt manuel eine Firma hinzu
        /// </summary>
        /// <param name="name"></param>
        /// <param name="folder"></param>
        /// <param name="isSample"></param>
        /// <param name="application"></param>
        void Add(string name, string folder, bool isSample, string application);

        /// <summary>
        /// Human-readable description of where the data lives, for display only.
        /// </summary>
        string StorageInfo { get; }

    }
}
