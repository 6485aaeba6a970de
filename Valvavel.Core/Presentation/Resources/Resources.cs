// Own code: the namespace that 110's CommonBaseView imports; none of its members is used by the files here.
namespace Valvavel.Core.Presentation.Resources
{
}
