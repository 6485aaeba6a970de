using System.Collections.Generic;

namespace Lannetra.LxInformationService.Model.Model
{
    /// <summary>
    /// Contract for application details, with a short name, a display name and the data and
    /// database folder paths.
    /// </summary>
    public interface IApplication
    {
        /// <summary>
        /// Shortname of the application.
        /// </summary>
        string application { get; set; }

        /// <summary>
        /// Displayname of the application
        /// </summary>
        string applicationDisplayName { get; set; }

        /// <summary>
        /// Path for the data folder.
        /// </summary>
        string dataPath { get; set; }

        /// <summary>
        /// Path for the LxDB folder.
        /// </summary>
        string dbPath { get; set; }
    }

    /// <summary>
    /// Contract for a company record, whose members the Company class implements one for one.
    /// </summary>
    public interface ICompany
    {
        string name { get; set; }

        string folder { get; set; }

        string application { get; set; }

        bool samplecompany { get; set; }
    }

    /// <summary>
    /// Leaves out secret, so code typed against this interface never reaches it.
    /// </summary>
    public interface ISubscription
    {
        string url { get; set; }
        string description { get; set; }
        int id { get; set; }
        IEnumerable<string> filters { get; set; }
    }
}
