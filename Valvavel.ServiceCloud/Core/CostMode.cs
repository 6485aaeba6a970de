using System;

namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// How a service is charged; ordered from free to payable.
    /// </summary>
    public enum CostMode
    {
        CostFree,
        CostFreeFromIntroPhase,
        Payable
    }
}
