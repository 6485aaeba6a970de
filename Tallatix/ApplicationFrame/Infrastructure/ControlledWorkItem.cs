/*
 * Work item that, once built up, creates one TController through its Items collection; Controller
 * returns the default of TController until OnBuiltUp has run.
 */
using Valvavel.Core.Presentation.UniversalDataBinding.Component;
using Tallatix.ApplicationFrame.CompositeUI;
using Tallatix.ApplicationFrame.CompositeUI.Collections;

namespace Tallatix.ApplicationFrame.Infrastructure
{
    public sealed class ControlledWorkItem<TController> : WorkItem
    {
        TController _controller;

        public TController Controller
        {
            get
            {
                return _controller;
            }
        }

        public override void OnBuiltUp(string id)
        {
            base.OnBuiltUp(id);
            _controller = Items.AddNew<TController>();
        }
    }
}
