using System.Collections.Generic;

namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// A text with clickable parts.
    /// </summary>
    public interface ILinkText
    {
        string Text { get; set; }

        ICollection<ITextLink> Links { get; }

        ITextLink AddTextLink(int start, int length, object data);
    }
}
