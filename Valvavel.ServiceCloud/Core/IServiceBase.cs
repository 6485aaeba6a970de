using System;

namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// A service that checks its preconditions (service info, subscription) before it runs.
    /// </summary>
    public interface IServiceBase
    {
        IServiceInfo ServiceInfo { get; }

        UsagePeriod ServiceUseMode { get; }

        ILinkText StatusText { get; }

        UsagePeriod ServicePreconditionHandling();

        UsagePeriod ServicePreconditionHandling(IntPtr parentHandel);

        ServicePreconditionHandlingResult ServicePreconditionHandlingSilent();
    }
}
