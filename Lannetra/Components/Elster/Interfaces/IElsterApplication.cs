namespace Lannetra.Components.Elster.Interfaces
{
    /// <summary>
    /// Wrapper class for any of Elster's supported applications.
    /// </summary>
    public interface IElsterApplication
    {
        /// <summary>
        /// Id of the application, see definition enum: ElsterProgramId
        /// </summary>
        ElsterProgramId ProgramId { get; set; }

        /// <summary>
        /// Program Name
        /// </summary>
        string ProgramName { get; set; }

        /// <summary>
        /// Application Data Path
        /// </summary>
        string DataPath { get; set; }

        /// <summary>
        /// Application Title
        /// </summary>
        string ApplicationTitle { get; set; }

        /// <summary>
        /// Ordering number of the application
        /// </summary>
        string MaterialNumber { get; set; }

        /// <summary>
        /// Serial Number of the application
        /// </summary>
        string UserId { get; set; }
    }
}
