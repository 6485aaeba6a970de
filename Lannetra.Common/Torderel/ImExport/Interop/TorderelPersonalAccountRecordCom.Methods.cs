namespace Lannetra.Common.Torderel.ImExport.Interop
{
    public partial class TorderelPersonalAccountRecordCom
    {
        /// <summary>
        /// Adds a SEPA mandate reference field
        /// </summary>
        public void AddSepaMandatsreferenz()
        {
            _persAccountRecord.AddSepaMandatsreferenz();
        }

        /// <summary>
        /// Gets a SEPA mandate reference field
        /// </summary>
        public void GetSepaMandatsreferenz()
        {
            _persAccountRecord.GetSepaMandatsreferenz();
        }

        /// <summary>
        /// Adds an individual field
        /// </summary>
        public void AddIndivFeld()
        {
            _persAccountRecord.AddIndivFeld();
        }

        /// <summary>
        /// Gets an individual field
        /// </summary>
        public void GetIndividualFeld()
        {
            _persAccountRecord.GetIndividualFeld();
        }

        /// <summary>
        /// Adds a bank related TORDEREL record
        /// </summary>
        public void AddBank()
        {
            _persAccountRecord.AddBank();
        }

        /// <summary>
        /// Gets a bank related TORDEREL record
        /// </summary>
        public void GetBank()
        {
            _persAccountRecord.GetBank();
        }
    }
}
