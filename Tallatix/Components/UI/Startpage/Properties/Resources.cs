// Own code: the resources of this part (messages of the start page, the MyTallatix badge).
using System.Drawing;

namespace Tallatix.Components.UI.Startpage.Properties
{
    internal static class Resources
    {
        internal static string TallatixStartpage { get { return "Tallatix Startseite"; } }

        internal static string SetScoutTextFailed { get { return "Der Ratgebertext konnte nicht gesetzt werden: {0}"; } }

        internal static string SetScoutDefaultFailed { get { return "Der Ratgeber konnte nicht zurückgesetzt werden: {0}"; } }

        internal static string SetItemStateExFailed { get { return "Der Zustand des Elements konnte nicht gesetzt werden: {0}"; } }

        internal static string SetBoxesToShowFailed { get { return "Die anzuzeigenden Bereiche konnten nicht gesetzt werden: {0}"; } }

        internal static Bitmap mytallatix_badge
        {
            get
            {
                Bitmap badge = new Bitmap(16, 16);
                using (Graphics graphics = Graphics.FromImage(badge))
                {
                    graphics.FillEllipse(new SolidBrush(Color.FromArgb(30, 80, 150)), 0, 0, 15, 15);
                    graphics.DrawString("T", new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold), Brushes.White, 2, 1);
                }
                return badge;
            }
        }
    }
}
