namespace Lannetra.Components.ElsterInterfaces.V2
{
    /// <summary>
    /// Assessment period: year and period code.
    /// </summary>
    public interface IElsterVeranlagungsZeitraum
    {
        int Year { get; set; }
    }
}
