// Own code: the product's UI settings (colours and fonts of its controls), written from their callers (098, 123).
using System.Drawing;
using Microsoft.Win32;

namespace Tallatix.UI
{
    public enum LxColor
    {
        Primary,
        BackgroundColor14,
        ControlTitleBar,
        ControlTitleText,
        DetailDescriptionMarking,
        GridBackground,
        GridLine,
        LxColorSinusCaptionFrom,
        LxColorSinusCaptionTo
    }

    public enum LxFont
    {
        TextControl,
        TitleControl
    }

    /// <summary>
    /// The colours and fonts that the user chose for the product (HKCU\Software\Tallatix\UI\Colors and \Fonts: a colour
    /// as ARGB number, a font as "Family;Size"), else the product's defaults.
    /// </summary>
    public class ManagedUISettings
    {
        private const string Key = @"HKEY_CURRENT_USER\Software\Tallatix\UI\";

        public Color GetColor(LxColor color)
        {
            return GetColor(color, DefaultColor(color));
        }

        public Color GetColor(LxColor color, Color defaultColor)
        {
            object value = Registry.GetValue(Key + "Colors", color.ToString(), null);
            return value is int ? Color.FromArgb((int)value) : defaultColor;
        }

        public Font GetFont(LxFont font)
        {
            string value = Registry.GetValue(Key + "Fonts", font.ToString(), null) as string;
            string[] parts = value != null ? value.Split(';') : new string[0];
            float size;
            if (parts.Length == 2 && float.TryParse(parts[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out size))
            {
                return new Font(parts[0], size);
            }
            return font == LxFont.TitleControl ? new Font(SystemFonts.DefaultFont, FontStyle.Bold) : SystemFonts.DefaultFont;
        }

        private static Color DefaultColor(LxColor color)
        {
            switch (color)
            {
                case LxColor.Primary:
                case LxColor.ControlTitleBar:
                case LxColor.LxColorSinusCaptionFrom:
                    return Color.FromArgb(30, 80, 150);
                case LxColor.LxColorSinusCaptionTo:
                    return Color.FromArgb(90, 140, 200);
                case LxColor.ControlTitleText:
                case LxColor.BackgroundColor14:
                case LxColor.GridBackground:
                    return Color.White;
                case LxColor.GridLine:
                    return Color.LightGray;
                default:
                    return SystemColors.ControlText;
            }
        }
    }
}
