namespace Lannetra.Components.ElsterInterfaces.V2
{
    /// <summary>
    /// Return code (RC) of a header.
    /// </summary>
    public interface IElsterRc
    {
        IElsterRcRueckgabe Rueckgabe { get; }

        IElsterRcStack Stack { get; }

        string SignatureIntern { get; }
    }
}
