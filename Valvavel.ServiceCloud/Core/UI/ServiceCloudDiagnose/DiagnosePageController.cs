/*
 * Connects a Model to an IDiagnoseView through ControllerBase for the diagnose page. It registers
 * no listeners and sets no view state, so beyond the base class and Initialize it adds no
 * behaviour.
 */
using System.Diagnostics.CodeAnalysis;

namespace Valvavel.ServiceCloud.Core.UI.ServiceCloudDiagnose
{
    public class DiagnosePageController : ControllerBase<Model, IDiagnoseView>
    {
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public DiagnosePageController(Model model, IDiagnoseView view)
            : base(model, view)
        {
            Initialize(model, view);
        }

        protected override void WireEvents()
        {
        }

        protected override void UnwireEvents()
        {
        }

        protected override void SetViewState()
        {
        }
    }
}
