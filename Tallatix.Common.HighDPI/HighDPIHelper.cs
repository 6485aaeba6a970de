using System.Drawing;

namespace Tallatix.Common.HighDPI
{
    /// <summary>
    /// Scales layout values designed at 96 DPI to the screen's resolution.
    /// </summary>
    public class HighDPIHelper
    {
        private const float DesignDpi = 96f;
        private static HighDPIHelper _instance;
        private readonly float _dpiX;
        private readonly float _dpiY;

        private HighDPIHelper()
        {
            using (Graphics graphics = Graphics.FromImage(new Bitmap(1, 1)))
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
            return (int)(value * _dpiX / DesignDpi);
        }

        public int ScaleY(int value)
        {
            return (int)(value * _dpiY / DesignDpi);
        }
    }
}
