using Tallatix.ApplicationFrame.Infrastructure.Constants;

namespace Tallatix.ApplicationFrame.Infrastructure.WinForms.Constants
{
    /// <summary>
    /// Contains working documents display form ids for use in application actions or view name.
    /// </summary>
    public class ActiveDocumentIdentifiers : IActiveDocumentIdentifiers
    {
    }
}
