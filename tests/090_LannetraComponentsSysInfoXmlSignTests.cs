using System.IO;
using System.Security.Cryptography;
using Lannetra.Components.SysInfo.XmlSigning;
using Xunit;

namespace Tests
{
    public class SignXmlTests
    {
        [Fact]
        public void SignedFileVerifiesUntilItIsChanged()
        {
            string key;
            using (var rsa = new RSACryptoServiceProvider(1024)) key = rsa.ToXmlString(true);
            string path = Path.GetTempFileName();
            try
            {
                File.WriteAllText(path, "<SysInfo><Item>1</Item></SysInfo>");
                var signer = new SignXml(key);
                signer.Sign(path);
                Assert.True(signer.VerifyXml(path));
                Assert.False(new SignXml().VerifyXml(path));
                File.WriteAllText(path, File.ReadAllText(path).Replace("<Item>1<", "<Item>2<"));
                Assert.False(signer.VerifyXml(path));
            }
            finally { File.Delete(path); }
        }
    }
}
