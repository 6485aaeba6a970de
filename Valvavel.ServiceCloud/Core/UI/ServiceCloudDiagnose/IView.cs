/*
 * Defines the base view contract through which a controller subscribes to named property change
 * requests, each typed by the value being requested.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Valvavel.ServiceCloud.Core.UI.ServiceCloudDiagnose {
    public interface IView {

        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "By purpose")]
        void RegisterListener<T>(string propertyName, EventHandler< PropertyChangeRequestEventArgs<T> > handler);

        /// <summary>
        /// InfoPageController passes here the same name and delegate pairs that it registered.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification = "By purpose")]
        void UnregisterListener<T>(string propertyName, EventHandler< PropertyChangeRequestEventArgs<T> > handler);
    }

        
}
