/*
 * Declares the COM-visible contract for the registration dialog. Callers fill in the product
 * properties, then call StartRegistration or IsRegistered, and can read the outcome of the last
 * dialog run from RegistrationResult; IDisposable lets them release that dialog when done.
 */
using System;
using System.Runtime.InteropServices;

namespace Lannetra.Components.Registration
{
    [ComVisible(true)]
    [Guid("F0F085A0-B8A0-49E1-8C61-03DB07791BAB")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRegistrationWizard : IDisposable
    {
        string ProductName { get; set; }
        string MaterialNumber { get; set; }
        string Variant { get; set; }
        string Version { get; set; }
        string SerialNumber { get; set; }
        string DatabaseGuid { get; set; }
        DateTime InstallDate { get; set; }
        string ProductXmlDirectoryPath { get; set; }
        RegistrationResult RegistrationResult { get; }
        RegistrationResult StartRegistration();
        bool IsRegistered();
    }
}
