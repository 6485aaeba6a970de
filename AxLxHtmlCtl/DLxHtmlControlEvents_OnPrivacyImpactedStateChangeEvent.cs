/*
 * Holds a single boolean, privacyImpacted, set by the constructor in a public field that remains
 * writable.
 */
namespace AxLxHtmlCtl
{
    public class DLxHtmlControlEvents_OnPrivacyImpactedStateChangeEvent
    {
        public bool privacyImpacted;

        public DLxHtmlControlEvents_OnPrivacyImpactedStateChangeEvent(
            bool privacyImpacted)
        {            
            this.privacyImpacted = privacyImpacted;
        }
    }
}
