// A namespace that files of 116 and 117 import but from which they use no type (the administration interfaces stand in
// Tallatix.BusinessComponents.Administration.Objects). Declared empty so the imports resolve.
namespace Tallatix.BusinessComponents.Administration.Objects.Interfaces { }
