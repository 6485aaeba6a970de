/*
 * Route template strings for the API, with {id} placeholders for single items; the paths match the
 * ones LinkTemplate appends to its base urls.
 */
namespace Lannetra.LxInformationService.Resources.Representation
{
    class RouteConstants
    {
        public const string Prefix = "api/v1";
        public const string Company = "api/v1/companies";
        public const string CompanyByCode = "api/v1/companies/{id}";
        public const string Subscription = "api/v1/subscriptions";
        public const string SubscriptionByCode = "api/v1/subscriptions/{id}";
        public const string VersionInfo = "api/v1/versioninfo";
    }
}
