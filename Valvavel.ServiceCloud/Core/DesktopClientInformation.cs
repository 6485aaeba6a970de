using System;
using System.Globalization;

namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// What the desktop authentication knows about an installation.
    /// </summary>
    public class DesktopClientInformation
    {
        public static DesktopClientInformation Empty
        {
            get
            {
                return new DesktopClientInformation
                {
                    InstallationDate = DateTime.MinValue,
                    SerialNumberRegistrationDate = DateTime.MinValue,
                    LicenseKey = string.Empty,
                    ProductId = string.Empty,
                    ProductVersion = string.Empty,
                    SerialNumber = string.Empty,
                    ProductId9Digit = string.Empty,
                    HardwareHash = string.Empty
                };
            }
        }

        public DateTime InstallationDate { get; set; }

        public DateTime SerialNumberRegistrationDate { get; set; }

        public string LicenseKey { get; set; }

        public string ProductId { get; set; }

        public string ProductVersion { get; set; }

        public string SerialNumber { get; set; }

        public string ProductId9Digit { get; set; }

        public string HardwareHash { get; set; }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture,
                "InstallationDate={0}, SerialNumber={1}, SerialNumberRegistrationDate={2}, ProductId={3}, ProductVersion={4}, ProductId9Digit={5}, HardwareHash={6}",
                InstallationDate, SerialNumber, SerialNumberRegistrationDate, ProductId, ProductVersion, ProductId9Digit, HardwareHash);
        }
    }
}
