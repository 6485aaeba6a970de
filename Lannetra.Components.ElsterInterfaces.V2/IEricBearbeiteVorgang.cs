using System.Collections.Generic;

namespace Lannetra.Components.ElsterInterfaces.V2
{
    /// <summary>
    /// Parsed answer of a validation: the rule errors found.
    /// </summary>
    public interface IEricBearbeiteVorgang
    {
        IEnumerable<IFehlerRegelpruefungTyp> Items();
    }
}
