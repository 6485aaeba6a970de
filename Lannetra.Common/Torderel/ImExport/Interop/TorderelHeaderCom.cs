/*
 * Exposes a TorderelHeader to COM: every property reads from or writes to the one wrapped header,
 * with no conversion or checks added here, and Validate defers to it as well. The parameterless
 * constructor builds an empty header, which is what a COM client gets when it creates the object
 * by its ProgId, and such a header can be filled and passed to TorderelExportCom.AddHeader. The
 * other constructor wraps an existing header, as the import side does, so property changes made
 * through such a wrapper alter the header cached in TorderelImportCom and seen by later GetHeader
 * and IsFestschreibung calls.
 */
using System;
using System.Runtime.InteropServices;
using Lannetra.Common.Torderel.ImExport.Interop.Interfaces;

namespace Lannetra.Common.Torderel.ImExport.Interop
{
    /// <summary>
    /// COM wrapper over TorderelHeader. TorderelImportCom.GetHeader also returns it, wrapping the cached
    /// imported header.
    /// </summary>
    [ComVisible(true)]
    [ProgId("LannetraTorderel.TorderelHeader")]
    [Guid("69D97D2E-D142-467D-A492-2B9C1B8E29F0")]
    public class TorderelHeaderCom : ITorderelHeader
    {
        /// <summary>
        /// Readonly, so a wrapper stays bound to the same header object for its whole life; because
        /// only a reference is held, two wrappers built on one header see each other's changes.
        /// </summary>
        private readonly TorderelHeader _header;

        public TorderelHeaderCom()
        {
            _header = new TorderelHeader();
        }
        /// <summary>
        /// The header is stored as given, not copied; passing null makes every property and
        /// Validate fail with a NullReferenceException on first use.
        /// </summary>
        public TorderelHeaderCom(TorderelHeader header)
        {
            _header = header;
        }

        public string DatentragerNummer
        {
            // Each getter and setter from here on passes the value through to the same-named
            // member of the wrapped header, so any rules on a value live in TorderelHeader.
            get { return _header.DatentragerNummer; }
            set { _header.DatentragerNummer = value; }
        }

        public int BeraterNummer
        {
            get { return _header.BeraterNummer; }
            set { _header.BeraterNummer = value; }
        }

        public string BeraterName
        {
            get { return _header.BeraterName; }
            set { _header.BeraterName = value; }
        }

        public int MandantenNummer
        {
            get { return _header.MandantenNummer; }
            set { _header.MandantenNummer = value; }
        }

        public int AbrechnungsNummer
        {
            get { return _header.AbrechnungsNummer; }
            set { _header.AbrechnungsNummer = value; }
        }

        /// <summary>
        /// DatumVon and DatumBis are separate values, and nothing in this wrapper checks that one
        /// comes before the other.
        /// </summary>
        public DateTime DatumVon
        {
            get { return _header.DatumVon; }
            set { _header.DatumVon = value; }
        }

        public DateTime DatumBis
        {
            get { return _header.DatumBis; }
            set { _header.DatumBis = value; }
        }

        public int PrimanotaSeite
        {
            get { return _header.PrimanotaSeite; }
            set { _header.PrimanotaSeite = value; }
        }

        public string Password
        {
            get { return _header.Password; }
            set { _header.Password = value; }
        }

        /// <summary>
        /// TorderelFormatLabel, Herkunft and ErzeugtAm have no setter, so COM callers can only read
        /// them.
        /// </summary>
        public string TorderelFormatLabel
        {
            get { return _header.TorderelFormatLabel; }
        }

        public int Versionsnummer
        {
            get { return _header.Versionsnummer; }
            set { _header.Versionsnummer = value; }
        }

        public int DatenKategorie
        {
            get { return _header.DatenKategorie; }
            set { _header.DatenKategorie = value; }
        }

        public int FormatVersion
        {
            get { return _header.FormatVersion; }
            set { _header.FormatVersion = value; }
        }

        public string Importiert
        {
            get { return _header.Importiert; }
            set { _header.Importiert = value; }
        }

        public string Herkunft
        {
            get { return _header.Herkunft; }
        }

        public string ExportiertVon
        {
            get { return _header.ExportiertVon; }
            set { _header.ExportiertVon = value; }
        }

        public string ImportiertVon
        {
            get { return _header.ImportiertVon; }
            set { _header.ImportiertVon = value; }
        }

        public DateTime ErzeugtAm
        {
            get { return _header.ErzeugtAm; }
        }

        public DateTime WJBeginn
        {
            get { return _header.WJBeginn; }
            set { _header.WJBeginn = value; }
        }

        /// <summary>
        /// SachkontenLange is forwarded without any range check here, so only TorderelHeader or its
        /// Validate can reject a value.
        /// </summary>
        public int SachkontenLange
        {
            get { return _header.SachkontenLange; }
            set { _header.SachkontenLange = value; }
        }

        public string Bezeichnung
        {
            get { return _header.Bezeichnung; }
            set { _header.Bezeichnung = value; }
        }

        public string DiktatKurzel
        {
            get { return _header.DiktatKurzel; }
            set { _header.DiktatKurzel = value; }
        }

        public int BuchungsTyp
        {
            get { return _header.BuchungsTyp; }
            set { _header.BuchungsTyp = value; }
        }

        public int Rechnungslegungszweck
        {
            get { return _header.Rechnungslegungszweck; }
            set { _header.Rechnungslegungszweck = value; }
        }

        public string WKZ
        {
            get { return _header.WKZ; }
            set { _header.WKZ = value; }
        }

        /// <summary>
        /// The value 1 makes TorderelImportCom.IsFestschreibung report the import as locked without
        /// reading any bookings.
        /// </summary>
        public int Festschreibung
        {
            // Each IsFestschreibung call reads this value again from the cached header, so a
            // change made here through an imported header changes that result.
            get { return _header.Festschreibung; }
            set { _header.Festschreibung = value; }
        }

        public string Derivatskennzeichen
        {
            get { return _header.Derivatskennzeichen; }
            set { _header.Derivatskennzeichen = value; }
        }

        public string SKR
        {
            get { return _header.SKR; }
            set { _header.SKR = value; }
        }

        public string BranchenloesungId
        {
            get { return _header.BranchenloesungId; }
            set { _header.BranchenloesungId = value; }
        }

        public string Anwendungsinformation
        {
            get { return _header.Anwendungsinformation; }
            set { _header.Anwendungsinformation = value; }
        }

        /// <summary>
        /// The result comes from TorderelHeader.Validate, and this wrapper adds no checks of its own.
        /// </summary>
        public bool Validate()
        {
            return _header.Validate();
        }
    }
}
