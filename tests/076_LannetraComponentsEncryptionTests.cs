using System.IO;
using Lannetra.Components.Encryption;
using Xunit;

namespace Tests
{
    public class CryptorComTests
    {
        [Fact]
        public void EncryptsAndDecryptsStringsAndFilesThroughTheComClass()
        {
            var com = new CryptorCom();
            string key = com.GenerateKey("secret"), iv = com.GenerateIV("secret");
            string cipher = com.EncryptString("Hallo Welt", key, iv);
            Assert.NotEqual("Hallo Welt", cipher);
            Assert.Equal("Hallo Welt", com.DecryptString(cipher, key, iv));

            string path = Path.GetTempFileName();
            try
            {
                com.EncryptTextToFile("Datei", path, key, iv);
                Assert.DoesNotContain("Datei", File.ReadAllText(path));
                Assert.Equal("Datei", com.DecryptTextFromFile(path, key, iv));
            }
            finally { File.Delete(path); }
        }
    }
}
