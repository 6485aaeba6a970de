// Own code: the namespace that the frame's modules import (106); none of its members is used by the files here.
namespace Tallatix.ApplicationFrame.Infrastructure.ExtensionMethods
{
}
