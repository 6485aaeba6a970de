// Own code: namespaces that this part's formatters import and whose members none of them uses.
namespace Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Localization.Enums
{
}

namespace Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Localization.Reader
{
}
