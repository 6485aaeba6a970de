// Own code: the namespace that HelpProviderService imports; none of its members is used by the files here.
namespace Tallatix.ApplicationFrame.HelpProvider.Interface
{
}
