/*
 * Stores dwID, four object values and phres exactly as passed; each object field may hold null,
 * since the constructor checks none of them.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_ShowUIEvent
    {
        /// <summary>
        /// Plain int with no range check; any value, including a negative one, is accepted.
        /// </summary>
        public int dwID;
        public object pActiveObject;
        public object pCommandTarget;
        public object pFrame;
        public object pDoc;
        public int phres;

        public DLxHtmlControlEvents_ShowUIEvent(
            int dwID,
            object pActiveObject,
            object pCommandTarget,
            object pFrame,
            object pDoc,
            int phres)
        {            
            this.dwID = dwID;
            this.pActiveObject = pActiveObject;
            this.pCommandTarget = pCommandTarget;
            this.pFrame = pFrame;
            this.pDoc = pDoc;
            this.phres = phres;
        }
    }
}
