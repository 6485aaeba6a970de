using System;

namespace Tallatix.BusinessComponents.Core.Services
{
  /// <summary>
  /// Kennzeichnet einen Service der Prozessschicht.
  /// </summary>
  [AttributeUsage(AttributeTargets.Class)]
  public sealed class BusinessService : Attribute
  {
    /// <summary>
    /// Only marks a class; GetBusinessService refuses any resolved class that lacks this attribute.
    /// </summary>
    public BusinessService()
    {
    }
  }
}
