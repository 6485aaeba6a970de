/*
 * Acts as a COM-callable event sink that the provider advises on the toolbar's connection point.
 * Each instance carries one delegate and the cookie returned by Advise. With
 * ClassInterfaceType.None, COM sees only the DToolBarEvents interface. When the toolbar raises an
 * event, the matching method calls its delegate if one is set and otherwise returns without doing
 * anything.
 */
#pragma warning disable 1591

namespace SysaLor
{
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class DToolBarEvents_SinkHelper : SysaLor.DToolBarEvents
    {
        /// <summary>
        /// The provider sets only one of these two delegates per sink, so for each sink the other
        /// event is a no-op.
        /// </summary>
        public SysaLor.DToolBarEvents_OnCommandEventHandler m_OnCommandDelegate;
        public SysaLor.DToolBarEvents_OnUpdateCommandEventHandler m_OnUpdateCommandDelegate;
        /// <summary>
        /// Cookie from IConnectionPoint.Advise; the provider passes it back to Unadvise.
        /// </summary>
        public int m_dwCookie;

        public void OnCommand(SysaLor.IXTControl a)
        {
            if ((null != (System.Delegate)m_OnCommandDelegate))
            {
                m_OnCommandDelegate(a);
                return;
            }
        }

        public void OnUpdateCommand(SysaLor.IXTControls a)
        {
            if ((null != (System.Delegate)m_OnUpdateCommandDelegate))
            {
                m_OnUpdateCommandDelegate(a);
                return;
            }
        }

        /// <summary>
        /// The internal constructor means only this assembly creates sinks. Every sink starts with
        /// no handlers and a zero cookie.
        /// </summary>
        internal DToolBarEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnCommandDelegate = null;
            m_OnUpdateCommandDelegate = null;
        }
    }
}

#pragma warning restore 1591
