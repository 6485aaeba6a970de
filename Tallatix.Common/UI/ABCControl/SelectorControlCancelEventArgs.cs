/*
 * Cancelable event data carrying the SelectorItem40 an action concerns, so a handler can inspect
 * the item and set Cancel.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Tallatix.Common.UI.ABCControl
{
    [ComVisible(false)]
    public class SelectorControlCancelEventArgs : CancelEventArgs
    {
        private readonly SelectorItem40 _item;


        public SelectorControlCancelEventArgs(SelectorItem40 item)
        {
            _item = item;
        }


        public SelectorItem40 Item
        {
            get { return _item; }
        }
    }
}
