// Namespaces that the scraper's files import but that hold none of the types they use.
namespace VELSAFEN.IBAN.Konverter { }
namespace VELSAFEN.Bank.Transaction { }
namespace VELSAFEN.ConvertNonPlusMinus { }
namespace VELSAFEN.Globalz.Common { }
namespace VELSAFEN.Globalz.Common.Categorization { }
namespace VELSAFEN.Net.HKWPD { }
namespace VELSAFEN.Net.Exceptions { }
namespace VELSAFEN.Net.CreditTransfer { }
