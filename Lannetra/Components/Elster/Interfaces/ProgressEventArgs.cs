using System;
namespace Lannetra.Components.Elster.Interfaces
{
    /// <summary>
    /// Represents the Progress Event Args
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        /// <summary>
        /// Ctor for Progress
        /// </summary>
        /// <param name="percent">current progress in percent</param>
        public ProgressEventArgs(int percent)
        {
            // Stored unchecked, so values below 0 or above 100 pass through.
            CurrentProgressPercent = percent;
        }

        /// <summary>
        /// current progress
        /// </summary>
        public int CurrentProgressPercent
        {
            get;
            // Internal setter: only this assembly can change the percentage after construction, so
            // event subscribers can read it but not overwrite it.
            internal set;
        }
    }
}
