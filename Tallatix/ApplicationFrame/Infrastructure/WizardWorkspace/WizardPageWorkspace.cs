// Own code: missing types of this part (the wizard's sub-workspaces), written from their caller WizardWorkspace.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using Tallatix.ApplicationFrame.CompositeUI.SmartParts;

namespace Tallatix.ApplicationFrame.Infrastructure.WizardWorkspace
{
    /// <summary>
    /// The pages of a wizard in the order of their Location, as each of the wizard's sub-workspaces keeps them.
    /// Activate only follows the wizard; a sub-workspace raises SmartPartActivated when the user picks a page in it.
    /// </summary>
    internal sealed class WizardPages
    {
        private readonly List<KeyValuePair<object, WizardPageSmartPartInfo>> _pages = new List<KeyValuePair<object, WizardPageSmartPartInfo>>();

        public object Active { get; set; }

        public ReadOnlyCollection<object> SmartParts
        {
            get { return _pages.Select(p => p.Key).ToList().AsReadOnly(); }
        }

        public void Add(object page, ISmartPartInfo info)
        {
            WizardPageSmartPartInfo pageInfo = SmartPartInfo.ConvertTo<WizardPageSmartPartInfo>(info);
            if (IndexOf(page) < 0)
            {
                _pages.Add(new KeyValuePair<object, WizardPageSmartPartInfo>(page, pageInfo));
                _pages.Sort((a, b) => a.Value.Location.CompareTo(b.Value.Location));
            }
        }

        public void Apply(object page, ISmartPartInfo info)
        {
            int index = IndexOf(page);
            if (index >= 0)
            {
                WizardPageSmartPartInfo pageInfo = SmartPartInfo.ConvertTo<WizardPageSmartPartInfo>(info);
                pageInfo.Location = _pages[index].Value.Location;
                _pages[index] = new KeyValuePair<object, WizardPageSmartPartInfo>(page, pageInfo);
            }
        }

        public void Remove(object page)
        {
            _pages.RemoveAll(p => p.Key == page);
            if (Active == page)
            {
                Active = null;
            }
        }

        public WizardPageSmartPartInfo InfoOf(object page)
        {
            int index = IndexOf(page);
            return index < 0 ? null : _pages[index].Value;
        }

        public int IndexOf(object page)
        {
            return _pages.FindIndex(p => p.Key == page);
        }

        /// <summary>
        /// The page before or after the active one, passing over hidden pages where stepOver is set.
        /// </summary>
        public object Neighbour(int direction, bool stepOver)
        {
            for (int index = IndexOf(Active) + direction; index >= 0 && index < _pages.Count; index += direction)
            {
                Control control = _pages[index].Key as Control;
                IWizardPage page = _pages[index].Key as IWizardPage;
                bool hidden = page != null ? !page.Visible : control != null && !control.Visible;
                if (!stepOver || !hidden)
                {
                    return _pages[index].Key;
                }
            }
            return null;
        }

        public int Count { get { return _pages.Count; } }
    }
}
