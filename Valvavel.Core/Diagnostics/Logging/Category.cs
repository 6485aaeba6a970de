namespace Valvavel.Core.Diagnostics.Logging
{
    /// <summary>
    /// Area a log entry belongs to; written in front of the message.
    /// </summary>
    public enum Category
    {
        Generic
    }
}
