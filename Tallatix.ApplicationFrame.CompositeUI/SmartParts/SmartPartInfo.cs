// Own code: the frame's composite-UI framework, written from its callers in the frame's parts.
using System;

namespace Tallatix.ApplicationFrame.CompositeUI.SmartParts
{
    /// <summary>
    /// How a workspace shows a smart part.
    /// </summary>
    public interface ISmartPartInfo
    {
        string Title { get; set; }

        string Description { get; set; }
    }

    /// <summary>
    /// Hands a workspace the info of the smart part that it should use.
    /// </summary>
    public interface ISmartPartInfoProvider
    {
        ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType);
    }

    public class SmartPartInfo : ISmartPartInfo
    {
        public SmartPartInfo()
        {
        }

        public SmartPartInfo(string title, string description)
        {
            Title = title;
            Description = description;
        }

        public string Title { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// The info as the type a workspace needs: the same object where it is of that type, else a new one
        /// with its title and description.
        /// </summary>
        public static TSmartPartInfo ConvertTo<TSmartPartInfo>(ISmartPartInfo source)
            where TSmartPartInfo : ISmartPartInfo, new()
        {
            if (source is TSmartPartInfo)
            {
                return (TSmartPartInfo)source;
            }
            TSmartPartInfo info = new TSmartPartInfo();
            if (source != null)
            {
                info.Title = source.Title;
                info.Description = source.Description;
            }
            return info;
        }
    }
}
