/*
 * Event data reporting progress while LDC files are searched: how many there are in total, and the
 * index and name of the one being handled.
 */
using System;

namespace Tallatix.InternetUpdate.BL
{
    public class SearchProgressEventArgs : EventArgs
    {
        public int TotalLdcCount { get; set; }
        public int CurrentLdcIndex { get; set; }
        public string CurrentLdcName { get; set; }
        public SearchProgressEventArgs(int totalLdcCount, int currentLdcIndex, string currentLdcName)
        {
            TotalLdcCount = totalLdcCount;
            CurrentLdcIndex = currentLdcIndex;
            CurrentLdcName = currentLdcName;
        }
    }
}
