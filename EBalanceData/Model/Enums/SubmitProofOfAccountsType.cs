/*
 * Three plain options without attributes: None is 0, Default 1 and WithMapping 2.
 */
namespace EBalanceData.Model.Enums
{
    public enum SubmitProofOfAccountsType
    {
        None = 0,

        Default = 1,

        WithMapping = 2,
    }
}
