using System;

namespace Tallatix.BusinessComponents.Core.Services
{
  /// <summary>
  /// Der Status einer ClientComponent
  /// </summary>
  [Serializable]
  public enum ClientComponentState
  {
    /// <summary>
    /// Draft is 0, so new client components start as Draft until GetClientComponent sets their
    /// state.
    /// </summary>
    Draft = 0,
    Loaded = 1
  }
}
