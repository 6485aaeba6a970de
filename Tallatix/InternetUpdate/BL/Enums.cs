namespace Tallatix.InternetUpdate.BL
{
    /// <summary>
    /// Where an update is downloaded from: the maker's former update server or its cloud.
    /// </summary>
    public enum ServerSource
    {
        Legacy,
        Cloud
    }

    /// <summary>
    /// Customers an update is meant for.
    /// </summary>
    public enum TargetGroupEnum
    {
        All,
        None,
        UpdateGuaranteeModel
    }

    /// <summary>
    /// How a program is started after its update: [manual/automatic], default is manual.
    /// </summary>
    public enum StartupMode
    {
        Default,
        NonSilent
    }

    /// <summary>
    /// What the update manager does by itself with the updates it finds.
    /// </summary>
    public enum UpdateMode
    {
        DownloadMode,
        InstallMode
    }

    /// <summary>
    /// Results of a feed download.
    /// </summary>
    public enum FEED_ITEM_STATE
    {
        STATE_FEED_UP_TO_DATE,
        STATE_UPDATE_AVAILABLE
    }

    /// <summary>
    /// Result of a download, told to the usage tracking.
    /// </summary>
    public enum TrackingEvent
    {
        Success,
        Retry,
        Error
    }
}
