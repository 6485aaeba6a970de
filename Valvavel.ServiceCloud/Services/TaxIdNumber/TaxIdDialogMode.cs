namespace Valvavel.ServiceCloud.Services.TaxIdNumber
{
    /// <summary>
    /// How the tax-id wizard is shown.
    /// </summary>
    public enum TaxIdDialogMode
    {
        Wizard,

        Standalone,

        StandaloneRequest,

        EmbeddedRequest,

        SingleTaxId,

        Test
    }
}
