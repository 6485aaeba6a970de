namespace Lannetra.Components.ElsterInterfaces.V2
{
    /// <summary>
    /// Rueckgabe of a return code.
    /// </summary>
    public interface IElsterRcRueckgabe
    {
        string Code { get; }

        string Text { get; }
    }
}
