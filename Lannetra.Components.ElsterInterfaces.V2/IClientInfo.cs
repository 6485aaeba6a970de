using System;

namespace Lannetra.Components.ElsterInterfaces.V2
{
    /// <summary>
    /// Company data of a sending.
    /// </summary>
    public interface IClientInfo
    {
        Guid FirmaGuid { get; set; }

        string Empfaenger { get; set; }

        string DatenLieferant { get; set; }

        DateTime WirtschaftsjahrVon { get; set; }

        DateTime WirtschaftsjahrBis { get; set; }

        IProviderInfo Provider { get; set; }

        IProductInfo ProductInfo { get; set; }

        IElsterVeranlagungsZeitraum VeranlagungsZeitraum { get; set; }
    }
}
