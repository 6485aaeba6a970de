namespace LxHtmlCtl
{
    using System;
    using System.Runtime.InteropServices;

    internal sealed partial class DLxHtmlControlEvents_EventProvider
    {
        ~DLxHtmlControlEvents_EventProvider()
        {
            Cleanup();
        }

        /// <summary>
        /// Disconnects every sink that is still advised and releases the connection point.
        /// </summary>
        private void Cleanup()
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    return;
                }
                try
                {
                    foreach (DLxHtmlControlEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                    {
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                }
                catch (Exception)
                {
                }
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
