using System;
using System.IO;
using System.Windows.Forms;
using Tallatix.BusinessComponents.Core.Objects;

namespace Lannetra.Components.Protocol.Helper
{
    /// <summary>
    /// Starts the session the protocol's database is reached through.
    /// </summary>
    public static class DatabaseHelper
    {
        /// <summary>
        /// The Standard edition's session: kernel from the Fragments folder beside the program, context "Standard".
        /// </summary>
        public static void InitStdSession()
        {
            ISessionInstance instance = SessionInstance.Instance;
            if (!instance.Initialized)
            {
                instance.InitKernel(Path.GetFullPath(Path.Combine(Application.StartupPath, "Fragments")));
                instance.InitContext("Standard");
            }
        }

        /// <summary>
        /// As <see cref="InitStdSession"/>, for a program without the product's database: the protocol goes to
        /// "Tallatix/Protocol.db" in the common application data folder.
        /// </summary>
        public static void InitStdStandaloneSession()
        {
            InitStdSession();
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Tallatix");
            Directory.CreateDirectory(folder);
            SessionInstance.Instance.Context.GetProviderInstance(null).DataSource = Path.Combine(folder, "Protocol.db");
        }

        /// <summary>
        /// Whether the protocol may fall back to its CSV file when the database can't be used.
        /// </summary>
        public static bool IsCsvFailbackAllowed()
        {
            return true;
        }
    }
}
