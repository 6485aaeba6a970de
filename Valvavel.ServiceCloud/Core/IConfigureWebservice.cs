namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// A web-service proxy that <see cref="Policies.WebServiceConfigurator"/> sets up.
    /// </summary>
    public interface IConfigureWebservice
    {
        bool AutoConfigure { get; }
    }
}
