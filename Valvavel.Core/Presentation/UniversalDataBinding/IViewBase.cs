// Own code: the universal data binding that the frame's views and presenters use, written from its callers.
namespace Valvavel.Core.Presentation.UniversalDataBinding
{
    /// <summary>
    /// A view whose controls are bound to a model through its data binding component.
    /// </summary>
    public interface IViewBase
    {
        DataBindingComponent DataBindingComponent { get; }
    }
}
