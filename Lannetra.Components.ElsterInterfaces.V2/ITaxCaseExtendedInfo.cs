namespace Lannetra.Components.ElsterInterfaces.V2
{
    /// <summary>
    /// Result and protocol of a sent tax case.
    /// </summary>
    public interface ITaxCaseExtendedInfo
    {
    }
}
