namespace Lannetra.Components.ElsterInterfaces.V2
{
    /// <summary>
    /// Operations run through the Elster module.
    /// </summary>
    public interface IElsterExecuteOperation
    {
        IProcessResult ElsterValidate(string elsterData);
    }
}
