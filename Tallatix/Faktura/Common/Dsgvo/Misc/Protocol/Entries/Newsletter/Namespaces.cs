// Own code: namespaces that this part's files import and whose members none of them uses.
namespace Tallatix.Faktura.Common.Dsgvo.Misc.Protocol.Entries.Newsletter
{
}

namespace Lannetra.Components.Protocol.Execution.Entries
{
}
