using System.Linq;

namespace Lannetra.Components.ElsterObjects
{
    public enum ElsterAssessmentPeriod
    {
        /// <summary>
        /// Zero means no period was chosen.
        /// </summary>
        None = 0,
        /// <summary>
        /// Year 2012 is the lowest supported Year from ERiC
        /// </summary>
        Year2012 = 2012,
        /// <summary>
        /// Each member's value equals its year, so casting an int year gives the matching member.
        /// </summary>
        Year2013 = 2013,
        Year2014 = 2014,
        Year2015 = 2015
    }

    /// <summary>
    /// Thumbs from the Eric Validation Return Value
    /// </summary>
    public enum ElsterStatus
    {
        /// <summary>
        /// The Datashema is without errors and may be transferred.
        /// </summary>
        Valid = 0,
        /// <summary>
        /// The Datashema contains no errors aber may be warnings.
        /// </summary>
        Warning = 1,
        /// <summary>
        /// The Datashema contains errors and may not be transferred.
        /// </summary>
        Error = 2
    }
}
