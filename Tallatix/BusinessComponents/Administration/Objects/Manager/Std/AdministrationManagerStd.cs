namespace Tallatix.BusinessComponents.Administration.Objects.Manager.Std
{
    /// <summary>
    /// The administration manager of the Standard Edition (companies, countries, cost centres and units, currencies),
    /// registered in the kernel for <see cref="IAdministrationManager"/>.
    /// </summary>
    public class AdministrationManagerStd : AdministrationManagerBase
    {
    }
}
