// Own code: missing interface of this part, written from its implementation GlobalEventSourceService.
using System;
using Tallatix.ApplicationFrame.Infrastructure;
using Tallatix.GlobalEventParams;

namespace Tallatix.ApplicationFrame.GlobalEventSource.Services
{
    /// <summary>
    /// Publishes the global events of a host (plausibility check, update step) to the frame's work items.
    /// </summary>
    public interface IGlobalEventSourceService
    {
        event EventHandler<EventArgs<PlausibilityCheckParams>> PlausibilityCheck;

        event EventHandler<EventArgs<UpdateStepParams>> UpdateStep;

        void FirePlausibilityCheck(EventArgs<PlausibilityCheckParams> e);

        void FireUpdateStep(EventArgs<UpdateStepParams> e);
    }
}
