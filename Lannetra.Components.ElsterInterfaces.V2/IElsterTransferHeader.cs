namespace Lannetra.Components.ElsterInterfaces.V2
{
    /// <summary>
    /// The TransferHeader of an Elster document; the enum values come as object, each form has its own enums.
    /// </summary>
    public interface IElsterTransferHeader
    {
        object Verfahren { get; }

        object Datenart { get; }

        object Vorgang { get; }

        object Testmerker { get; }

        object Version { get; }

        string HerstellerId { get; }

        IElsterSigUser SigUser { get; }

        IElsterEmpfaenger Empfaenger { get; }

        IElsterDatei Datei { get; }

        IElsterRc Rc { get; }

        IElsterTransferHeaderZusatz Zusatz { get; }
    }
}
