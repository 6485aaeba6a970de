// Own code: the universal data binding that the frame's views and presenters use, written from its callers.
using System.ComponentModel;

namespace Valvavel.Core.Presentation.UniversalDataBinding
{
    /// <summary>
    /// What views bind to: its properties (announced when they change) and its [BindingAction] methods.
    /// </summary>
    public interface IModel : INotifyPropertyChanged
    {
        void FirePropertyChanged(string propertyName);
    }

    /// <summary>
    /// Hands the data binding component its model.
    /// </summary>
    public interface IModelProvider
    {
        IModel Model { get; }
    }

    public class DefaultModelProviderBase : IModelProvider
    {
        private readonly IModel _model;

        public DefaultModelProviderBase(IModel model)
        {
            _model = model;
        }

        public IModel Model { get { return _model; } }
    }

    /// <summary>
    /// A model with no properties of its own, announcing the changes it is told of.
    /// </summary>
    public class DefaultModelBaseEx : IModel
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void FirePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
