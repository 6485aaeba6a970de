// Stand-in for ERiC's check of an envelope, which 021's ElsterWrapper asks through the ELSTER program's fragment
// (Fragments/Eric.Elster.frg) for IElsterAccessCreator (see Outbox.cs).
using System.Collections.Generic;
using System.Linq;
using Lannetra.Components.ElsterInterfaces.V2;

namespace Lannetra.Components.ElsterAppAdaptor
{
    public class EricAccessCreator : IElsterAccessCreator, IElsterExecuteOperation
    {
        public IElsterExecuteOperation CreateElsterExecuteOperation()
        {
            return this;
        }

        public IProcessResult ElsterValidate(string elsterData)
        {
            IList<Finding> findings = Outbox.Check(elsterData);
            return new Result
            {
                ErrorCode = findings.Count == 0 ? 0 : 610301200,
                ErrorText = findings.Count == 0 ? string.Empty : "Die Daten sind fachlich nicht korrekt.",
                ServerAnswer = string.Empty,
                ServerResult = findings.Count == 0 ? null : new Vorgang(findings)
            };
        }

        public void Dispose()
        {
        }

        private class Result : IProcessResult
        {
            public int ErrorCode { get; set; }

            public string ErrorText { get; set; }

            public string ServerAnswer { get; set; }

            public object ServerResult { get; set; }
        }

        private class Vorgang : IEricBearbeiteVorgang
        {
            private readonly IList<Finding> _findings;

            public Vorgang(IList<Finding> findings)
            {
                _findings = findings;
            }

            public IEnumerable<IFehlerRegelpruefungTyp> Items()
            {
                return _findings.Select((f, i) => (IFehlerRegelpruefungTyp)new Fehler(f, i + 1));
            }
        }

        private class Fehler : IFehlerRegelpruefungTyp
        {
            private readonly Finding _finding;
            private readonly int _number;

            public Fehler(Finding finding, int number)
            {
                _finding = finding;
                _number = number;
            }

            public string FachlicheFehlerId { get { return _finding.Id; } }

            public string Feldidentifikator { get { return _finding.Field; } }

            public string LfdNrVordruck { get { return "1"; } }

            public string Mehrfachzeilenindex { get { return string.Empty; } }

            public string NutzdatenTicket { get { return "1"; } }

            public string PrivateKennnummer { get { return string.Empty; } }

            public string RegelName { get { return _finding.Rule; } }

            public string Text { get { return _finding.Text; } }

            public string Untersachbereich { get { return _number.ToString(System.Globalization.CultureInfo.InvariantCulture); } }
        }
    }
}
