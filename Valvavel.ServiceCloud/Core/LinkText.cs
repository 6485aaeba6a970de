/*
 * Holds a piece of text together with a list of links. Each link marks a span by its start and
 * length and carries an arbitrary data object. AddTextLink creates a Link, appends it and returns
 * it so the caller can adjust it further. ToString renders the text on one line, followed by one
 * line for each link's data.
 */
using System.Collections.Generic;
using System.Text;

namespace Valvavel.ServiceCloud.Core
{
    public class LinkText : ILinkText
    {
        private string _text;
        /// <summary>
        /// Links exposes this live collection, so callers can add or remove links directly without
        /// going through AddTextLink.
        /// </summary>
        private ICollection<ITextLink> _links = new System.Collections.ObjectModel.Collection<ITextLink>();

        public LinkText()
        {
        }

        public LinkText(string text)
        {
            _text = text;
        }

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        public ICollection<ITextLink> Links
        {
            get { return _links; }
        }

        /// <summary>
        /// Start and length are stored as given, with no check against the text. The same span can
        /// be added more than once.
        /// </summary>
        public ITextLink AddTextLink(int start, int length, object data)
        {
            ITextLink newLink = new Link();
            newLink.Data = data;
            newLink.Start = start;
            newLink.Length = length;

            _links.Add(newLink);

            return newLink;
        }

        public override string ToString()
        {
            StringBuilder text = new StringBuilder();
            text.AppendLine(_text);
            if (_links.Count > 0)
            {
                foreach (var link in _links)
                {
                    // Each link's Data must be non-null here, because ToString is called on it.
                    text.AppendLine(link.Data.ToString());
                }
            }
            return text.ToString();
        }
    }

    public class Link : ITextLink
    {
        private int _start;
        private int _length;
        private object _data;

        public int Start
        {
            get { return _start; }
            set { _start = value; }
        }

        public int Length
        {
            get { return _length; }
            set { _length = value; }
        }

        public object Data
        {
            get { return _data; }
            set { _data = value; }
        }
    }
}
