// Stand-in for the native product's context-help manager (COM server LxContextHelpManagerLib): it keeps which
// dialog id each window handle was registered under, so that help can be asked for the window.
using System.Collections.Generic;

namespace LxContextHelpManagerLib
{
    public interface ILXContextHelpManager
    {
        void RegisterDialog(int hWnd, string dialogId);
    }

    public class LXContextHelpManagerClass : ILXContextHelpManager
    {
        private static readonly Dictionary<int, string> _dialogs = new Dictionary<int, string>();

        /// <summary>
        /// The dialog ids by window handle, shared as the one COM server of the process would share them.
        /// </summary>
        public static IDictionary<int, string> Dialogs { get { return _dialogs; } }

        public void RegisterDialog(int hWnd, string dialogId)
        {
            lock (_dialogs)
            {
                _dialogs[hWnd] = dialogId;
            }
        }
    }
}
