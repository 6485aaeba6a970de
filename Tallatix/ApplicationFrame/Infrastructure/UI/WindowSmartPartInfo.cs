/*
 * Subclasses the CompositeUI WindowSmartPartInfo, adding a string-keyed settings dictionary that
 * callers read and fill through Keys.
 */
using System;

namespace Tallatix.ApplicationFrame.Infrastructure.UI
{
    public class WindowSmartPartInfo : Tallatix.ApplicationFrame.CompositeUI.WindowSmartPartInfo
    {
        /// <summary>
        /// match UIExtensionSiteInfo
        /// </summary>
        public System.Collections.Generic.IDictionary<string, Object> Keys => _settings;

        /// <summary>
        /// Created once per instance and exposed directly by Keys, so callers change it in place.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, Object> _settings = new System.Collections.Generic.Dictionary<string, object>();
    }
}
