/*
 * Event arguments carrying one value of type T, which handlers can read and also replace through
 * Data.
 */
using System;
namespace Tallatix.ApplicationFrame.Infrastructure
{
    public class EventArgs< T > : EventArgs
    {
        private T _data;

        public EventArgs(T data)
        {
            _data = data;
        }

        public T Data
        {
            get { return _data; }
            set { _data = value; }
        }
    }
}
