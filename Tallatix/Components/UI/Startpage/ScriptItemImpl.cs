/*
 * Implements IScriptItem40 by passing each of its five public methods straight to the wrapped
 * MyTallatix40 with the same arguments, and returns GetHip's result unchanged. The reference is
 * set once in the constructor and is never checked for null, so a null argument only shows up when
 * script first calls a method.
 */
using System;

namespace Tallatix.Components.UI.Startpage
{
    /// <summary>
    /// COM-visible adapter that passes script calls from the page on to the MyTallatix40 instance
    /// it was given.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("151EC337-30F4-4DF2-BB5A-7E3F8A28B252")]
    public class ScriptItemImpl : IScriptItem40
    {
        private MyTallatix40 _myTallatix;

        public ScriptItemImpl(MyTallatix40 myTallatix)
        {
            _myTallatix = myTallatix;
        }

        public void LinkClicked(string id, string href, string lexFile, string itemType, bool byUserAction)
        {
            _myTallatix.LinkClicked(id, href, lexFile, itemType, byUserAction);
        }

        public object GetHip()
        {
            return _myTallatix.GetHip();
        }

        public void RefreshPage(int lCheckOnlineState)
        {
            _myTallatix.RefreshPage(lCheckOnlineState);
        }

        public void ShowMainWorkflow()
        {
            _myTallatix.ShowMainWorkflow();
        }

        public void StartRegistration()
        {
            _myTallatix.StartRegistration();
        }
    }
}
