/*
 * Stores pDropTarget and phres as given; ppDropTarget is not a constructor parameter and stays
 * null until assigned.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_GetDropTargetEvent
    {
        public object pDropTarget;
        public object ppDropTarget;
        public int phres;

        public DLxHtmlControlEvents_GetDropTargetEvent(
            object pDropTarget,
            int phres)
        {            
            this.pDropTarget = pDropTarget;
            this.phres = phres;
        }
    }
}
