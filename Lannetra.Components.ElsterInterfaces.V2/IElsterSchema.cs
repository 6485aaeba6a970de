namespace Lannetra.Components.ElsterInterfaces.V2
{
    /// <summary>
    /// Elster document that is built for a sending: header first, then the data blocks.
    /// </summary>
    public interface IElsterSchema : IElsterMain
    {
        void Init(IClientInfo clientInfo, int nutzdatenBlockCount, object datenArtSType);

        INutzdatenBlock AddNutzdatenBlock(object blockMetadata, int dataItemCount);

        string SerializeSending(bool validateDatenteilOnly);
    }
}
