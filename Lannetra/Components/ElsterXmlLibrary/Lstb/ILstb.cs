namespace Lannetra.Components.ElsterXmlLibrary.Lstb
{
    /// <summary>
    /// A Lohnsteuerbescheinigung in the Nutzdaten: period, employer and general data, as Elster reads them.
    /// </summary>
    public interface ILstb
    {
        ILstbPeriod Period { get; }

        ILstbEmployer Employer { get; }

        ILstbGeneralInfo GeneralInfo { get; }
    }

    /// <summary>Period of the certificate: year and the first and last day (ddMM).</summary>
    public interface ILstbPeriod
    {
        string Year { get; }

        string PeriodStart { get; }

        string PeriodEnd { get; }
    }

    /// <summary>Employer of the certificate.</summary>
    public interface ILstbEmployer
    {
        string TaxNumber { get; }
    }

    /// <summary>General data of the employee.</summary>
    public interface ILstbGeneralInfo
    {
        string IdNr { get; }
    }
}
