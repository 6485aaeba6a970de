using System.Globalization;

namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// The host product's data, read from the context help (see Environment.ProductInfo).
    /// </summary>
    public class ProductInfo
    {
        public string Product { get; set; }

        public string ProductId9Digit { get; set; }

        public string Version { get; set; }

        public string Components { get; set; }

        public string SystemId { get; set; }

        public string Application { get; set; }

        public string LicenseKey { get; set; }

        public string SerialNumber { get; set; }

        public bool UpdateGuaranteeModel { get; set; }

        public override string ToString()
        {
            // The licence key is never written out, only whether it is set.
            return string.Format(CultureInfo.InvariantCulture,
                "Product={0}, ProductId9Digit={1}, Version={2}, Components={3}, SystemId={4}, Application={5}, LicenseKey={6}, SerialNumber={7}, UpdateGuaranteeModel={8}",
                Product, ProductId9Digit, Version, Components, SystemId, Application,
                string.IsNullOrEmpty(LicenseKey) ? string.Empty : "***", SerialNumber, UpdateGuaranteeModel);
        }
    }
}
