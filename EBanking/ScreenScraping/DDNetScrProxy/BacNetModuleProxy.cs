/*
 * Forwards banking calls from a native scraping proxy to a module created inside the base class's
 * shared AppDomain. It also relays the module's ActionStarted and QueryForTan events back to the
 * native side through an event sink. The sink is built before the module so that both handlers can
 * be attached at once. Dispose detaches them before the base gives back this instance's share of
 * the domain.
 */
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace EBanking.ScreenScraping.DDNetScrProxy
{
	public sealed class BacNetModuleProxy : TrustedAppDomainProvider
	{
        // The part of the BacNetModuleProxy that lives in the other AppDomain
        private BacNetModule m_bacNetModule;
        private DDNetScrEventsSink m_scrEventSink;

        unsafe public BacNetModuleProxy(CDDNetScreenScrapingProxy* pNativeScrProxy)
		{
            bool bSucceeded = false;
            try
            {
                m_scrEventSink = new DDNetScrEventsSink(pNativeScrProxy);
                // Creates the module by assembly and type name inside _appDomain, the domain the
                // base constructor created or reused.
                m_bacNetModule = (BacNetModule)_appDomain.CreateInstanceAndUnwrap(Assembly.GetExecutingAssembly().FullName, typeof(BacNetModule).FullName);

                m_bacNetModule.ActionStarted += new ActionStartedEvent(m_scrEventSink.ActionStartedHandler);
                m_bacNetModule.QueryForTan += new QueryForTanEvent(m_scrEventSink.QueryForTanHandler);
                // Set only once both handlers are attached, so any exception before this point
                // leaves it false and lets the finally return the domain share.
                bSucceeded = true;
            }
            finally
            {
                // Calls the base Dispose directly rather than the override, because
                // DetachEventHandlers would use a module or sink that may not exist yet.
                if (!bSucceeded)
                    base.Dispose(true);
            }
		}

        private void DetachEventHandlers()
        {
            // A new delegate with the same target and method compares equal, so this removes the
            // one added in the constructor.
            m_bacNetModule.ActionStarted -= new ActionStartedEvent(m_scrEventSink.ActionStartedHandler);
            m_bacNetModule.QueryForTan -= new QueryForTanEvent(m_scrEventSink.QueryForTanHandler);
        }

        public void SetBankingOptions(String sName, String sValue)
        {
            m_bacNetModule.SetBankingOptions(sName, sValue);
        }

        public String GetBankingOptions(String sName)
        {
            return m_bacNetModule.GetBankingOptions(sName);
        }

        public String GetWebScraperForBLZ(String sBankCode)
        {
            return m_bacNetModule.GetWebScraperForBLZ(sBankCode);
        }

        public String GetBankInformation(String sBankCode, ref Boolean bResult)
        {
            // bResult is passed by reference straight through, so the module's value is written
            // back to the caller.
            return m_bacNetModule.GetBankInformation(sBankCode, ref bResult);
        }

        public String SignOnDialog(IntPtr iParentWnd, String sXmlAccountInfo)
        {
            return m_bacNetModule.SignOnDialog(iParentWnd, sXmlAccountInfo);
        }

        public String SignOffDialog()
        {
            return m_bacNetModule.SignOffDialog();
        }

        public String ExecuteDialog(String sXmlRequest)
        {
            return m_bacNetModule.ExecuteDialog(sXmlRequest);
        }

        [HandleProcessCorruptedStateExceptions]
        protected sealed override void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                try
                {
                    DetachEventHandlers();
                }
                finally
                {
                    // In finally so the domain share is released even if detaching throws.
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }
    }
}
