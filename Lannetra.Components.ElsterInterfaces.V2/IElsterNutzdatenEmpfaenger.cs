namespace Lannetra.Components.ElsterInterfaces.V2
{
    /// <summary>
    /// Empfaenger of a NutzdatenHeader.
    /// </summary>
    public interface IElsterNutzdatenEmpfaenger
    {
        string Id { get; set; }

        string Value { get; set; }
    }
}
