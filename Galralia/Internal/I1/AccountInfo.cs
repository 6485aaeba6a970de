namespace Galralia.Internal.I1
{
    /// <summary>
    /// The account's storage as the account service sends it.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = Tallatix.Namespace)]
    public class AccountInfo
    {
        public long bytesMax;

        public long bytesUsed;
    }
}
