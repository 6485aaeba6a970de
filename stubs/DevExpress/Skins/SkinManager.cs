// Stand-in for DevExpress skins and look-and-feel (not served by any registry): under Mono the frame draws with
// plain WinForms, so registering skins and choosing a style only records the choice.
namespace DevExpress.UserSkins
{
    public static class OfficeSkins
    {
        public static void Register()
        {
            DevExpress.Skins.SkinManager.Registered.Add("Office");
        }
    }

    public static class BonusSkins
    {
        public static void Register()
        {
            DevExpress.Skins.SkinManager.Registered.Add("Bonus");
        }
    }
}

namespace DevExpress.Skins
{
    public static class SkinManager
    {
        public static readonly System.Collections.Generic.HashSet<string> Registered = new System.Collections.Generic.HashSet<string>();

        public static bool AllowFormSkins { get; private set; }

        public static void EnableFormSkins()
        {
            AllowFormSkins = true;
        }

        public static void DisableFormSkins()
        {
            AllowFormSkins = false;
        }
    }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle
    {
        Flat,
        UltraFlat,
        Style3D,
        Office2003,
        Skin
    }

    public class UserLookAndFeel
    {
        private static readonly UserLookAndFeel _default = new UserLookAndFeel();

        public static UserLookAndFeel Default { get { return _default; } }

        public LookAndFeelStyle Style { get; private set; }

        public string SkinName { get; private set; }

        public bool UseWindowsXPTheme { get; private set; }

        public void SetWindowsXPStyle()
        {
            Style = LookAndFeelStyle.Flat;
            UseWindowsXPTheme = true;
        }

        public void SetStyle(LookAndFeelStyle style, bool useWindowsXPTheme, bool useDefaultLookAndFeel, string skinName)
        {
            Style = style;
            UseWindowsXPTheme = useWindowsXPTheme;
            SkinName = skinName;
        }
    }
}
