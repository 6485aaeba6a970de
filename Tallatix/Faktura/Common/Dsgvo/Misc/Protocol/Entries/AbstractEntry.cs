namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries
{
    /// <summary>
    /// Base of all protocol entries; an entry is deletable unless a subclass overrides WriteEntry.
    /// </summary>
    public abstract class AbstractEntry : IDsgvoEntry
    {
        /// <summary>
        /// Constructor
        /// </summary>
        protected AbstractEntry() : this(string.Empty)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        protected AbstractEntry(string text)
        {
            // Text is fixed at construction and cannot change later.
            Text = text;
        }

        /// <summary>
        /// The text of the entry
        /// </summary>
        public string Text { get; }

        /// <summary>
        /// Determines whether the entry has to be written permanent (no deletion allowed).
        /// </summary>
        public virtual bool WriteEntry => false;
    }
}
