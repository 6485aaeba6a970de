// Own code: the SVG player control that the start page's workflow (123) uses; the Renesis ActiveX can't be hosted
// here, so it is the managed player of stubs/Renesis, with the ActiveX wrapper's members the page uses.
using System.Windows.Forms;

namespace AxRenesisXLib
{
    public class AxRenesisCtrlSpecial : RenesisStandIn.SvgPlayer
    {
        /// <summary>
        /// The ActiveX's saved state from the designer; the managed player keeps none.
        /// </summary>
        public AxHost.State OcxState { get; set; }

        /// <summary>
        /// The player object itself (the ActiveX's automation object).
        /// </summary>
        public object GetOcx()
        {
            return this;
        }
    }
}
