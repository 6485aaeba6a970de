using System;
using System.IO;
using Lannetra.Buchhalter.Std.ExternDasiModule;
using Lannetra.Components.Encryption;
using Lannetra.Components.PropertyStore;
using Lannetra.Components.SysInfo.ManagedBridge;
using Lannetra.Components.SysInfo.XmlSigning;

namespace Host
{
    /// <summary>
    /// Host.exe comhelpers &lt;command&gt; ...: calls the small COM classes as the native
    /// product does:
    ///   encrypt|decrypt &lt;passphrase&gt; &lt;text&gt;     CryptorCom
    ///   sign|verify &lt;rsa-key.xml&gt; &lt;file.xml&gt;      SignXml
    ///   property &lt;folder&gt; &lt;name&gt; &lt;path&gt; [value] PropertyStore (sets the value if given, prints it)
    ///   backup|restore &lt;dasiPath&gt; &lt;edition&gt;    ExternDasiModuleCom (folders from BHSTD_HOME)
    ///   sysinfo &lt;function&gt;                       ManagedFunctionCaller
    /// </summary>
    public static class ComHelpersArea
    {
        public static int Run(string[] args)
        {
            switch (args.Length > 0 ? args[0] : string.Empty)
            {
                case "encrypt":
                case "decrypt":
                    var cryptor = new CryptorCom();
                    string key = cryptor.GenerateKey(args[1]), iv = cryptor.GenerateIV(args[1]);
                    Console.WriteLine(args[0] == "encrypt" ? cryptor.EncryptString(args[2], key, iv) : cryptor.DecryptString(args[2], key, iv));
                    return 0;
                case "sign":
                    new SignXml(File.ReadAllText(args[1])).Sign(args[2]);
                    return 0;
                case "verify":
                    bool valid = new SignXml(File.ReadAllText(args[1])).VerifyXml(args[2]);
                    Console.WriteLine(valid ? "valid" : "invalid");
                    return valid ? 0 : 1;
                case "property":
                    using (IPropertyStore store = PropertyStoreFactory.CreateInstance("Host", args[1]))
                    {
                        IProperty property = store.GetOrCreateProperty(args[2], string.Empty);
                        if (args.Length > 4)
                        {
                            property.SetValue(args[3], args[4]);
                        }
                        PropertyValue value = property.GetValue(args[3]);
                        Console.WriteLine(value == null ? "not set" : (string)value);
                    }
                    return 0;
                case "backup":
                case "restore":
                    var module = new ExternDasiModuleCom { MaterialNummer = args[2], Mahnvorlagen = true };
                    module.DoAction(args[0] == "backup" ? (int)ActionType.Backup : (int)ActionType.Restore, args[1], 1, 0, null);
                    return 0;
                case "sysinfo":
                    using (var caller = new ManagedFunctionCaller())
                    {
                        var result = caller.CallFunction(args[1]);
                        Console.WriteLine(result.FunctionFullName + ": " + result.FunctionRating + " " + result.FunctionMessage);
                        return result.Succeeded ? 0 : 1;
                    }
                default:
                    Console.Error.WriteLine("usage: Host.exe comhelpers encrypt|decrypt|sign|verify|property|backup|restore|sysinfo ...");
                    return 2;
            }
        }
    }
}
