/*
 * Copies six constructor arguments into same-named public fields in order: three integers, two
 * objects kept as given even when null, then phres.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_ShowContextMenuEvent
    {
        public int dwID;
        /// <summary>
        /// x and y are plain ints with no range check, so negative positions are stored as passed.
        /// </summary>
        public int x;
        public int y;
        public object pcmdtReserved;
        public object pdispReserved;
        public int phres;

        public DLxHtmlControlEvents_ShowContextMenuEvent(
            int dwID,
            int x,
            int y,
            object pcmdtReserved,
            object pdispReserved,
            int phres)
        {            
            this.dwID = dwID;
            this.x = x;
            this.y = y;
            this.pcmdtReserved = pcmdtReserved;
            this.pdispReserved = pdispReserved;
            this.phres = phres;
        }
    }
}
