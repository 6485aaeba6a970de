/*
 * Registry security levels, plus markers for an unset value or a missing tree.
 */
namespace Lannetra.Components.Mail.Outlook
{
   public enum OutlookRegistrySecuritySetting
   {
      AskAll = 0,
      Default = 1,
      AllowAll = 2,
      NotSet = 3,
      TreeNotFound = 4
   };
}
