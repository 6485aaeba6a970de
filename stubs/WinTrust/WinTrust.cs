// Stand-in for the Windows Authenticode check (WinVerifyTrust of wintrust.dll) that the update manager calls before it
// starts a downloaded program. No such check exists here, so no file counts as signed: the check stays in force.
namespace Security.WinTrust
{
    public static class WinTrust
    {
        public static bool VerifyEmbeddedSignature(string fileName)
        {
            return false;
        }
    }
}
