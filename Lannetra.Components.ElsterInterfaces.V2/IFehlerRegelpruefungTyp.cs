namespace Lannetra.Components.ElsterInterfaces.V2
{
    /// <summary>
    /// One rule error of a validation.
    /// </summary>
    public interface IFehlerRegelpruefungTyp
    {
        string FachlicheFehlerId { get; }

        string Feldidentifikator { get; }

        string LfdNrVordruck { get; }

        string Mehrfachzeilenindex { get; }

        string NutzdatenTicket { get; }

        string PrivateKennnummer { get; }

        string RegelName { get; }

        string Text { get; }

        string Untersachbereich { get; }
    }
}
