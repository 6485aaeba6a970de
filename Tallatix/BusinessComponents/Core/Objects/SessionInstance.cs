using Valvavel.Core.Components;
using Valvavel.Core.Components.Fragments;
using Valvavel.Core.Persistence;
using Valvavel.Core.Persistence.Runtime;
using Tallatix.BusinessComponents.Core.Objects.Interfaces;
using Tallatix.BusinessComponents.Core.Objects.Resources;
using Tallatix.BusinessComponents.Core.Types;
using System;
using System.Globalization;
using System.Reflection;

namespace Tallatix.BusinessComponents.Core.Objects
{
	#region class SessionInstance
	/// <summary>
	/// Repräsentiert eine bestehende Sitzung.
	/// Verwaltet die Persistenzkonfiguration und den Kernel.
	/// </summary>
	public class SessionInstance : ISessionInstance, ILogOn, IDisposable
	{
		#region private fields
		private static SessionInstance _instance;
		private String _name;
		private UserBase _user;
		private LogOnBase _logon;
		private IInformation _information;

		private String _fragmentPath;
		private Boolean _dependentSession;
		private Boolean _webMode;

		private IEntityContext _context;
		private String _contextName;

		private String _standardApplicationShortName;

		private EntityContextScope _entityContextScope;

		private IKernel _kernel;
		private Boolean _internalKernel;
		
		private Boolean _disposed;
		#endregion

		#region ctor
		/// <summary>
		/// Initialisiert eine neuen Instanz
		/// </summary>
		public SessionInstance()
		{
		}
		/// <summary>
		/// Initialisiert eine neuen Instanz
		/// </summary>
		/// <param name="contextName">Name des zu verwendenden Context</param>
		public SessionInstance(String contextName)
		{
			// Only the context is loaded here; a kernel must still be supplied.
			InitContext(contextName);
		}
		#endregion

		#region Public properties
		/// <summary>
		/// Kern für das Holen von Komponenten.
		/// </summary>
		public IKernel Kernel
		{
			get
			{
                // Every lazy lookup (Information, GetManager, UserBase, LogOnBase) goes through
                // here and fails until a kernel is set.
                if (_kernel == null)
                {
                    throw new InvalidOperationException(Exceptions.KernelNotInitialized);
                }
				return _kernel;
			}
		    set
		    {
		        // An assigned kernel is treated as external and is never disposed by this session.
		        _internalKernel = false;
		        _kernel = value;
		    }
		}
        /// <summary>
        /// Instanz der Grundlegenden SessionInstance (Singleton)
        /// </summary>
        public static ISessionInstance Instance
        {
            get
            {
                // Created lazily with the default constructor. It has no kernel or context until
                // InitKernel and InitContext are called on it.
                if (_instance == null)
                    _instance = new SessionInstance();
                return _instance;
            }
        }
		#endregion

        public void InitKernel(string fragmentPath)
        {
            // Picks up every file ending in ".v3.frg" in the given path.
            InitKernelWithWildcard(fragmentPath, "*.v3.frg");
        }

		/// <summary>
		/// Lädt alle notwendigen Fragmente
		/// </summary>
        /// <param name="fragmentPath">Pfad der Fragment Dateien</param>
        public void InitKernelWithWildcard(string fragmentPath, string wildcard)
        {
            // The kernel can be set up only once. This also throws after SetKernel or the Kernel
            // setter has supplied one.
            if (_kernel != null)
            {
                throw new InvalidOperationException(Exceptions.KernelAlreadyInitializedException);
            }
            _fragmentPath = fragmentPath;
            Kernel kernel = new Kernel();
            // Marks the kernel as owned so Dispose releases it.
            _internalKernel = true;
            _kernel = kernel;
            // With a null path the kernel starts without any fragments.
            if (_fragmentPath != null)
            {
                ConfigurationFileFilter filter = new ConfigurationFileFilter();
                filter.FileWildcard = wildcard;
                kernel.GetService<IConfigReader>()
                .RegisterFragments(_fragmentPath, filter);
            }
        }

		/// <summary>
		/// Setzt den Kernel auf eine eigene Implementierung. Dadurch ist die Verwendung eines vorhandenen ObjectFactory möglich.
		/// </summary>
        /// <remarks>Achtung: Es wird die Konfiguration der Valvavel.Core.v3.dll genutzt und NICHT die der App.config!</remarks>
		/// <param name="kernel">Der zu verwendende Kernel</param>
		public void SetKernel(IKernel kernel)
		{
            _internalKernel = false;
			this._kernel = kernel;
		}


