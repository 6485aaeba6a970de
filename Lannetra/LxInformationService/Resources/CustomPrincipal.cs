/*
 * Principal carrying a user name, with a generic identity of that name and a single fixed role
 * check.
 */
using System;
using System.Security.Principal;

namespace Lannetra.LxInformationService.Resources
{
    /// <summary>
    /// Custom Principal
    /// </summary>

    public class CustomPrincipal : IPrincipal
    {
        public CustomPrincipal(string userName)
        {
            UserName = userName;
            Identity = new GenericIdentity(userName);
        }

        public string UserName { get; set; }
        public IIdentity Identity { get; set; }

        public bool IsInRole(string role)
        {
            // Case-sensitive ordinal match: only the exact role "user" is granted, and a null role
            // throws NullReferenceException.
            if (role.Equals("user"))
            {
                return true;
            }
            return false;
        }
    }
}
