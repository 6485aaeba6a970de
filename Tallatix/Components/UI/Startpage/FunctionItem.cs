/*
 * Holds one start page function entry: an ID and text fixed at construction, a link that can be
 * changed later, and a Visible flag.
 */
using System.Xml.Serialization;
using System.Windows.Forms;

namespace Tallatix.Components.UI.Startpage
{
    internal class FunctionItem
    {
        private string _ID;
        private string _Text;
        private string _link;
        /// <summary>
        /// Starts false; no code in this class sets it, so the entry stays hidden until outside
        /// code sets the flag.
        /// </summary>
        internal bool Visible = false;

        /// <summary>
        /// Creates an entry with every field left null.
        /// </summary>
        private FunctionItem()
        {
        }

        internal FunctionItem(string ID, string link, string text)
        {
            _ID = ID;
            _link = link;
            _Text = text;
        }

        public string ID
        {
            get { return _ID; }
        }

        public string Link
        {
            get { return _link; }
            set { _link = value; }
        }

        public string Text
        {
            get { return _Text; }
        }

    }
}
