// Stand-in for the native product's common constants (LannetraCommonConstants): the application
// ids and the edition (material) numbers the backup host hands to its modules.
namespace LannetraCommonConstants
{
    public enum AppId
    {
        AppIdBh = 1,
    }

    public static class CommonMaterialNr
    {
        public const string BuchhalterStandard = "BuchhalterStandard";
        public const string BuchhalterPlus = "BuchhalterPlus";
        public const string LFOStandard = "LFOStandard";
        public const string LFOPlus = "LFOPlus";
    }
}

