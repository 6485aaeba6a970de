/*
 * Holds a selector item's Id, Text, Enabled state and NavigationType. COM sees it only through
 * ISelectorItem40, since no class interface is generated. Setting Enabled notifies subscribers
 * such as SelectorButton through EnabledChanged; Id and Text changes raise nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace Tallatix.Common.UI.ABCControl
{
    [ComVisible(true)]
    [Guid("4FBD45A3-8EF6-4B64-A26B-187812FCF4A7")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(ISelectorItem40))]
    public class SelectorItem40
        : ISelectorItem40
    {
        private int _id;
        private string _text;
        /// <summary>
        /// Defaults to false, so a new item reports Enabled false until it is set.
        /// </summary>
        private bool _isEnabled;
        private NavigationType _navigationType;

        /// <summary>
        /// NavigationType is not part of ISelectorItem40, so only .NET callers reach it;
        /// SelectorButton.NavigationType reads it.
        /// </summary>
        public NavigationType NavigationType
        {
            get { return _navigationType; }
            set { _navigationType = value; }
        }

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        public bool Enabled
        {
            get { return _isEnabled; }
            set
            {
                // EnabledChanged is raised on every assignment, even when the value does not
                // change.
                _isEnabled = value;
                OnEnabledChanged();
            }
        }

        public event EventHandler<SelectorItemEventArgs> EnabledChanged;

        private void OnEnabledChanged()
        {
            // Copying the handler to a local means a subscriber removed between the null check and
            // the call cannot cause a null invocation.
            EventHandler<SelectorItemEventArgs> handler = EnabledChanged;

            if (handler != null)
            {
                SelectorItemEventArgs newItem = new SelectorItemEventArgs(_isEnabled);

                handler(this, newItem);
            }
        }
    }
}
