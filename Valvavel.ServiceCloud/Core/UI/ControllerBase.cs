namespace Valvavel.ServiceCloud.Core.UI
{
    /// <summary>
    /// Controller of a view over a model: Initialize wires the view's events and sets its state.
    /// </summary>
    public abstract class ControllerBase<TModel, TView>
    {
        protected ControllerBase(TModel model, TView view)
        {
            Model = model;
            View = view;
        }

        public TModel Model { get; private set; }

        public TView View { get; private set; }

        protected void Initialize(TModel model, TView view)
        {
            Model = model;
            View = view;
            WireEvents();
            SetViewState();
        }

        protected abstract void WireEvents();

        protected abstract void UnwireEvents();

        protected abstract void SetViewState();
    }
}
