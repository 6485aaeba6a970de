/*
 * Holds the description, type, minimum and maximum length, crypt flag and optional flag of one
 * bank access form field. All six are set once in the constructor and read through getter-only
 * properties. Disposal follows the usual pattern: the public Dispose passes true to the protected
 * virtual overload.
 */
namespace EBanking.ScreenScraping.DDNetScrProxy
{
    /// <summary>
    /// Zum Ablegen von Bank-spezifischen Zugangsformularfelder
    /// </summary>
    public class AccessParameterData : System.IDisposable
    {
        /// <summary>
        /// Bezeichnung des Zugangsformularfeldes
        /// </summary>
        private string m_sDesc;

        /// <summary>
        /// Datentyp des Zugangsformularfeldes
        /// </summary>
        private int m_iType;

        /// <summary>
        /// Minimale Zeichenanzahl für dieses Zugangsparameterfeld
        /// </summary>
        private int m_iLenMin;

        /// <summary>
        /// Maximale Zeichenanzahl für dieses Zugangsparameterfeld
        /// </summary>
        private int m_iLenMax;

        /// <summary>Should be crypted</summary>
        private int m_iCrypt;

        /// <summary>Is Optional</summary>
        private int m_iOptional;

        /// <summary>
        /// Stores the six values as given, with no check that iLenMin is at most iLenMax or that
        /// the ints lie in any range; nothing can change them afterwards.
        /// </summary>
        public AccessParameterData(string sDesc, int iType, int iLenMin, int iLenMax, int iCrypt, int iOptional)
        {
            m_sDesc = sDesc;
            m_iType = iType;
            m_iLenMin = iLenMin;
            m_iLenMax = iLenMax;
            m_iCrypt = iCrypt;
            m_iOptional = iOptional;
        }
        
        public string Desc
        {
            get { return m_sDesc; }
        }
        
        public int Type
        {
            get { return m_iType; }
        }
        
        public int LenMin
        {
            get { return m_iLenMin; }
        }
        
        public int LenMax
        {
            get { return m_iLenMax; }
        }
        
        public int Crypt
        {
            get { return m_iCrypt; }
        }
        
        public int Optional
        {
            get { return m_iOptional; }
        }

        /// <summary>
        /// ReleaseResources is reached only when t is true, which is what the public Dispose
        /// passes; a subclass can override this overload to add its own release step.
        /// </summary>
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool t)
        {
            if (t == true)
            {
                ReleaseResources();
            }
        }

        private void ReleaseResources()
        {
        }

        /// <summary>Release of allocated resources</summary>
        public void Dispose()
        {
            Dispose(true);
            // Tells the garbage collector not to run a finalizer for this object, since disposal
            // has already been done.
            System.GC.SuppressFinalize(this);
        }
    }
}
