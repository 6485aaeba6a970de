namespace Lannetra.Components.ElsterInterfaces.V2
{
    /// <summary>
    /// Empfaenger of the TransferHeader.
    /// </summary>
    public interface IElsterEmpfaenger
    {
        object Id { get; }

        object Ziel { get; }
    }
}
