/*
 * Keeps one LightSwitch data workspace per thread, created from the current application. A cached
 * workspace is reused only while its details object passes CheckAccess for the calling thread;
 * otherwise, or when none exists yet, a new one replaces it.
 */
using System;
using Microsoft.LightSwitch;
using Microsoft.LightSwitch.Framework.Base;

namespace DevExpress.XtraReports.LightSwitch.Server {
    public static class DataWorkspaceProvider {
        [ThreadStatic]
        private static IDataWorkspace dataWorkspace;
        public static IDataWorkspace Current {
            get {
                if (dataWorkspace == null ||
                    !(((Microsoft.LightSwitch.Threading.IDispatcherObject)dataWorkspace.Details).CheckAccess())) {
                    IApplication appFramework = ApplicationProvider.Current;
                    dataWorkspace = appFramework.CreateDataWorkspace();
                }
                return dataWorkspace;
            }
        }
    }
}