        /// <summary>
        /// Variante für globale Context welche aus Resource-Streams eingelesen werden können.
        /// </summary>
        /// <remarks><code>
        ///     <example>
        ///         <para>
        ///             Dies ist ein Beispiel für Code welcher aus der app.config gelesen wird.
        ///         </para>
        ///         <para>
        ///             &lt;add key="contextName" value="Tallatix.BusinessComponents.DmsDocuments.Test.Global_v2"/&gt;
        ///         </para>
        ///         <para>
        ///             1. Die hier angegeben Datei (Global_v2.context) befindet sich im Projekt (als Embedded Ressource).
        ///         </para>
        ///         <para>
        ///             2. Im Test-Projekt soll der SessionInstance die Datenbankmappings bekannt gemacht werden.
        ///         </para>
        ///         <para>
        ///             SessionInstance.Instance.InitContext(ApplicationManager.Instance.Config.AppSettings.Settings["contextName"].Value);
        ///         </para>
        ///         <para>          
        ///             Dabei ruft man natürlich das konfigurierte "*.context" Mapping auf.
        ///             Der Context hat ja lediglich 1 Timeout und eine Location adresse.            
        ///             Und ein Contextname. 
        ///             ==> wird intern also von _getResourceStream aufgerufen mit dem Parameter Global_v2
        ///         </para>
        ///     </example>
        /// </code></remarks>
        /// <param name="contextName">Der Name des globalen Context (Resourcename der .context Datei)</param>
        public void InitContext(String contextName)
		{
            InitContextExt(contextName, contextName);
		}
        /// <summary>
        /// Variante für globale Context, welche aus Ressource-Streams eingelesen werden können.
        /// Sollten mehrere Context Dateien vorliegen, so kann hiermit explizit gemappt werden.
        /// </summary>
        /// <remarks><code>
        ///     <example>
        ///         <para>
        ///             Dies ist ein Beispiel für Code als Ersatz für die app.config.
        ///         </para>
        ///         <para>                                              
        ///             string contextResourceName = "Global_v2";
        ///             string contextName = "Project";
        ///         </para>
        ///         <para>
        ///             1. Die hier angegeben Datei (Global_v2.context) befindet sich im des "....Bc_v3.0" Projektes.
        ///         </para>
        ///         <para>
        ///             2. Im Test-Projekt soll der SessionInstance die Datenbankmappings bekannt gemacht werden.
        ///         </para>
        ///         <para>
        ///             SessionInstance.Instance.InitContext( contextResourceName, contextName);
        ///         </para>
        ///         <para>
        ///             Dabei ruft man natürlich das konfigurierte "*.context" Mapping auf.
        ///             Der Context hat ja lediglich 1 Timeout und eine Location adresse.            
        ///             Und ein Contextname (hier genannt "Project").
        ///             ==> wird intern also von _getResourceStream aufgerufen mit dem Parameter Global_v2
        ///         </para>
        ///     </example>
        /// </code></remarks>
        /// <param name="contextResourceName">Resourcename der .context Datei</param>
        /// <param name="contextName">Der Name des globalen Context</param>
        public void InitContextExt(String contextResourceName, String contextName)
        {
            _contextName = contextName;

            IContextManager contextManager = PersistenceKernel.Instance.GetService<IContextManager>();
            // The context manager is process-wide, so only the first call reads a resource. Later
            // calls ignore contextResourceName and only look up the context by name.
            if (!contextManager.IsInitialized)
            {
                // Only resources embedded in the assembly that contains SessionInstance are
                // searched, not the caller's.
                Assembly currentExecutingAssembly = Assembly.GetExecutingAssembly();
                String baseName = contextResourceName + ".context";
                System.IO.Stream configStream = null;
                foreach (String resourceName in currentExecutingAssembly.GetManifestResourceNames())
                {
                    // Matches by suffix, so "Global_v2" finds a resource such as
                    // "A.B.Global_v2.context". The first match in manifest order wins.
                    if (resourceName.EndsWith(baseName))
                    {
                        configStream = currentExecutingAssembly.GetManifestResourceStream(resourceName);
                        break;
                    }
                }
                if (configStream == null)
                {
                    throw new ArgumentException(string.Format(System.Globalization.CultureInfo.InvariantCulture, 
                        Exceptions.InternalContextFileNotFoundException.ToString(), baseName));
                }
                contextManager.Initialize(ContextFileInitMode.Monolithic, configStream);
            }
            
            _context = PersistenceKernel.Instance.GetService<IContextManager>().GetContext(_contextName);
        }

