/*
 * Stores eight constructor arguments unchanged in same-named public fields, mixing int, uint,
 * string and object values; nothing is validated, so null strings and objects pass through.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_ShowHelpEvent
    {
        public int hwnd;
        public string bstrHelpFile;
        /// <summary>
        /// The only unsigned field here, so it can hold values above int.MaxValue but never a
        /// negative one.
        /// </summary>
        public uint uCommand;
        public int dwData;
        public int xMouse;
        public int yMouse;
        public object pDispatchObjectHit;
        public int phres;

        public DLxHtmlControlEvents_ShowHelpEvent(
            int hwnd,
            string bstrHelpFile,
            uint uCommand,
            int dwData,
            int xMouse,
            int yMouse,
            object pDispatchObjectHit,
            int phres)
        {            
            this.hwnd = hwnd;
            this.bstrHelpFile = bstrHelpFile;
            this.uCommand = uCommand;
            this.dwData = dwData;
            this.xMouse = xMouse;
            this.yMouse = yMouse;
            this.pDispatchObjectHit = pDispatchObjectHit;
            this.phres = phres;
        }
    }
}
