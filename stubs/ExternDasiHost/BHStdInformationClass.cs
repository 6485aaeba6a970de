// Stand-in for the accounting program's COM information server (BHStdInfo): GetPath hands out its
// folders, 1 = data, 5 = user forms. Here they lie under the folder named by the environment
// variable BHSTD_HOME (else the common application data folder\Lannetra\BHStd).
using System;
using System.IO;

namespace BHStdInfo
{
    public class BHStdInformationClass
    {
        public string GetPath(int pathType)
        {
            string home = Environment.GetEnvironmentVariable("BHSTD_HOME");
            if (string.IsNullOrEmpty(home))
            {
                home = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lannetra", "BHStd");
            }

            switch (pathType)
            {
                case 1:
                    return Path.Combine(home, "Daten");
                case 5:
                    return Path.Combine(home, "Formulare");
                default:
                    return home;
            }
        }
    }
}
