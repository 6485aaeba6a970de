// Stand-in for the external Elster data server (Tallatix.Elster.DataServer.dll) as far as 063 names it: ElsterBase loads
// the assembly from the Elster program folder and looks up its exception type; the module stand-in (Main.cs) does the work.
using System;

namespace Tallatix.Elster.DataServer
{
    public class ElsterException : Exception
    {
        public ElsterException(string message)
            : base(message)
        {
        }
    }
}
