using System;
using System.IO;
using Lannetra.Components.Registration;
using Lannetra.Components.Registration.Model;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The registration wizard's COM class (087 over 088's model and form).
    /// </summary>
    public class RegistrationWizardTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "registration-" + Guid.NewGuid().ToString("N"));

        public RegistrationWizardTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        private RegistrationWizard NewWizard()
        {
            return new RegistrationWizard
            {
                ProductName = "Buchhaltung",
                MaterialNumber = "123456789",
                Variant = "Standard",
                Version = "2026",
                SerialNumber = "1111-2222-3333",
                ProductXmlDirectoryPath = _folder,
                InstallDate = new DateTime(2026, 1, 2)
            };
        }

        [Fact]
        public void ProductIsRegisteredOnlyAfterItsRegistrationWasSaved()
        {
            using (RegistrationWizard wizard = NewWizard())
            {
                Assert.False(wizard.IsRegistered());

                new ProductModel { SerialNumber = "1111-2222-3333", MaterialNumber = "123456789", DirectoryPath = _folder }.SaveRegistrationStatus(true);

                Assert.True(wizard.IsRegistered());
            }
        }

        [Fact]
        public void WizardWithoutItsHtmlHostEndsWithError()
        {
            using (RegistrationWizard wizard = NewWizard())
            {
                Assert.Equal(RegistrationResult.Unknown, wizard.RegistrationResult);
                Assert.Equal(RegistrationResult.Error, wizard.StartRegistration());
            }
        }
    }
}
