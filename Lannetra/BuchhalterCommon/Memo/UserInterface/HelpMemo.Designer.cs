using System.Windows.Forms;

namespace Lannetra.BuchhalterCommon.Memo.UserInterface
{
    using Lannetra.BuchhalterCommon.Memo.Interfaces;

    public enum HelpMemo
    {
        IdNone = 0,
        IdAdministration = 0x440040,
        IdNoteEditor = 0x440041,
        IdFileEditor = 0x440042,
    }
}
