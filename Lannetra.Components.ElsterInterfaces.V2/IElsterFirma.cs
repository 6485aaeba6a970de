namespace Lannetra.Components.ElsterInterfaces.V2
{
    /// <summary>
    /// Company name and address.
    /// </summary>
    public interface IElsterFirma
    {
    }
}
