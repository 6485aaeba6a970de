// InstallationManager names these namespaces in using directives but takes no type from them.
namespace Tallatix.InternetUpdate.BL.Communication.InstallationService
{
}

namespace Tallatix.InternetUpdate.Communication
{
}
