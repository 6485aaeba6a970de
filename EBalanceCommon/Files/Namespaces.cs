// Namespaces that files of the E-Bilanz parts import and that hold no type of their own.
namespace EBalanceCommon.Files
{
}

namespace EBalanceData.Repositories.Interfaces
{
}

namespace EBalanceData.Model.Validations
{
}

namespace EBalanceData.Extensions
{
}
