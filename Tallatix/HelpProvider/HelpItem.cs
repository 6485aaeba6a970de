/*
 * Serializable record naming a help file relative to the help directory, plus the command and
 * topic numbers passed to the help viewer when it opens.
 */
namespace Tallatix.HelpProvider
{
    using System;

    [Serializable()]
    public class HelpItem
    {
        string _filePath;
        int _command;
        int _topic;

        public string FilePath
        {
            get { return _filePath; }
            set { _filePath = value; }
        }

        public int Command
        {
            get { return _command; }
            set { _command = value; }
        }

        public int Topic
        {
            get { return _topic; }
            set { _topic = value; }
        }
    }
}
