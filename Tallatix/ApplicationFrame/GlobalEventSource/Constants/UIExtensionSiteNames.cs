namespace Tallatix.ApplicationFrame.GlobalEventSource.Constants
{
    /// <summary>
    /// Enthält die Namen der erweiterbaren UI-Bereiche in dieser Applikation.
    /// </summary>
    /// <example>
    /// this.Workspaces.DoExtensions()
    /// </example> 
    public class UIExtensionSiteNames : IuiExtensionSiteNames
    {
    }
}
