using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Tallatix.InternetUpdate.BL.Marketing
{
    public interface IFeedManager
    {
        event FeedModifiedHandler FeedModified;
        event EventHandler NewsStateChanged;
        List<IFeedItem> FeedItems { get; }
        int MessagesCount { get; }
        int UnreadMessagesCount { get; }
        void MarkItemAsRead(INewsItem newsItem);
        void MarkItemAsUnread(INewsItem newsItem);
        void UpdateNewsList();
        List<INewsItem> GetNewsList();
        bool LoadFeedList(System.Windows.Forms.IWin32Window parent);
        string GetResponseDate(string feedId);
        bool IsCheckNecessary();
        void CheckForNews(IContextMode manualMode);
        string GetMappedFileName(INewsItem newsItem);
    }

    /// <summary>
    /// A feed (news or a file) that the feed manager fetches from SourceUrl to DestinationPath; the answer's
    /// ETag/Last-Modified and date are kept in FeedConfigFullName for conditional requests.
    /// </summary>
    public interface IFeedItem
    {
        string Id { get; set; }
        string Name { get; }
        string SourceUrl { get; }
        string DestinationPath { get; }
        string FeedConfigFullName { get; }
        string RssConfigFullName { get; }
        bool IsNews { get; }
        string ExtractSubPath { get; set; }
        XmlDocument FeedContent { get; set; }
        void Load(XmlDocument conditionalGet);
        XmlElement GetOrCreateConditionalElement(XmlDocument conditionalGet);
        string GetResponseDateForNews();
        void SetResponseDateForNewsAndSave(IContextMode manualMode, LisaWebRequest request, XmlDocument conditionalGet);
    }

    public class FeedItem : IFeedItem
    {
        public FeedItem(string name, string sourceUrl, string destinationPath, string feedConfigFullName, string rssConfigFullName, bool isNews)
        {
            Name = name;
            SourceUrl = sourceUrl;
            DestinationPath = destinationPath;
            FeedConfigFullName = feedConfigFullName;
            RssConfigFullName = rssConfigFullName;
            IsNews = isNews;
            FeedContent = new XmlDocument();
        }

        public string Id { get; set; }
        public string Name { get; private set; }
        public string SourceUrl { get; private set; }
        public string DestinationPath { get; private set; }
        public string FeedConfigFullName { get; private set; }
        public string RssConfigFullName { get; private set; }
        public bool IsNews { get; private set; }
        public string ExtractSubPath { get; set; }
        public XmlDocument FeedContent { get; set; }

        public void Load(XmlDocument conditionalGet)
        {
            if (File.Exists(FeedConfigFullName))
            {
                conditionalGet.Load(FeedConfigFullName);
            }
        }

        public XmlElement GetOrCreateConditionalElement(XmlDocument conditionalGet)
        {
            if (conditionalGet.DocumentElement == null)
            {
                conditionalGet.AppendChild(conditionalGet.CreateElement("Feeds"));
            }
            foreach (XmlElement feed in conditionalGet.DocumentElement.SelectNodes("Feed"))
            {
                if (feed.GetAttribute("Url") == SourceUrl)
                {
                    return feed;
                }
            }
            XmlElement element = conditionalGet.CreateElement("Feed");
            element.SetAttribute("Url", SourceUrl);
            conditionalGet.DocumentElement.AppendChild(element);
            return element;
        }

        public string GetResponseDateForNews()
        {
            var conditionalGet = new XmlDocument();
            Load(conditionalGet);
            return GetOrCreateConditionalElement(conditionalGet).GetAttribute("ResponseDate");
        }

        public void SetResponseDateForNewsAndSave(IContextMode manualMode, LisaWebRequest request, XmlDocument conditionalGet)
        {
            string date = request.GetHeader("Date");
            GetOrCreateConditionalElement(conditionalGet).SetAttribute("ResponseDate", string.IsNullOrEmpty(date) ? DateTime.UtcNow.ToString("r") : date);
            conditionalGet.Save(FeedConfigFullName);
        }
    }

    public interface INewsItem
    {
        string Product { get; set; }
        string Link { get; set; }
        DateTime? Date { get; set; }
        string Description { get; set; }
        bool IsRead { get; set; }
        string Guid { get; set; }
        IFeedItem FeedItem { get; set; }
        string Title { get; set; }
    }

    /// <summary>
    /// One message of a news feed.
    /// </summary>
    public class NewsItem : INewsItem
    {
        public string Product { get; set; }
        public string Link { get; set; }
        public DateTime? Date { get; set; }
        public string Description { get; set; }
        public bool IsRead { get; set; }
        public string Guid { get; set; }
        public IFeedItem FeedItem { get; set; }
        public string Title { get; set; }
    }
}
