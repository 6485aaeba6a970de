using System;

namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// What a <see cref="ServiceCloudException"/> carries besides its error: the window and service it
    /// happened for and the message for the user.
    /// </summary>
    [Serializable]
    public class ServiceCloudExceptionData
    {
        public IntPtr ParentWindowHandle { get; set; }

        public string ServiceId { get; set; }

        public ILinkText UserMessage { get; set; }

        public bool ShowUserMessage { get; set; }

        public string Source { get; set; }

        public string InnerException { get; set; }
    }
}
