using System;

namespace Tallatix.BusinessComponents.Core.Services
{
  /// <summary>
  /// Charakterisiert den Typ des BusinessErrors
  /// </summary>
  [Serializable]
  public enum BusinessErrorType
  {
    /// <summary>
    /// Error is 0, so a new field or a default value of this type counts as an Error.
    /// </summary>
    Error   = 0,
    Warning = 1,
    Remark  = 2
  };
}
