namespace Lannetra.Components.ElsterInterfaces.V2
{
    /// <summary>
    /// One item of the Nutzdaten (the form data of a tax case).
    /// </summary>
    public interface INutzdatenItem
    {
    }
}
