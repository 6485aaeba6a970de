namespace Lannetra.Components.ElsterInterfaces.V2
{
    /// <summary>
    /// The program that makes the sending.
    /// </summary>
    public interface IProductInfo
    {
        string HerstellerId { get; set; }

        string Version { get; set; }

        string AppTitle { get; set; }
    }
}
