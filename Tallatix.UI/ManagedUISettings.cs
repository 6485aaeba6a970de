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

    public enum LxMeasure
    {
        GridContentHeight,
        GridHeaderHeight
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
        private string _key = @"HKEY_CURRENT_USER\Software\Tallatix\UI\";

        /// <summary>
        /// Reads the settings of a named profile (a sub-key of ...\UI); an empty name keeps the user's own.
        /// </summary>
        public void Init(string profileName)
        {
            if (!string.IsNullOrEmpty(profileName))
            {
                _key += profileName + "\\";
            }
        }

        public Color GetColor(LxColor color)
        {
            return GetColor(color, DefaultColor(color));
        }

        public Color GetColor(LxColor color, Color defaultColor)
        {
            object value = Registry.GetValue(_key + "Colors", color.ToString(), null);
            return value is int ? Color.FromArgb((int)value) : defaultColor;
        }

        public Font GetFont(LxFont font)
        {
            string value = Registry.GetValue(_key + "Fonts", font.ToString(), null) as string;
            string[] parts = value != null ? value.Split(';') : new string[0];
            float size;
            if (parts.Length == 2 && float.TryParse(parts[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out size))
            {
                return new Font(parts[0], size);
            }
            return font == LxFont.TitleControl ? new Font(SystemFonts.DefaultFont, FontStyle.Bold) : SystemFonts.DefaultFont;
        }

        /// <summary>
        /// A size the user chose (HKCU\Software\Tallatix\UI\Measures, pixels), else the product's default.
        /// </summary>
        public float GetMeasure(LxMeasure measure)
        {
            object value = Registry.GetValue(_key + "Measures", measure.ToString(), null);
            return value is int ? (int)value : measure == LxMeasure.GridHeaderHeight ? 22 : 20;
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
