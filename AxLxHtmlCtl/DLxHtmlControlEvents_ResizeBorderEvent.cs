/*
 * Stores the integers left, top, right and bottom, an object and a boolean in matching public
 * fields; the integers are not compared, so left may exceed right or top exceed bottom.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_ResizeBorderEvent
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
        public object pUIWindow;
        public bool fFrameWindow;

        public DLxHtmlControlEvents_ResizeBorderEvent(
            int left,
            int top,
            int right,
            int bottom,
            object pUIWindow,
            bool fFrameWindow)
        {            
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
            this.pUIWindow = pUIWindow;
            this.fFrameWindow = fFrameWindow;
        }
    }
}
