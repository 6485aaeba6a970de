/*
 * Connects a Model to an IToolView for the tool page and subscribes to the view's "Reset" and
 * "UseAtlantikMock" property-change requests. WireEvents and UnwireEvents register and remove the
 * same two listeners by name, value type and handler. The handlers read the request without
 * changing the model or the view.
 */
using Valvavel.ServiceCloud.Core.UI.Resources;
using System.Diagnostics.CodeAnalysis;

namespace Valvavel.ServiceCloud.Core.UI.ServiceCloudDiagnose
{
    public class ToolPageController : ControllerBase<Model, IToolView>
    {
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public ToolPageController(Model model, IToolView view)
            : base(model, view)
        {
            Initialize(model, view);
        }

        protected override void WireEvents()
        {
            // The listener names and value types here pair with the UnregisterListener calls in
            // UnwireEvents, which pass the same handlers.
            View.RegisterListener<int>("Reset", Reset);
            View.RegisterListener<bool>("UseAtlantikMock", UseAtlantikMockChanged);
        }

        private void Reset(object sender, PropertyChangeRequestEventArgs<int> args)
        {
        }

        private void UseAtlantikMockChanged(object sender, PropertyChangeRequestEventArgs<bool> args)
        {
            bool b = args.RequestedValue;
        }

        protected override void UnwireEvents()
        {
            // Removes exactly the listeners added in WireEvents, using the same names, types and
            // handlers.
            View.UnregisterListener<int>("Reset", Reset);
            View.UnregisterListener<bool>("UseAtlantikMock", UseAtlantikMockChanged);
        }

        protected override void SetViewState()
        {
        }
    }
}
