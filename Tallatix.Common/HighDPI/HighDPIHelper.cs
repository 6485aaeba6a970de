// Own code: the product's high-DPI helper, written from its callers (047, 122, 123): sizes designed at 96 DPI scaled
// to the screen's resolution.
using System.Drawing;

namespace Tallatix.Common.HighDPI
{
    public sealed class HighDPIHelper
    {
        private const float DesignDpi = 96f;
        private static HighDPIHelper _instance;

        private readonly float _dpiX;
        private readonly float _dpiY;

        private HighDPIHelper()
        {
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                _dpiX = graphics.DpiX;
                _dpiY = graphics.DpiY;
            }
        }

        public static HighDPIHelper GetInstance()
        {
            return _instance ?? (_instance = new HighDPIHelper());
        }

        public float GetDPIX()
        {
            return _dpiX;
        }

        public float GetDPIY()
        {
            return _dpiY;
        }

        public int ScaleX(int value)
        {
            return (int)(value * _dpiX / DesignDpi + 0.5f);
        }

        public int ScaleY(int value)
        {
            return (int)(value * _dpiY / DesignDpi + 0.5f);
        }
    }
}
