using System;
using System.IO;
using Lannetra.Buchhalter.Std.ExternDasiModule;
using Xunit;

namespace Tests
{
    public class ExternDasiModuleTests
    {
        [Fact]
        public void BacksUpAndRestoresDataAndFormsFolders()
        {
            string home = Path.Combine(Path.GetTempPath(), "bh-" + Guid.NewGuid().ToString("N"));
            string dasi = Path.Combine(home, "Sicherung");
            string data = Path.Combine(home, "Daten"), forms = Path.Combine(home, "Formulare");
            Directory.CreateDirectory(Path.Combine(data, "Firma1"));
            Directory.CreateDirectory(Path.Combine(data, "Ktoplan"));
            File.WriteAllText(Path.Combine(data, "Ktoplan", "skr03.dat"), "K1");
            Directory.CreateDirectory(forms);
            File.WriteAllText(Path.Combine(data, "Firma1", "buchungen.dat"), "B1");
            File.WriteAllText(Path.Combine(data, "fairuse.xml"), "excluded");
            File.WriteAllText(Path.Combine(forms, "rechnung.usf"), "F1");
            Environment.SetEnvironmentVariable("BHSTD_HOME", home);
            try
            {
                var module = new ExternDasiModuleCom { MaterialNummer = "BuchhalterPlus", Mahnvorlagen = true };
                module.DoAction((int)ActionType.Backup, dasi, 1, 7, null);
                Assert.Equal("B1", File.ReadAllText(Path.Combine(dasi, "Daten", "Firma1", "buchungen.dat")));
                Assert.False(File.Exists(Path.Combine(dasi, "Daten", "fairuse.xml")));
                Assert.Equal("K1", File.ReadAllText(Path.Combine(dasi, "Daten", "Ktoplan", "skr03.dat")));
                Assert.Equal("F1", File.ReadAllText(Path.Combine(dasi, "FormsBackup", "rechnung.usf")));

                Directory.Delete(data, true);
                File.WriteAllText(Path.Combine(forms, "rechnung.usf"), "changed");
                module.DoAction((int)ActionType.Restore, dasi, 1, 7, null);
                Assert.Equal("B1", File.ReadAllText(Path.Combine(data, "Firma1", "buchungen.dat")));
                Assert.Equal("F1", File.ReadAllText(Path.Combine(forms, "rechnung.usf")));

                // Another application or edition is left alone.
                module.DoAction((int)ActionType.Backup, Path.Combine(home, "x"), 2, 7, null);
                Assert.False(Directory.Exists(Path.Combine(home, "x")));
            }
            finally
            {
                Environment.SetEnvironmentVariable("BHSTD_HOME", null);
                Directory.Delete(home, true);
            }
        }
    }
}
