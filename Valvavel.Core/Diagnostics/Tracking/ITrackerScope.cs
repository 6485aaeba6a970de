using System;

namespace Valvavel.Core.Diagnostics.Tracking
{
    /// <summary>
    /// One timed run of a method: <see cref="Check"/> notes a step, disposing ends the run.
    /// </summary>
    public interface ITrackerScope : IDisposable
    {
        void Check(string step);
    }
}
