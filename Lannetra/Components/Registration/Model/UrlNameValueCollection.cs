namespace Lannetra.Components.Registration.Model
{
    using System.Collections.Specialized;
    using System.Linq;

    /// <summary>
    /// Represents a collection of associated <see cref="System.String"/> keys and <see cref="System.String"/> values that
    /// can be accessed either with the key or the index.
    /// </summary>
    internal class UrlNameValueCollection : NameValueCollection
    {
        /// <summary>
        /// Converts the collection into a querystring.
        /// </summary>
        /// <returns>a querystring containing the keys and values from the collection</returns>
        public override string ToString()
        {
            string returnValue = string.Empty;

            // A key with several values yields one pair per value, so a=1 and a=2 give "a=1&a=2&".
            // Nothing is URL-encoded, and non-empty output always ends with '&'.
            foreach (var keyValuePair in AllKeys.SelectMany(GetValues, (k, v) => new { key = k, value = v }))
            {
                returnValue += keyValuePair.key + "=" + keyValuePair.value + "&";
            }

            return returnValue;
        }
    }
}
