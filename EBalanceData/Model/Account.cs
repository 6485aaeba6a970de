using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;

namespace EBalanceData.Model
{
    /// <summary>
    ///     Konten mit Beträgen innerhalb der Gesellschaft
    /// </summary>
    [DataContract]
    public class Account : IComparable<Account>
    {
        /// <summary>
        /// Starts with an empty amount list so Equals and ResetAmounts never see null.
        /// </summary>
        public Account()
        {
            Amounts = new List<Amount>();
        }

        /// <summary>
        ///     Schlüssel der Konten
        /// </summary>
        [DataMember]
        public string Id
        {
            get; set;
        }

        /// <summary>
        ///     Schlüssel der Konten (zur Anzeige)
        /// </summary>
        [DataMember]
        public string DisplayId
        {
            get; set;
        }

        /// <summary>
        ///     Name der Konten
        /// </summary>
        [DataMember]
        public string Name
        {
            get; set;
        }

        /// <summary>
        ///     Voller Name des Nennung des Kontos
        /// </summary>
        [DataMember]
        public string FullName
        {
            // Always built from Id and Name; the setter ignores its value and exists only so the
            // serializer can read the member.
            get
            {
                return Id + " | " + Name;
            }
            set
            {
            }
        }

        /// <summary>
        ///     Nennes des Kontos
        /// </summary>
        [DataMember]
        public string DisplayName
        {
            get; set;
        }

        /// <summary>
        ///     Code des übergeordneten Kontos
        /// </summary>
        [DataMember]
        public string CategoryId
        {
            get; set;
        }

        /// <summary>
        ///     Name des übergeordneten Kontos
        /// </summary>
        [DataMember]
        public string CategoryName
        {
            get; set;
        }

        /// <summary>
        ///     Code des Unterkontos
        /// </summary>
        [DataMember]
        public string SubcategoryId
        {
            get; set;
        }

        /// <summary>
        ///     Name des Unterkontos
        /// </summary>
        [DataMember]
        public string SubcategoryName
        {
            get; set;
        }

        /// <summary>
        ///     Frei verwendbares Mapping-Feld
        /// </summary>
        [DataMember]
        public string Mapping
        {
            get; set;
        }

        /// <summary>
        ///     Konten abgebildet in Bilanz oder Guv Taxonomy
        /// </summary>
        /// <value>
        ///     wahr oder falsch
        /// </value>
        [DataMember]
        public bool Mapped
        {
            get; set;
        }

        /// <summary>
        ///     Konto gebucht
        /// </summary>
        [DataMember]
        public bool Booked
        {
            get; set;
        }

        /// <summary>
        ///     Summe der Buchungen auf dem Konto
        /// </summary>
        [DataMember]
        public decimal Amount
        {
            get; set;
        }

        [DataMember]
        public string DisplayAmount
        {
            get; set;
        }

        /// <summary>
        ///     Liste der Beträge
        /// </summary>
        [DataMember]
        public IList<Amount> Amounts
        {
            get; set;
        }

        /// <summary>
        ///     Prüfung der Beträge für den delta Konten
        /// </summary>
        /// <param name="other">The other.</param>
        public bool Equals(Account other)
        {
            if (other == null)
            {
                return false;
            }

            // Compares this account's amounts only; extra amounts in the other account are
            // ignored, and an amount type missing there makes the result false.
            return Amounts.All(amount => amount.Equals(other.Amounts.FirstOrDefault(a => a.AmountType == amount.AmountType)));
        }

        /// <summary>
        ///     Setzt alle Summen auf 0 Euro
        /// </summary>
        public void ResetAmounts()
        {
            foreach (var amount in Amounts)
            {
                amount.Reset();
            }
        }

        /// <summary>
        ///     Sortiert nach Nummern im Kontennahmen
        /// </summary>
        /// <param name="other">The other.</param>
        public int CompareTo(Account other)
        {
            if (other == null)
            {
                return 1;
            }

            // Only digits count, so "1200a" and "12-00" both sort as 1200.
            var thisId = new string(Id.Where(char.IsDigit).ToArray());
            var otherId = new string(other.Id.Where(char.IsDigit).ToArray());
            int thisIdValue;
            int otherIdValue;

            // Accounts with numeric Ids sort by numeric value; a numeric Id sorts after a
            // non-numeric one.
            if (int.TryParse(otherId, NumberStyles.Number, CultureInfo.InvariantCulture.NumberFormat, out otherIdValue))
            {
                if (int.TryParse(thisId, NumberStyles.Number, CultureInfo.InvariantCulture.NumberFormat, out thisIdValue))
                {
                    return thisIdValue.CompareTo(otherIdValue);
                }
                // Non-numeric ids compare by ordinal string; a numeric this against a non-numeric
                // other returns 1, so a non-numeric this sorts before a numeric other.
                return -1;
            }

            // Without digits, or when digits exceed the int range, the Id is not a number.
            if (!int.TryParse(thisId, NumberStyles.Number, CultureInfo.InvariantCulture.NumberFormat, out thisIdValue))
            {
                return string.Compare(Id, other.Id, StringComparison.Ordinal);
            }
            return 1;
        }
    }
}
