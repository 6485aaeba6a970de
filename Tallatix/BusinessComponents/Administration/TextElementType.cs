namespace Tallatix.BusinessComponents.Administration
{
    /// <summary>
    /// Defines the different types of text elements.
    /// </summary>
    public enum TextElementType
    {
        /// <summary>
        /// No type.
        /// </summary>
        None = 0,

        /// <summary>
        /// Header.
        /// </summary>
        HeaderText = 1,

        /// <summary>
        /// Footer.
        /// </summary>
        FooterText = 2,

        /// <summary>
        /// Text (freitext).
        /// </summary>
        FreeText = 3
    }
}
