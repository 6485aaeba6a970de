/*
 * Holds a font style flag together with the start and end indices of the span of text that the
 * style covers.
 */
using Elistia.DotNetRtfWriter;

namespace Lannetra.DSGVOAccessRight
{
    internal class FormatRegion
    {
        internal FontStyleFlag StyleFlag;
        internal int RegionStart;
        internal int RegionEnd;

        public FormatRegion(FontStyleFlag flag, int startIndex, int endIndex)
        {
            this.StyleFlag = flag;
            this.RegionStart = startIndex;
            this.RegionEnd = endIndex;
        }
    }
}
