/*
 * Maps each Link value to the URL of a diagnostic or monitoring endpoint. Most URLs are the
 * platform's BasicCommandUrl plus a relative path. The rest are fixed absolute URLs. The AgService
 * URL adds product and version, which Environment.FillProductInfo fills on first use.
 */
using System;

namespace Valvavel.ServiceCloud.Core.UI.ServiceCloudDiagnose
{
    public class LinkTarget
    {
        /// <summary>
        /// Read once when the object is built, so later changes to the platform's URL are not seen;
        /// paths are appended by plain concatenation, adding no separator.
        /// </summary>
        private readonly string _baseUrl =
            ServiceCloudKernel.BusinessPlatform.BasicCommandUrl.OriginalString; 

        /// <summary>
        /// Each read builds a new Uri; a Link value not listed throws ArgumentException naming it.
        /// </summary>
        public Uri this[Link url]
        {
            get
            {
                switch (url)
                {
                    case Link.Roach:
                        return new Uri(_baseUrl + @"roach");
                    case Link.MonitorBusinessPlatform:
                        return new Uri(_baseUrl + @"sp/Provisioning/V1.0/monitor?monitor");
                    case Link.MonitorRetourenKuendigungen:
                        return new Uri(@"http://unsubscribe.vendor.example/status");
                    case Link.BusinessPlatformWebservice:
                        return new Uri(_baseUrl + @"sp/Provisioning/V1.0/BusinessPlatformService");
                    case Link.TallatixDiscoveryService:
                        return new Uri(_baseUrl + @"lsd");
                    case Link.AgService:
                        // If product or version is null or empty, a fixed default query is used
                        // instead of the product info.
                        if (ProductInfo.Product == null || ProductInfo.Version == null ||
                            ProductInfo.Product.Length == 0 || ProductInfo.Version.Length == 0)
                        {
                            return new Uri(@"http://api.vendor.example/AG/monitorAG?product=09018&version=10.00" +
                                           @"&--Default-Werte für Produkt und Version da beide nicht angegeben wurden");
                        }
                        else
                        {
                            // Product and version are inserted into the query as they are, without
                            // URL escaping.
                            return new Uri(@"http://api.vendor.example/AG/monitorAG?product="
                                           + ProductInfo.Product
                                           + @"&version=" + ProductInfo.Version);
                        }
                    case Link.JmsQueueWatcher1:
                        return new Uri(@"http://192.168.31.190:8080/queuewatcher-191");
                    case Link.JmsQueueWatcher2:
                        return new Uri(@"http://192.168.31.193:8080/queuewatcher-194");
                    default:
                        throw new ArgumentException("Invalid argument: " + url);
                }
            }
        }

        /// <summary>
        /// Created once per LinkTarget and filled on first access through the property below.
        /// </summary>
        private readonly ProductInfo _productInfo = new ProductInfo();

        private ProductInfo ProductInfo
        {
            get
            {
                // Filling repeats only while Product is null, so if FillProductInfo leaves it
                // null, each access tries again.
                if (_productInfo.Product == null)
                {
                    Environment.FillProductInfo(_productInfo);
                }
                return _productInfo;
            }
        }
    }
}
