using System;

namespace Tallatix.InternetUpdate.BL
{
    public delegate void UpdatesAvailableHandler(object sender, UpdatesAvailableEventArgs e);

    public delegate void SearchProgressHandler(object sender, SearchProgressEventArgs e);

    public delegate void NotificationISCConnectionHandler(object sender, NotificationISCConnectionEventArgs e);

    public delegate void FeedModifiedHandler(object sender, FeedModifiedEventArgs e);

    public class UpdatesAvailableEventArgs : EventArgs
    {
        public UpdatesAvailableEventArgs(int count, IContextMode manualMode)
        {
            Count = count;
            ManualMode = manualMode;
        }

        public int Count { get; private set; }

        public IContextMode ManualMode { get; private set; }
    }

    public class FeedModifiedEventArgs : EventArgs
    {
        public FeedModifiedEventArgs(string feedId, FEED_ITEM_STATE state)
        {
            FeedId = feedId;
            State = state;
        }

        public string FeedId { get; private set; }

        public FEED_ITEM_STATE State { get; private set; }
    }
}
