namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// Selects a built-in pattern for RegEx validation, or Custom to use the pattern given in the
    /// Regex property. The patterns appear in the comments on each member.
    /// </summary>
    public enum RegexSpec
    {
        /// <summary>
        /// use the Regex property as regular regular expression
        /// </summary>
        Custom,

        /// <summary>
        /// EMail validation ([A-Za-z0-9])(([_\.\-]?[a-zA-Z0-9]+)*)@([A-Za-z0-9])(([_\.\-]?[a-zA-Z0-9]+)*)\.([A-Za-z]{2,})
        /// </summary>
        EMail,

        /// <summary>
        /// Telephonvalidierung: ^(\+)?(((\(\d{2,3}\) ?)|(\d{2,3}-))?(\d{3,4})-)?((\d{3,}(-| )\d{3,})|(\d{3,}))(( x| ext)\d{1,5}){0,1}$
        /// </summary>
        TelephoneNumber,

        /// <summary>
        /// D PLZ: [0-9]{5}
        /// </summary>
        Plz,

        /// <summary>
        /// Currency:   /^(\+)?(\+|-)?(\d{1,3}([\.\,]?(\d{3}))?((\d{1})|(\d{0,2})|([\.\,]{1}\d{2}))?)$/
        /// </summary>
        Currency
    }
}
