/*
 * Holds the names of running programs that block installation, together with the prompt shown to
 * the user about them.
 */
using System;

namespace Tallatix.InternetUpdate.BL
{
    public class RunningProcessesResult
    {
        private const string AllWindowTitlesFoundMessage = "Bitte beenden Sie dieses Programm, damit die Installation ausgeführt werden kann: ";
        private const string NotAllWindowTitlesFoundMessage = "Bitte beenden Sie alle Tallatix-Programme, damit die Installation ausgeführt werden kann. ";

        public string RunningProcessesNames { get; private set; }
        public string RunningProcessesMessage { get; private set; }

        /// <summary>
        /// The names are appended on a new line only when every window title was found; otherwise
        /// the generic request to close all programs is used, and the names appear only in
        /// RunningProcessesNames.
        /// </summary>
        public RunningProcessesResult(string runningProcessesNames, bool allWindowTitlesFound)
        {
            RunningProcessesNames = runningProcessesNames;

            if (allWindowTitlesFound)
            {
                RunningProcessesMessage = AllWindowTitlesFoundMessage + Environment.NewLine + RunningProcessesNames;
            }
            else
            {
                RunningProcessesMessage = NotAllWindowTitlesFoundMessage;
            }
        }
    }
}
