using System.IO;
using Tallatix.InternetUpdate.BL;
using Xunit;

namespace Tests
{
    public class InternetUpdateTests
    {
        [Fact]
        public void DownloadedLdcFileIsCheckedForUrlAndCompleteness()
        {
            string path = Path.GetTempFileName();
            try
            {
                File.WriteAllText(path, "[Header]\r\nRedirURL=http://127.0.0.1:8080/updates/\r\nTryDelayMS=500;2000\r\n[~LDC_Start]\r\nFile1=setup.msi\r\n[~LDC_End]\r\n");
                Assert.False(LDCFileValidation.IsLdcCorrupted(new LDCFile(path)));

                // Cut off before its end section, as an interrupted download leaves it.
                File.WriteAllText(path, "[Header]\r\nRedirURL=http://127.0.0.1:8080/updates/\r\n[~LDC_Start]\r\nFile1=setup.msi\r\n");
                Assert.True(LDCFileValidation.IsLdcCorrupted(new LDCFile(path)));

                File.WriteAllText(path, "[Header]\r\nRedirURL=not a url\r\n");
                Assert.True(LDCFileValidation.IsLdcCorrupted(new LDCFile(path)));
            }
            finally { File.Delete(path); }
        }
    }
}
