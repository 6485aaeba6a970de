// Own code: the frame's composite-UI framework, written from its callers in the frame's parts.
using System;
using System.Collections.Generic;
using Tallatix.ApplicationFrame.CompositeUI.Utility;

namespace Tallatix.ApplicationFrame.CompositeUI.UIElements
{
    /// <summary>
    /// Adds elements to, and removes them from, one place of the user interface (a menu, a tool bar...).
    /// </summary>
    public interface IUIElementAdapter
    {
        object Add(object uiElement);

        void Remove(object uiElement);
    }

    /// <summary>
    /// Makes the adapter for a place of the user interface.
    /// </summary>
    public interface IUIElementAdapterFactory
    {
        IUIElementAdapter GetAdapter(object uiElement);

        bool Supports(object uiElement);
    }

    public interface IUIElementAdapterFactoryCatalog
    {
        IList<IUIElementAdapterFactory> Factories { get; }

        void RegisterFactory(IUIElementAdapterFactory factory);

        IUIElementAdapterFactory GetFactory(object element);
    }

    /// <summary>
    /// An adapter for elements of one type.
    /// </summary>
    public abstract class UIElementAdapter<TUIElement> : IUIElementAdapter
    {
        protected abstract TUIElement Add(TUIElement uiElement);

        protected abstract void Remove(TUIElement uiElement);

        object IUIElementAdapter.Add(object uiElement)
        {
            Guard.ArgumentNotNull(uiElement, "uiElement");
            return Add(Cast(uiElement));
        }

        void IUIElementAdapter.Remove(object uiElement)
        {
            Guard.ArgumentNotNull(uiElement, "uiElement");
            Remove(Cast(uiElement));
        }

        private static TUIElement Cast(object uiElement)
        {
            if (!(uiElement is TUIElement))
            {
                throw new ArgumentException("The element is no " + typeof(TUIElement).Name + ".", "uiElement");
            }
            return (TUIElement)uiElement;
        }
    }

    /// <summary>
    /// The factories; the one registered last is asked first.
    /// </summary>
    public class UIElementAdapterFactoryCatalog : IUIElementAdapterFactoryCatalog
    {
        private readonly List<IUIElementAdapterFactory> _factories = new List<IUIElementAdapterFactory>();

        public IList<IUIElementAdapterFactory> Factories { get { return _factories.AsReadOnly(); } }

        public void RegisterFactory(IUIElementAdapterFactory factory)
        {
            Guard.ArgumentNotNull(factory, "factory");
            _factories.Insert(0, factory);
        }

        public IUIElementAdapterFactory GetFactory(object element)
        {
            foreach (IUIElementAdapterFactory factory in _factories)
            {
                if (factory.Supports(element))
                {
                    return factory;
                }
            }
            throw new ArgumentException("No adapter factory supports " + element.GetType().FullName + ".", "element");
        }
    }
}
