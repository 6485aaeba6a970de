/*
 * Event data holding the Enabled value of a SelectorItem40 at the moment its EnabledChanged event
 * was raised.
 */
using System;
using System.Runtime.InteropServices;

namespace Tallatix.Common.UI.ABCControl
{
    [ComVisible(false)]
    public class SelectorItemEventArgs : EventArgs
    {
        private readonly bool _isEnabled;

        public SelectorItemEventArgs(bool isEnabled)
        {
            _isEnabled = isEnabled;
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
        }

    }
}