        /// <summary>
        /// Variante welche die Settings aus einer Datei (unter Angabe eines Pfades liest.
        /// </summary>
        /// <remarks>Pfad endet i.d.R. auf *.context)</remarks>
        /// <param name="contextName">Pfad (inkl. Dateiname) der ".context" Datei</param>
        public void InitContextFromFile(String contextName)
		{
            // This does not initialize the context manager. The context must already be registered
            // there under this name.
            _contextName = contextName;

            _context = PersistenceKernel.Instance.GetService<IContextManager>().GetContext(_contextName);
        }

        private void CreateEntityContextScope()
        {
            // In web mode no long-lived scope is opened. Company operations still open their own
            // short scopes.
            if (_webMode)
                return;
            // Only one long-lived scope exists. Repeated logons reuse it until logoff or Dispose.
            if (_entityContextScope == null)
            {
                _entityContextScope = new EntityContextScope(_context);
            }
        }
        private void DisposeEntityContextScope()
        {
            if (_entityContextScope != null)
            {
                _entityContextScope.Dispose();
                _entityContextScope = null;
            }
        }

		#region ISessionInstance Members
		/// <summary>
		/// Liefert den EntityContext der Sitzung.
		/// </summary>
		public IEntityContext Context
		{
			get
			{
				return _context;
			}
		}
		/// <summary>
		/// Liefert den Namen der Sitzung.
		/// </summary>
		public String Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}
		/// <summary>
		/// liefert den aktuellen User der Sitzung
		/// </summary>
		public IUser User
		{
			get
			{
				return _user;
			}
		}
        /// <summary>
        /// Wechselt den eingeloggten Benutzer.
        /// </summary>
        /// <param name="id">ID des Benutzers</param>
        /// <param name="name">Namen des Benutzers</param>
        public void FastUserSwitch(int id, String name)
        {
            this.UserBase.FastSwitch(id, name);
        }

		/// <summary>
		/// Gibt an ob die Session vollständig initialisiert ist
		/// </summary>
		public Boolean Initialized
		{
			get
			{
				// Both a kernel and a context are needed before managers and logon can be used.
				return _kernel!=null && _context!=null;
			}
		}
		/// <summary>
		/// Liefert den Zugriff auf den BaseContext der Sitzung.
		/// </summary>
		public IInformation Information
		{
			get
			{
				if (_information == null)
				{
                    // Components are keyed by context name plus full type name. For example,
                    // context "Project" and type A.B give the key "Project.A.B".
                    _information = (IInformation)Kernel[_contextName + "." + typeof(IInformation).FullName];
				}
				return _information;
			}
		}
		/// <summary>
		/// Liefert einen konkreten BusinessObjectManager einer Sitzung.
		/// </summary>
		/// <typeparam name="T">Typ des anzufordernden BusinessObjectManagers</typeparam>
		/// <returns>konkreter BusinessObjectManager</returns>
		public T GetManager<T>() where T : class, IBusinessObjectManager
		{
            if (_contextName == null)
            {
                throw new InvalidOperationException(Exceptions.ContextNotSetException);
            }

            T t = (T)Kernel[_contextName + "." + typeof(T).FullName];
			// Each call binds the returned manager to this session.
			t.Instance = this;
			return t;
		}
		/// <summary>
		/// Erzeugt eine neue abhängige Sitzung.
		/// </summary>
		public ISessionInstance CreateDependentSession()
		{
			// Web mode is copied so the child opens or skips the long-lived scope the same way as
			// the parent.
			SessionInstance session = new SessionInstance(){ WebMode = this.WebMode };
			// The child uses the parent's kernel, so the same fragment configuration serves both
			// sessions.
			session.SetKernel(_kernel);
			session.InitContext(_contextName);
            // The child resolves its own Information, so the system path is copied over
            // explicitly. This reads the parent's Information, which needs the parent's context
            // name to be set.
            session.Information.Paths[PathParameter.System] = this.Information.Paths[PathParameter.System];
			// The flag is set last. From here on, Dispose on the child keeps the shared kernel and
			// context.
			session.SetDependentSession(true);
			return session;
		}
        /// <summary>
        /// Gibt an, ob es sich um eine abhängige Sitzung handelt.
        /// </summary>
        public Boolean IsDependentSession
		{
			get
			{
				return _dependentSession;
			}
		}
        /// <summary>
        /// Schaltet den WebMode der Sitzung an und aus.
        /// </summary>
        public Boolean WebMode
		{
			get
			{
				return _webMode;
			}
			set
			{
				this._webMode = value;
			}
		}
        /// <summary>
        /// Liefert den Namen des verwendeten Context.
        /// </summary>
        public String ContextName
        {
            get
            {
                return _contextName;
            }
        }
        /// <summary>
        /// Liefert bzw. legt die alias bezeichnung der Anwendung fest welche auf den globalen Komponenten zugreift.
        /// </summary>
        public String StandardApplicationShortName
        {
            get
            {
                return _standardApplicationShortName;
            }
            set
            {
                _standardApplicationShortName = value;
            }
        }

