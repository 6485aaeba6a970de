/*
 * Lists how an OLE command executes; a value is passed as cmdexecopt to IWebBrowser2.ExecWB.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;

// Types
namespace SHDocVw {
    [TypeIdentifier("eab22ac0-30c1-11cf-a7eb-0000c05bae0b", "SHDocVw.OLECMDEXECOPT")]
    public enum OLECMDEXECOPT {
        /// <summary>
        /// COM receives these numbers, not the declaration order.
        /// </summary>
        OLECMDEXECOPT_DODEFAULT = 0,
        OLECMDEXECOPT_DONTPROMPTUSER = 2,
        OLECMDEXECOPT_PROMPTUSER = 1,
        OLECMDEXECOPT_SHOWHELP = 3
    }
}
