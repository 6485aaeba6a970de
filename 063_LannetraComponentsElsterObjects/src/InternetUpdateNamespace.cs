// ElsterActualityCheck.cs names the namespace of the internet-update part (127) in a using directive but takes no type
// from it. Until 127 is in the build, this declares the namespace; it can go once 127 is built.
namespace Tallatix.InternetUpdate
{
}
