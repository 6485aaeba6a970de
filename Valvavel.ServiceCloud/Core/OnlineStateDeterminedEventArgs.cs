using System;

namespace Valvavel.ServiceCloud.Core
{
    public class OnlineStateDeterminedEventArgs : EventArgs
    {
        public OnlineState OnlineState { get; set; }
    }
}
