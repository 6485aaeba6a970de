/*
 * Serves the Standard Edition's ISessionInstanceInitService by taking the shared SessionInstance
 * singleton and, when it is not yet initialized, loading its kernel from the Fragments folder
 * beside the executable and setting the Standard context.
 */
using Tallatix.ApplicationFrame.CompositeUI;
using Tallatix.ApplicationFrame.Modules.SessionInstanceInit;
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.ApplicationFrame.Modules.SessionInstanceInitStd.Services
{
	/// <summary>
    /// Implements the service interface <see cref="ISessionInstanceInitService"/> for the Standard Edition.
	/// </summary>
	[Service(typeof(ISessionInstanceInitService))]
	public class SessionInstanceInitStdService : ISessionInstanceInitService
	{
		ISessionInstance _instance;
		public SessionInstanceInitStdService()
		{
            _instance = SessionInstance.Instance;
            // An already initialized singleton is reused as is, so a later construction repeats no
            // kernel or context setup.
            if (!_instance.Initialized)
            {
                string fragmentsPath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Fragments");
                // Makes the path absolute before it reaches InitKernel.
                fragmentsPath = System.IO.Path.GetFullPath(fragmentsPath);
                _instance = SessionInstance.Instance;
                _instance.InitKernel(fragmentsPath);
                _instance.InitContext("Standard");
            }
		}

		/// <summary>
		/// Gets the initialized session instance.
		/// </summary>
		public ISessionInstance Instance
		{
			get
			{
				return _instance;
			}
		}
	}
}
