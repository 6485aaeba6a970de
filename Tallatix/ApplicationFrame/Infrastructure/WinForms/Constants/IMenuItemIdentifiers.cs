namespace Tallatix.ApplicationFrame.Infrastructure.WinForms.Constants
{
    /// <summary>
    /// Contains main menu identifiers stuff for use in menu distribution and extension
    /// </summary>
    public class IMenuItemIdentifiers
    {
    }
}