		/// <summary>
		/// Liefert den Pfad der geladenen Fragmente.
		/// </summary>
		public String FragmentPath
		{
			get
			{
				return _fragmentPath;
			}
		}

		#endregion

		#region Internal functions

		internal void SetDependentSession(Boolean dependentSession)
		{
			this._dependentSession=dependentSession;
		}
		#endregion

		internal void SetContext(IEntityContext context)
		{
			_context = context;
		}

		internal void SetContextName(String contextName)
		{
			_contextName = contextName;
		}

		#region Tallatix-Funktionalität
		/// <summary>
		/// die ContextId des angemeldeten Mandanten
		/// </summary>
		public Int32 CompanyId
		{
			get
			{
				return LogOnBase.CompanyId;
			}
		}

		/// <summary>
		/// Initialisiert die Datenbankverbindung
		/// </summary>
		public virtual void StartDatabase()
		{
			this.LogOnBase.StartDatabase();
		}

		/// <summary>
		/// Meldet einen Benutzer an.
		/// </summary>
		/// <param name="user">LoginName eines vorhandenen Benutzers</param>
		/// <param name="password">passendes Passwort</param>
		public void LogOn(String user, String password)
		{
            // The scope and database must exist before the logon. PostLogOn needs the user id and
            // company id the logon produces.
            PrepareLogOn();
			this.LogOnBase.LogOn(user, password);
            PostLogOn();
		}

        /// <summary>
        /// Meldet einen Benutzer an als Teil Prozess des Active Directory Authenitfizierung
        /// </summary>
        /// <param name="user">LoginName eines vorhandenen Benutzers</param>
        /// <param name="password">passendes Passwort</param>
        public void LogOnWithWindowsUserCredentials(String user, String password)
        {
            PrepareLogOn();
            LogOnBase.LogOnWithWindowsUserCredentials(user, password);
            PostLogOn();
        }

        private void PrepareLogOn()
        {
            this.CreateEntityContextScope();
            LogOnBase.StartDatabase();
        }

        private void PostLogOn()
        {
            this.UserBase.Init(this.LogOnBase.UserId);
            // Rights are read for the company id currently reported by the logon component.
            this.UserBase.ReadRights(this.CompanyId);
        }

		/// <summary>
		/// Meldet den Benutzer ab.
		/// </summary>
		public void LogOff()
		{
			this.LogOnBase.LogOff();
            // Clearing the user forces a fresh lookup through the kernel on the next logon.
            _user = null;
            // The scope is released only after the logoff has run inside it.
            this.DisposeEntityContextScope();
        }
		/// <summary>
		/// Prüft, ob der Benutzer angemeldet ist.
		/// </summary>
		/// <returns>Ausgabe ob Verbindung vorhanden</returns>
		public Boolean IsConnected()
		{
			return this.LogOnBase.IsConnected();
		}
		/// <summary>
		/// Verbindet den Benutzer mit der einer Firmendatenbank.
		/// </summary>
		/// <param name="id">ContextId der Firmendatenbank</param>
		public void SelectCompany(Int32 id)
		{
			// A company can be selected only after a successful logon.
			if (!IsConnected())
			{
				throw new InvalidOperationException(Exceptions.NotConnectedException);
			}

			// This short scope is disposed even if the call throws, and is independent of the
			// long-lived one.
			using (new EntityContextScope(this.Context))
            {
                this.LogOnBase.SelectCompany(id);
			}
		}

		/// <summary>
		/// beendet die Verbindung mit der angemeldeten Firma
		/// </summary>
		public void CloseCompany()
		{
            using (new EntityContextScope(this.Context))
            {
				this.LogOnBase.CloseCompany();
			}
        }
        /// <summary>
        /// Stellt die Verbindung zum Mandanten wieder neu her.
        /// </summary>
		public virtual void Reconnect()
		{
            using (new EntityContextScope(this.Context))
            {
			    this.LogOnBase.Reconnect();
            }
        }
        /// <summary>
        /// Prüft, ob die Sitzung mit einer Firmendatenabnk verbunden ist.
        /// </summary>
        /// <returns>Information ob Verbindung vorhanden ist</returns>
        public virtual Boolean IsConnectedToCompany()
		{
			return this.LogOnBase.IsConnectedToCompany();
		}
		#endregion

