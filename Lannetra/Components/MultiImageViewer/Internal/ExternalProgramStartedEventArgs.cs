/*
 * Carries the result of launching an external program for a file; Success starts false, and only
 * code in this assembly can set the properties.
 */
using System;

namespace Lannetra.Components.MultiImageViewer.Internal
{
    public class ExternalProgramStartedEventArgs : EventArgs
    {
        public ExternalProgramStartedEventArgs()
        {
            Success = false;
        }

        public bool Success { get; internal set; }
        public string ProgramName { get; internal set; }
        public string PathToFile { get; internal set; }
        public int ProcessId { get; internal set; }
        public string Reason { get; internal set; }
    }
}
