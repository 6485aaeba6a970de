using System;

namespace Tallatix.ApplicationFrame.Infrastructure.WinForms.Constants
{
    /// <summary>
    /// Contains event topic names for ui commands in shell and manager.
    /// </summary>
    public class IEventTopicNames
    {
        /// <summary>EventTopic: Update of status information</summary>
        public const String StatusUpdate = "StatusUpdate";

        /// <summary>EventTopic: recalculate trainee no payments</summary>
        public const String UpdatePayItems = "TraineeNoPay.UpdatePayItems";

        /// <summary>Event: Show message box</summary>
        public const String ShowMessageBox = "ShowMessageBox";

        /// <summary>Event: Plausibility check</summary>
        public const String PlausibilityCheck = "TraineeNoPay.PlausibilityCheck";

        /// <summary>Event: update the workspace actions</summary>
        public const String WorkspaceStateChanged = "Shell.WorkspaceStateChanged";

        /// <summary>
        /// EventTopic: step update. Unlike the TraineeNoPay and Shell topics it has no prefix, so
        /// any other topic using the same string is the same topic.
        /// </summary>
        public const String UpdateStep = "UpdateStep";
    }
}
