// Own code: the namespace that ShellHostUserControl imports; none of its members is used by the files here.
namespace Tallatix.ApplicationFrame.Infrastructure.Events
{
}
