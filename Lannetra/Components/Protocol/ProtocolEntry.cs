/*
 * One protocol record and its tab-separated line form. ToString writes the timestamp, application,
 * user, Windows user, text and an access marker in that order. The string constructor splits a
 * line back in the same order.
 */
using System;
using System.Globalization;

namespace Lannetra.Components.Protocol
{
    public class ProtocolEntry
    {
        #region Constant Fields

        private static readonly char Divider = '\t';

        /// <summary>
        /// Markers for the sixth column. Parsing treats only an exact Schreibend match as write
        /// access, so anything else reads as false.
        /// </summary>
        private const string Lesend = "lesend";

        private const string Schreibend = "schreibend";

        #endregion

        #region Constructors

        /// <summary>
        /// Defaults the timestamp to the current local time; callers may overwrite it afterwards.
        /// </summary>
        internal ProtocolEntry()
        {
            Timestamp = DateTime.Now;
        }

        internal ProtocolEntry(string csvString)
        {
            // A line with fewer than six tab-separated parts throws IndexOutOfRangeException. A
            // tab inside the text would shift every later field.
            var split = csvString.Split(Divider);
            // Reads the same dd.MM.yyyy HH:mm:ss pattern that ToString writes, independent of the
            // current culture's date order.
            Timestamp = DateTime.ParseExact(split[0], "dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            Application = split[1];
            TallatixUser = split[2];
            WindowsUser = split[3];
            Text = split[4];
            WriteAccess = split[5].Equals(Schreibend);
        }

        #endregion

        #region Public Properties

        internal DateTime Timestamp { get; set; }
        internal string Application { get; set; }
        internal string TallatixUser { get; set; }
        internal string WindowsUser { get; set; }
        internal string Text { get; set; }
        internal bool WriteAccess { get; set; }

        #endregion

        #region Public Override Methods

        public override string ToString()
        {
            // Argument 0 is the divider, so the six values come out tab-separated in the order the
            // string constructor reads them.
            return string.Format("{1}{0}{2}{0}{3}{0}{4}{0}{5}{0}{6}", Divider, Timestamp.ToString("dd.MM.yyyy HH:mm:ss"), Application, TallatixUser, WindowsUser, Text, WriteAccess ? Schreibend : Lesend);
        }

        #endregion
    }
}
