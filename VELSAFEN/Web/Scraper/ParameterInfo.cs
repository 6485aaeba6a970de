using System.Text.RegularExpressions;

namespace VELSAFEN.Web.Scraper
{
    /// <summary>The kind of input a parameter takes.</summary>
    public enum ParameterType
    {
        String,
        Integer,
        Date,
        Pin,
        TAN,
        Number,
        Numeric = Number,
        Text = String,
        TEXT = String,
        InputBox = String,
        Alpha5To30 = String
    }

    /// <summary>A parameter that a scraper or loyalty target asks the user for (log-in name, PIN, dates).</summary>
    public class ParameterInfo
    {
        /// <summary>The ID of a scraper's log-in parameter that the user gives beside the contact's user ID.</summary>
        public const string ParameterUserID = "UserID";

        public string ID { get; set; }
        public string Name { get; set; }
        public string Info { get; set; }
        public ParameterType Type { get; set; }
        public int MinLength { get; set; }
        public int MaxLength { get; set; }
        public Regex Pattern { get; set; }
        public bool ShowCrypted { get; set; }
        public bool IsPassword { get; set; }
    }
}
