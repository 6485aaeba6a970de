using System;

namespace Tallatix.BusinessComponents.Core.Services
{
  /// <summary>
  /// Kennzeichnet einen externen Service.
  /// </summary>
  [AttributeUsage(AttributeTargets.Class)]
  public sealed class ExternalService : Attribute
  {
    /// <summary>
    /// Only marks a class; GetExternalService checks for this attribute on the resolved class.
    /// </summary>
    public ExternalService()
    {
    }
  }
}
