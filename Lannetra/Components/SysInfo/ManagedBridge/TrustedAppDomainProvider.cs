/*
 * Shares one static AppDomain among all live instances through a reference count: the first
 * constructor creates it, and the Dispose that brings the count back to zero unloads it. The
 * domain's base folder is a fixed subfolder of machine-wide application data when the managed
 * SysInfo assembly is there, and this assembly's own folder otherwise. Derived classes reach the
 * domain through the protected static field.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Lannetra.Components.SysInfo.ManagedBridge
{
    public class TrustedAppDomainProvider : IDisposable
    {
        protected static AppDomain _appDomain = null;
        private static int _iRefCount = 0;

        // Set once this instance has given back its share of the domain.
        private bool _released = false;

        public TrustedAppDomainProvider()
        {
            if (_iRefCount == 0)
            {
                CreateTrustedAppDomain();
            }
            _iRefCount++;
        }

        protected void CreateTrustedAppDomain()
        {
            AppDomainSetup appDomainSetup = new AppDomainSetup();

            appDomainSetup.ApplicationBase = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            appDomainSetup.ApplicationBase = Path.Combine(appDomainSetup.ApplicationBase, "Tallatix");
            appDomainSetup.ApplicationBase = Path.Combine(appDomainSetup.ApplicationBase, "SysInfo");

            if (!File.Exists(Path.Combine(appDomainSetup.ApplicationBase, "Lannetra.Components.SysInfo.Managed.dll")))
            {
                // Falling back keeps the domain usable when nothing is installed under application
                // data.
                appDomainSetup.ApplicationBase = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            }

            _appDomain = AppDomain.CreateDomain("Trusted ManagedBridge Proxy Domain", null, appDomainSetup);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                destructor();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void destructor()
        {
            // A second Dispose of the same instance gives nothing back again.
            if (_released)
            {
                return;
            }
            _released = true;
            _iRefCount--;
            if (_iRefCount == 0)
            {
                // Unloading only at zero keeps other instances' proxies working, and clearing the
                // field lets the next constructor build a fresh domain.
                AppDomain.Unload(_appDomain);
                _appDomain = null;
            }
        }
    }

}
