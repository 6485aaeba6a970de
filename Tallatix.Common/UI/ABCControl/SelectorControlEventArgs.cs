/*
 * Carries the SelectorItem40 an event refers to, fixed at construction and exposed read-only
 * through Item. Unlike SelectorControlCancelEventArgs it has no Cancel flag, so handlers can only
 * observe the event.
 */
using System;
using System.Runtime.InteropServices;

namespace Tallatix.Common.UI.ABCControl
{
    [ComVisible(false)]
    public class SelectorControlEventArgs : EventArgs
    {
        // -----------------------------------------------------------------------
        // Daten                                                        (beginnen)
        // -----------------------------------------------------------------------

        #region Daten
        private readonly SelectorItem40 _item;
        #endregion
        // -----------------------------------------------------------------------
        // Daten                                                          (enden)
        // -----------------------------------------------------------------------

        // -----------------------------------------------------------------------
        // Konstruktoren                                                (beginnen)
        // -----------------------------------------------------------------------

        #region Konstruktoren
        public SelectorControlEventArgs(SelectorItem40 item)
        {
            // The item is stored as given, including null; the field is readonly, so the reference
            // cannot change after construction.
            _item = item;
        }
        #endregion
        // -----------------------------------------------------------------------
        // Konstruktoren                                                  (enden)
        // -----------------------------------------------------------------------

        // -----------------------------------------------------------------------
        // Eigenschaften                                                (beginnen)
        // -----------------------------------------------------------------------

        #region Eigenschaften
        public SelectorItem40 Item
        {
            // Returns the same reference passed to the constructor, so changes to that item's own
            // properties are visible to every handler.
            get { return _item; }
        }
        #endregion
        // -----------------------------------------------------------------------
        // Eigenschaften                                                  (enden)
        // -----------------------------------------------------------------------

    }
}
