/*
 * Provides the session instance read from SessionInstance.Instance as the
 * ISessionInstanceInitService and refuses to be constructed while that session is uninitialized.
 */
using Tallatix.ApplicationFrame.CompositeUI;
using Tallatix.ApplicationFrame.Modules.SessionInstanceInit;
using Tallatix.BusinessComponents.Core.Objects;
using System;

namespace Tallatix.ApplicationFrame.Modules.SessionInstanceInitPro.Services
{
    [Service(typeof(ISessionInstanceInitService))]
    public class SessionInstanceInitProService : ISessionInstanceInitService
    {
        private ISessionInstance _instance;

        public SessionInstanceInitProService()
        {
            _instance = SessionInstance.Instance;
            // The session is checked only once, here. Instance later returns the stored reference
            // without checking it again.
            if (!_instance.Initialized)
            {
                throw new InvalidOperationException("Session not initialized, check registration of Tallatix.Pro.PersistenceAdapter.dll");
            }
        }

        public ISessionInstance Instance
        {
            get
            {
                return _instance;
            }
        }
    }
}
