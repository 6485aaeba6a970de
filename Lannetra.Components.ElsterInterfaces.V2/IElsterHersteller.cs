namespace Lannetra.Components.ElsterInterfaces.V2
{
    /// <summary>
    /// Hersteller of a NutzdatenHeader.
    /// </summary>
    public interface IElsterHersteller
    {
        string ProduktName { get; set; }

        string ProduktVersion { get; set; }
    }
}
