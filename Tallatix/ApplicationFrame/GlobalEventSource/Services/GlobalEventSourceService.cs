using System;
using Tallatix.ApplicationFrame.Infrastructure;
using Tallatix.ApplicationFrame.Infrastructure.ExtensionMethods;
using Tallatix.ApplicationFrame.Infrastructure.UI;
using Tallatix.ApplicationFrame.CompositeUI;
using Tallatix.ApplicationFrame.CompositeUI.EventBroker;
using Tallatix.GlobalEventParams;

namespace Tallatix.ApplicationFrame.GlobalEventSource.Services
{
    /// <summary>
    /// Marks the class as a service exposed under its interface type, matching the registration in
    /// the controller.
    /// </summary>
    [Service(typeof(IGlobalEventSourceService))]
    public class GlobalEventSourceService : IGlobalEventSourceService
    {
        #region EventTopic Plausibilitätsprüfung

        /// <summary>
        /// Wird gefeuert, wenn die globale Plausibilitätsprüfung via GlogalEvent aufgerufen wird
        /// </summary>
        [EventPublication("TraineeNoPay.PlausibilityCheck", PublicationScope.Global)]
        public event EventHandler<EventArgs<PlausibilityCheckParams>> PlausibilityCheck;

        /// <summary>
        /// Feuert ein CommandEvent, z. B. wenn die globale Plausibilitätsprüfung via GlogalEvent aufgerufen wird
        /// </summary>
        /// <param name="e"></param>
        public void FirePlausibilityCheck(EventArgs<PlausibilityCheckParams> e)
        {
            // Raises the plausibility check on the "TraineeNoPay.PlausibilityCheck" topic. With
            // global scope, subscribers in any work item receive it, and their subscription names
            // must match this string exactly.
            PlausibilityCheck(this, e);
        }

        #endregion

        #region EventTopic Update Step

        /// <summary>
        /// Wird gefeuert, wenn der Schritt vom GlobalEvent ausgelöst wird
        /// </summary>
        [EventPublication("UpdateStep", PublicationScope.Global)]
        public event EventHandler<EventArgs<UpdateStepParams>> UpdateStep;

        /// <summary>
        /// Feuert ein CommandEvent, z.B. wenn der Schritt durch das GlobalEvent ausgelöst wird
        /// </summary>
        /// <param name="e"></param>
        public void FireUpdateStep(EventArgs<UpdateStepParams> e)
        {
            // Raises the "UpdateStep" topic with global scope. Subscribers must use this exact
            // topic string to receive the parameters.
            UpdateStep(this, e);
        }

        #endregion

    }
}
