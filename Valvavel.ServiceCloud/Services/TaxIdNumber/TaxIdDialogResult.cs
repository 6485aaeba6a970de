namespace Valvavel.ServiceCloud.Services.TaxIdNumber
{
    /// <summary>
    /// How the tax-id wizard was closed.
    /// </summary>
    public enum TaxIdDialogResult
    {
        Cancel,

        OK,

        Print
    }
}
