// Stand-in for the embedded browser window in which a user solves a reCAPTCHA for a scraper (FlyingBlueTarget).
// No browser window can be shown here, so no captcha can be solved: RunInWindow reports that.
using System;

namespace VELSAFEN.Net.Recaptcha
{
    public static class RecaptchaDriver
    {
        /// <summary>Would show the captcha of <paramref name="siteKey"/> and return the token the user earns.</summary>
        public static string RunInWindow(IntPtr parent, object owner, string baseUrl, string siteKey, int maxRetry)
        {
            throw new NotSupportedException("No reCAPTCHA can be solved here: the captcha browser window (site key " + siteKey + ") is not available.");
        }
    }
}

namespace VELSAFEN.Recaptcha
{
    /// <summary>The captcha window's settings (stand-in: it has none to offer).</summary>
    public static class RecaptchaSettings
    {
        public const bool WindowAvailable = false;
    }
}
