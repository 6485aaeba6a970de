namespace Tallatix.ApplicationFrame.GlobalEventSource.Constants
{
    /// <summary>
    /// Constants class for CompositeCommand names
    /// </summary>
    public class CommandNames : ICommandNames
    {
    }
}
