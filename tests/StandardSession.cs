using System;
using System.IO;
using Tallatix.BusinessComponents.Core.Objects;

namespace Tests
{
    /// <summary>The process-wide session as the Standard edition starts it, on a new database file for each caller.</summary>
    internal static class StandardSession
    {
        public static ISessionInstance Open()
        {
            ISessionInstance session = SessionInstance.Instance;
            if (!session.Initialized)
            {
                session.InitKernel(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Fragments"));
                session.InitContext("Standard");
            }
            session.Context.GetProviderInstance("Standard").DataSource =
                Path.Combine(Path.GetTempPath(), "standard" + Guid.NewGuid().ToString("N") + ".db");
            return session;
        }
    }
}