        /// <summary>
        /// Liefert einen Wert, der angibt ob der Verbindungszustand beibehalten werden soll.
        /// </summary>
        public Boolean RunningAttached
        {
            get
            {
                return this.LogOnBase.RunningAttached;
            }
        }

        #region IDisposable Members


        /// <summary>
        /// Führt anwendungsspezifische Aufgaben durch, die mit der Freigabe, Zurückgabe oder Zurücksetzung von nicht verwalteten Ressourcen zusammenhängen.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Resources are already released, so the finalizer is not needed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Gibt verwaltete und nicht verwaltete Ressourcen frei
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(Boolean disposing)
        {
            // On the finalizer path the logon component, scope and kernel are not touched; only
            // the disposed flag is set.
            if (disposing)
            {
                // Verwalteten, gebundenen Speicher freigeben
                if (_logon != null)
                {
                    _logon.Dispose();
                    _logon = null;
                }
                this.DisposeEntityContextScope();
                // Dependent sessions share the parent's kernel and context, so only the owning
                // session drops them. Disposing a dependent session leaves the parent usable.
                if (!IsDependentSession)
                {
                    _context = null;
                    // The kernel is disposed only if InitKernelWithWildcard created it. A kernel
                    // passed in through SetKernel or the Kernel setter stays with its owner.
                    if (_internalKernel)
                        ((IDisposable)_kernel).Dispose();
                    _kernel = null;
                    _internalKernel = false;
                }
            }

            // Set on both paths so CheckIfObjectIsDisposed reports a disposed session.
            _disposed = true;
        }

        /// <summary>
        /// Prüft, ob die Instanz frei gegeben wurde.
        /// </summary>
        protected void CheckIfObjectIsDisposed()
        {
            if (_disposed)
                throw new ObjectDisposedException(GetType().ToString());
        }

        /// <summary>
        /// Destruktor für den Fall, daß das Objekt vergessen wird, das zurückgegebene Objekt explizit zu löschen
        /// </summary>
        ~SessionInstance()
        {
            Dispose(false);
        }

        #endregion

        #region RunningAttached-Funktionalität
        /// <summary>
        /// Verbindet mit dem CentralService
        /// </summary>
        /// <param name="userId">ID des Benutzer</param>
        public void AttachToGlobalConnection(Int32 userId)
        {
            // Unlike PrepareLogOn, attaching does not call StartDatabase.
            this.CreateEntityContextScope();
            this.LogOnBase.AttachToGlobalConnection(userId);
            this.PostLogOn();
        }

        /// <summary>
        /// Trennt die Verbindung zum Central-Service.
        /// </summary>
        public void DetachFromGlobalConnection()
        {
            // When not connected, detaching does nothing and the user and scope are kept.
            if (this.LogOnBase.IsConnected())
            {
                this.LogOnBase.LogOff();
                _user = null;
                this.DisposeEntityContextScope();
            }
        }
        /// <summary>
        /// Verbindet direkt zu einem Mandanten
        /// </summary>
        /// <param name="companyId">ID des Mandanten</param>
        public void AttachToCompanyConnection(Int32 companyId)
        {
            this.LogOnBase.AttachToCompanyConnection(companyId);
            // The user is not re-initialized here; only the rights are re-read for the attached
            // company.
            this.UserBase.ReadRights(this.CompanyId);
        }

        /// <summary>
        /// Trennt die Verbindung zum Mandanten.
        /// </summary>
        public void DetachFromCompanyConnection()
        {
            this.LogOnBase.DetachFromCompanyConnection();
        }
        #endregion
        #region lokale Funktionen

        private UserBase UserBase
        {
            get
            {
                if (_user == null)
                {
                    // Resolved lazily, so FastUserSwitch and PostLogOn work without a prior
                    // lookup.
                    _user = (UserBase)Kernel[_contextName + "." + typeof(UserBase).FullName];
                    _user.Instance = this;
                }
                return _user;
            }
        }

        private LogOnBase LogOnBase
        {
            get
            {
                if (_logon == null)
                {
                    // Created once per session and bound to it. Dispose releases it and clears the
                    // field.
                    _logon = (LogOnBase)Kernel[_contextName + "." + typeof(LogOnBase).FullName];
                    _logon.Instance = this;
                }
                return _logon;
            }
        }

        #endregion
	}
	#endregion
}
