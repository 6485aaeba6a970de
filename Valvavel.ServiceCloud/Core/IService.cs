namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// A service of the service cloud, created by <see cref="ServiceCloudKernel"/>.
    /// </summary>
    public interface IService
    {
        string Id { get; }

        IBusinessPlatform BusinessPlatform { get; set; }
    }
}
