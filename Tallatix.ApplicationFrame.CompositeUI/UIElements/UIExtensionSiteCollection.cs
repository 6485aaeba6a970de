// Own code: the frame's composite-UI framework, written from its callers in the frame's parts.
using System;
using System.Collections.Generic;

namespace Tallatix.ApplicationFrame.CompositeUI.UIElements
{
    /// <summary>
    /// The named places of the user interface that modules add elements to.
    /// </summary>
    public class UIExtensionSiteCollection
    {
        private readonly WorkItem _workItem;
        private readonly Dictionary<string, UIExtensionSite> _sites = new Dictionary<string, UIExtensionSite>();

        internal UIExtensionSiteCollection(WorkItem workItem)
        {
            _workItem = workItem;
        }

        public UIExtensionSite this[string siteName]
        {
            get
            {
                UIExtensionSite site;
                if (!_sites.TryGetValue(siteName, out site))
                {
                    throw new KeyNotFoundException("No UI extension site is registered as " + siteName + ".");
                }
                return site;
            }
        }

        public bool Contains(string siteName)
        {
            return _sites.ContainsKey(siteName);
        }

        /// <summary>
        /// Registers an element of the user interface, through the adapter that the factory catalog makes for it.
        /// </summary>
        public void RegisterSite(string siteName, object uiElement)
        {
            IUIElementAdapterFactoryCatalog catalog = _workItem.Services.Get<IUIElementAdapterFactoryCatalog>(true);
            RegisterSite(siteName, catalog.GetFactory(uiElement).GetAdapter(uiElement));
        }

        public void RegisterSite(string siteName, IUIElementAdapter adapter)
        {
            if (_sites.ContainsKey(siteName))
            {
                throw new ArgumentException("A UI extension site is already registered as " + siteName + ".", "siteName");
            }
            _sites.Add(siteName, new UIExtensionSite(adapter));
        }

        public void UnregisterSite(string siteName)
        {
            _sites.Remove(siteName);
        }
    }

    public class UIExtensionSite
    {
        private readonly IUIElementAdapter _adapter;
        private readonly List<object> _items = new List<object>();

        public UIExtensionSite(IUIElementAdapter adapter)
        {
            _adapter = adapter;
        }

        public IList<object> Items { get { return _items.AsReadOnly(); } }

        public TUIElement Add<TUIElement>(TUIElement uiElement)
        {
            TUIElement added = (TUIElement)_adapter.Add(uiElement);
            _items.Add(added);
            return added;
        }

        public void Remove(object uiElement)
        {
            _adapter.Remove(uiElement);
            _items.Remove(uiElement);
        }
    }
}
