// Namespaces that files of 118-121 import but from which they use no type (the types they use stand in
// Tallatix.BusinessComponents.Core.Objects and Valvavel.Core). Declared empty so the imports resolve.
namespace Tallatix.BusinessComponents.Core.Objects.Interfaces { }
namespace Tallatix.BusinessComponents.Core.Objects.Interfaces.v3 { }
namespace Tallatix.BusinessComponents.Core.Types { }
namespace Tallatix.BusinessComponents.Core.Constants { }
namespace Tallatix.ValvaVel.Encoding { }
namespace Tallatix.ValvaVel.Logging { }
namespace VALVAVEL.Core.Persistence.v3 { }
