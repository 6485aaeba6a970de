namespace Galralia.Internal.I1
{
    /// <summary>
    /// Result of Login2 as the account service sends it.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace = Tallatix.Namespace)]
    public enum LoginStatus
    {
        Success = 0,
        WrongPass,
        InvalidToken,
        InvalidUsername,
        UnsupportedClientVersion,
    }
}
