namespace Lannetra.Components.ElsterInterfaces.V2
{
    /// <summary>
    /// Tax types of the Elster sendings. The forms name some types under several spellings; each
    /// spelling is the same value as the full name, so Helper.GetTestmerker answers alike for all.
    /// </summary>
    public enum ElsterTaxType
    {
        Lohnsteueranmeldung,
        Einkommensteuer,
        Koerperschaftsteuer,
        Umsatzsteuer,
        UmsatzsteuerVorauszahlung,
        GewerbesteuerMessbetrag,
        UnternehmenssteuerklasseErbschaftssteuer,
        Versicherungssteuer,
        Grundsteuermessbetrag,
        Bodenrichtwert,
        AuslaendischeInvestmentErtraege,
        ZusammenfassendeMeldung,
        Feststellungserklaerung,
        Lohnsteuerbescheinigung,
        EBilanz,
        ELSTAM,
        ElstamAnmelden,
        ElstamAbmelden,
        ElstamUmmelden,
        Wiag,
        Dauerfristverlaengerung_Erstattung_Samm,

        LSTA = Lohnsteueranmeldung,
        Lsta = Lohnsteueranmeldung,
        lsta = Lohnsteueranmeldung,
        Lssta = Lohnsteueranmeldung,
        LSt = Lohnsteueranmeldung,
        Lst = Lohnsteueranmeldung,
        Lohnsteuer = Lohnsteueranmeldung,
        Lstb = Lohnsteuerbescheinigung,
        LstB = Lohnsteuerbescheinigung,
        Usta = UmsatzsteuerVorauszahlung,
        USt = Umsatzsteuer,
        EStV = Einkommensteuer,
        Zm = ZusammenfassendeMeldung,
        eBilanz = EBilanz,
    }
}
