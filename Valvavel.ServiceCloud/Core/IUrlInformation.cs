using System;

namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// Indexed access to URLs by their <see cref="UrlType"/>.
    /// </summary>
    public interface IUrlInformation
    {
        Uri this[UrlType index] { get; }
    }
}
