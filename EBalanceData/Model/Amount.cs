using System.Runtime.Serialization;
using EBalanceData.Model.Enums;

namespace EBalanceData.Model
{
    /// <summary>
    /// Betrag
    /// </summary>
    [DataContract]
    public class Amount
    {
        /// <summary>
        /// Betrag, der für die Buchung auf dem Konto
        /// </summary>
        [DataMember]
        public decimal Value { get; set; }

        /// <summary>
        /// (Anzeige) Summe der Buchungen auf dem Konto
        /// </summary>
        public string Display { get; set; }

        /// <summary>
        /// gebuchte Betrag im Aktivkonto 
        /// </summary>
        [DataMember]
        public decimal Activa { get; set; }

        /// <summary>
        /// gebuchte Betrag im Passivkonto 
        /// </summary>
        [DataMember]
        public decimal Passiva { get; set; }

        /// <summary>
        /// gebuchte Betrag in der Guv Konto
        /// </summary>
        [DataMember]
        public decimal GuV { get; set; }

        /// <summary>
        /// Together with the account, identifies which amount this is; Account.Equals matches
        /// amounts by this value.
        /// </summary>
        [DataMember]
        public AmountType AmountType { get; set; }

        /// <summary>
        /// Prüft, ob der Betrag den nützlichen Eigenschaften eines anderen Betrags entspricht.
        /// </summary>
        /// <param name="other">der andere Betrag</param>
        /// <returns>wahr oder falsch</returns>
        public bool Equals(Amount other)
        {
            if (other == null)
            {
                return false;
            }

            if (!Activa.Equals(other.Activa))
            {
                return false;
            }

            if (!Passiva.Equals(other.Passiva))
            {
                return false;
            }

            if (!GuV.Equals(other.GuV))
            {
                return false;
            }

            if (!Value.Equals(other.Value))
            {
                return false;
            }

            // The display text is part of equality, so the same values formatted differently count
            // as changed.
            if (!string.Equals(Display, other.Display))
            {
                return false;
            }

            return AmountType.Equals(other.AmountType);
        }

        /// <summary>
        /// Setzt die Summen auf 0 Euro
        /// </summary>
        public void Reset()
        {
            Value = 0m;
            // Uses the German decimal comma format for the display text.
            Display = "0,00";
            Activa = 0;
            Passiva = 0;
            GuV = 0;
        }

        public bool IsZero
        {
            get
            {
                // The display text is not checked, so an amount can be zero while still showing a
                // different text.
                return Value == 0m && Activa == 0 && Passiva == 0 && GuV == 0;
            }
        }
    }
}
