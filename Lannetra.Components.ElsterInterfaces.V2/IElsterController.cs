namespace Lannetra.Components.ElsterInterfaces.V2
{
    /// <summary>
    /// Elster plug-in entry that InterfaceLocator loads: starts a sending of one tax type.
    /// </summary>
    public interface IElsterController
    {
        IElsterSending CreateElsterSending(ElsterTaxType taxType, IElsterSchema schema, IClientInfo clientInfo);
    }
}
