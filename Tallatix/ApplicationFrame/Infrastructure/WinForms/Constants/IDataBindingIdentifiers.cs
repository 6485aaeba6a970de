using System;

namespace Tallatix.ApplicationFrame.Infrastructure.WinForms.Constants
{
    /// <summary>
    /// Contains information identifiers for use in view interface.
    /// </summary>
    public class IDataBindingIdentifiers
    {
        /// <summary>Action to get current object: IView.Actions</summary>
        public const String Current = "Current";

        /// <summary>General Parameter: IView.Actions</summary>
        public const String Parameter1 = "Parameter1";

        /// <summary>General Parameter: IView.Actions</summary>
        public const String Parameter2 = "Parameter2";

        /// <summary>General Parameter: IView.Actions</summary>
        public const String Parameter3 = "Parameter3";

        /// <summary>Action to get list for binding: IView.Actions</summary>
        public const String List = "List";

        /// <summary>Action to set new current index: IView.Actions</summary>
        public const String SetCurrentIndex = "SetCurrentIndex";

        /// <summary>Action to save changes: IView.Actions</summary>
        public const String SaveAction = "SaveAction";

        /// <summary>Action to delete data: IView.Actions</summary>
        public const String DeleteAction = "DeleteAction";

        /// <summary>Action to cancel pending data: IView.Actions</summary>
        public const String CancelAction = "CancelAction";

        /// <summary>Action to get help activator: IView.Actions</summary>
        public const String HelpAction = "HelpAction";

        /// <summary>Action to get presenter for the view: IView.Actions</summary>
        public const String Presenter = "Presenter";
    }
}
