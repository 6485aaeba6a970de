namespace Tallatix.InternetUpdate.BL.Configuration
{
    public static class AppConfigValues
    {
        public const string InfoServiceName = "Tallatix Info Service";
    }
}
