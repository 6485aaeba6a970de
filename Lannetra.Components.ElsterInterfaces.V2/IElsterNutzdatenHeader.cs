namespace Lannetra.Components.ElsterInterfaces.V2
{
    /// <summary>
    /// NutzdatenHeader of a Nutzdatenblock.
    /// </summary>
    public interface IElsterNutzdatenHeader
    {
        object Version { get; }

        IElsterNutzdatenEmpfaenger Empfaenger { get; set; }

        IElsterHersteller Hersteller { get; set; }

        IElsterRc Rc { get; set; }

        IElsterSigUser SigUser { get; set; }

        IElsterZusatz Zusatz { get; set; }
    }
}
