/*
 * Stores pDO and phres from the constructor; ppDORet has no matching parameter and stays null
 * until some code assigns it.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_FilterDataObjectEvent
    {
        public object pDO;
        public object ppDORet;
        public int phres;

        public DLxHtmlControlEvents_FilterDataObjectEvent(
            object pDO,
            int phres)
        {            
            this.pDO = pDO;
            this.phres = phres;
        }
    }
}
