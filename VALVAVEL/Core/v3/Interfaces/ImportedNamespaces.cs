// Namespaces of the native product that ActionType.cs names in using directives and takes nothing
// from; declared here so that those directives resolve.
namespace VALVAVEL.Core.v3.Interfaces
{
}

namespace Standard.Contracts.LannetraDb.Constants
{
}
