namespace Lannetra.Buchhalter.DigitalVoucher.InboxList.Properties {
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Images of the inbox lists (Properties/Resources.resx).
    /// </summary>
    internal class Resources {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = new ResourceManager("Lannetra.Buchhalter.DigitalVoucher.InboxList.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static Bitmap DockedCircle { get { return (Bitmap)ResourceManager.GetObject("DockedCircle", Culture); } }
        internal static Bitmap EmptyInbox { get { return (Bitmap)ResourceManager.GetObject("EmptyInbox", Culture); } }
        internal static Bitmap UndockedCircle { get { return (Bitmap)ResourceManager.GetObject("UndockedCircle", Culture); } }
    }
}
