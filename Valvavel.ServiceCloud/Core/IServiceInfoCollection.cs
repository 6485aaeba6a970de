using System.Collections.Generic;

namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// The service infos of the catalogue.
    /// </summary>
    public interface IServiceInfoCollection : IList<IServiceInfo>
    {
    }
}
