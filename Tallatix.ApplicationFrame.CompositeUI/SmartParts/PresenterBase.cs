// Own code: the frame's composite-UI framework, written from its callers in the frame's parts.
using System;
using System.ComponentModel;
using Valvavel.Core.Presentation.UniversalDataBinding;

namespace Tallatix.ApplicationFrame.CompositeUI.SmartParts
{
    /// <summary>
    /// Base of the frame's presenters: holds the view, binds it to the presenter as its model when the view
    /// is set, and announces property changes.
    /// </summary>
    public abstract class PresenterBase : INotifyPropertyChanged, IDisposable
    {
        private IViewBase _view;

        protected PresenterBase()
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public IViewBase View
        {
            get { return _view; }
            set
            {
                _view = value;
                if (_view != null)
                {
                    OnViewSet();
                }
            }
        }

        /// <summary>
        /// Called once the view is set.
        /// </summary>
        protected virtual void OnViewSet()
        {
            InitBindings();
            InitActions();
        }

        /// <summary>
        /// Makes this presenter the model of the view's data binding, unless the view has chosen one.
        /// </summary>
        protected virtual void InitBindings()
        {
            IModel model = this as IModel;
            if (model != null && _view != null && _view.DataBindingComponent != null && _view.DataBindingComponent.ModelProvider == null)
            {
                _view.DataBindingComponent.ModelProvider = new DefaultModelProviderBase(model);
            }
        }

        /// <summary>
        /// The binding actions are the presenter's [BindingAction] methods, which the data binding finds itself;
        /// a presenter may prepare more here.
        /// </summary>
        protected virtual void InitActions()
        {
        }

        /// <summary>
        /// Called by the view when it is loaded.
        /// </summary>
        public virtual void OnViewReady()
        {
        }

        /// <summary>
        /// Called by the view when it is painted the first time.
        /// </summary>
        public virtual void OnViewFirstTimeActivated()
        {
        }

        protected virtual void CloseView()
        {
        }

        public virtual void ClosePresenter()
        {
        }

        public virtual void FirePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
