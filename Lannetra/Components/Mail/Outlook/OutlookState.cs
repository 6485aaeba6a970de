/*
 * Internal install and configuration state of the mail client.
 */
namespace Lannetra.Components.Mail.Outlook
{
   internal enum OutlookState
   {
      InstalledAndConfigured = 0,
      NotInstalled = 1,
      NotConfigured = 2
   }
}
