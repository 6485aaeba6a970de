/*
 * Shares one separate AppDomain among all instances through a static reference count. The first
 * constructor creates the domain, and each instance gives back its share once on Dispose. The last
 * release unloads the domain and clears the static reference, so subclasses may use _appDomain
 * only between construction and Dispose.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security;
using System.Security.Permissions;
using System.Security.Policy;
namespace EBanking.ScreenScraping.DDNetScrProxy
{
	public class TrustedAppDomainProvider : IDisposable
	{
        /// <summary>
        /// Shared by every instance and null once the count returns to zero.
        /// </summary>
        protected static AppDomain _appDomain;

        // Static members are 'eagerly' initialized
        private static Int32 _iRefCount = 0;

        // Set once this instance has given back its share of the domain.
        private Boolean _released = false;

		public TrustedAppDomainProvider()
		{
            if (_iRefCount == 0)
            {
                CreateTrustedAppDomain();
            }
            _iRefCount += 1;
		}

        private void ReleaseAppDomain()
        {
            // Makes a second Dispose on the same instance a no-op, so one instance can't lower the
            // count twice.
            if (_released)
            {
                return;
            }
            _released = true;
            _iRefCount -= 1;
            if (_iRefCount == 0)
            {
                AppDomain.Unload(_appDomain);
                _appDomain = null;
            }
        }

        protected void CreateTrustedAppDomain()
        {
            AppDomainSetup appDomainSetup = new AppDomainSetup();
            // The executing assembly's folder is the base, so the new domain can load this
            // assembly by name.
            appDomainSetup.ApplicationBase = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            Evidence evidence = null;

            // Code in the new domain gets an unrestricted permission set.
            PermissionSet permissionSet = new PermissionSet(PermissionState.Unrestricted);

            StrongName[] fullTrustAssemblies = new StrongName[0];

            _appDomain = AppDomain.CreateDomain("Trusted ScreenScraping Proxy Domain", evidence, appDomainSetup, permissionSet, fullTrustAssemblies);
        }

        protected virtual void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                ReleaseAppDomain();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
