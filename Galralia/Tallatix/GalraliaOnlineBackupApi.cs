using System;
using System.Collections.ObjectModel;
using System.Net;
using Galralia.Internal;
using System.Collections.Generic;

namespace Galralia.Tallatix
{
    /// <summary>
    /// API der Galralia Online Datensicherung.
    /// </summary>
    public class GalraliaOnlineBackupApi: IGalraliaOnlineBackupApi, IDisposable
    {
        private Api _i;

        /// <summary>
        /// Erzeugt eine neue Galralia Online Backup Datensicherung API
        /// </summary>
        /// <param name="currentPassphrase">Passphrase zum Entschlüsseln von Daten</param>
        /// <param name="tallatixAccountToken">Kontotoken</param>
        public GalraliaOnlineBackupApi(string currentPassphrase, TallatixAccountToken tallatixAccountToken)
        {
            // The final false selects a normal session; ResetAccount passes true to reinitialise
            // the account instead.
            _i = new Api(currentPassphrase, tallatixAccountToken, false);
        }

        /// <summary>
        /// Initialisiert Account-Daten neu (wird nur für interne Frontends verwendet)
        /// </summary>
        /// <param name="currentPassphrase"> Passphrase zum Entschlüsseln von Daten</param>
        /// <param name="tallatixAccountToken">Kontotoken</param>
        public static void ResetAccount(string currentPassphrase, TallatixAccountToken tallatixAccountToken)
        {
            // The instance is built only for the side effect of its constructor and is never kept
            // or disposed here.
            new Api(currentPassphrase, tallatixAccountToken, true);
        }


        /// <summary>
        /// Führt die angegebene Aktion sofort aus.
        /// </summary>
        /// <param name="actionInfo">Art der Aktion und erforderliche Parameter</param>
        /// <param name="progressDelegate">Callback, der über Fortschritt und Status informiert. Ist der 
        ///     Rückgabewert false, wird die Aktion abgebrochen.</param>
        /// <returns>Operation Status</returns>
        public OperationStatus Execute(ActionInfo actionInfo, Progress progressDelegate)
        {
            // All public calls follow one wrapping rule: a GalraliaOnlineBackupException passes
            // through unchanged, and any other exception is wrapped as UnhandledException with the
            // cause kept as InnerException.
            try
            {
                return _i.Execute(actionInfo, progressDelegate);
            }
            catch (GalraliaOnlineBackupException)
            {
                // Rethrown with plain throw, so the stack trace and exception type are kept.
                throw;
            }
            catch (Exception ex)
            {
                throw new GalraliaOnlineBackupException(ex);
            }
        }

        /// <summary>
        /// Reiht die angegebene Aktion in die Warteschlange ein (ohne auszuführen)
        /// </summary>
        /// <param name="actionInfo">Art der Aktion und erforderliche Parameter</param>
        public void Queue(ActionInfo actionInfo)
        {
            try
            {
                _i.Queue(actionInfo);
            }
            catch (GalraliaOnlineBackupException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new GalraliaOnlineBackupException(ex);
            }
        }

 

        /// <summary>
        /// Liste der abgeschlossenen Datensicherungen
        /// </summary>
        /// <returns>Liste der abgeschlossenen Datensicherungen</returns>
        public ReadOnlyCollection<BackupFileInfo> GetListOfCompletedBackups()
        {
            try
            {
                return _i.GetListOfCompletedBackups();
            }
            catch (GalraliaOnlineBackupException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new GalraliaOnlineBackupException(ex);
            }
        }

        /// <summary>
        /// Liste der noch auszuführenden Datensicherungen
        /// </summary>
        /// <returns>Liste der noch auszuführenden Datensicherungen</returns>
        public ReadOnlyCollection<BackupFileInfo> GetListOfQueuedBackups()
        {
            try
            {
                return _i.GetListOfQueuedBackups();
            }
            catch (GalraliaOnlineBackupException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new GalraliaOnlineBackupException(ex);
            }
        }

        /// <summary>
        /// Liste der in der Warteschlange eingereihten Aktionen
        /// </summary>
        /// <param name="unreadableQueuedActions">The number of queued actions that could not be read</param>
        /// <returns>Liste der Aktionen in der Warteschlange</returns>
        public ReadOnlyCollection<ActionInfo> GetListOfQueuedActions(out int unreadableQueuedActions)
        {
            try
            {
                // The out value is set only when the inner call returns; if it throws, the caller
                // gets the exception and no count.
                return _i.GetListOfQueuedActions(out unreadableQueuedActions);
            }
            catch (GalraliaOnlineBackupException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new GalraliaOnlineBackupException(ex);
            }
        }

        /// <summary>
        /// The list of saved events. The same as <see cref="GetListOfEvents"/>, but as a static method
        /// that does not require an active Backup API instance.
        /// </summary>
        /// <returns>The list of saved events</returns>
        public static ReadOnlyCollection<OnlineBackupEvent> SGetListOfEvents()
        {
            // Unlike the instance methods, exceptions from this static call are not wrapped.
            return Api.SGetListOfEvents();
        }


        /// <summary>
        /// Die Liste der gespeicherten Ereignisse
        /// </summary>
        /// <returns>Die Liste der gespeicherten Ereignisse</returns>
        public ReadOnlyCollection<OnlineBackupEvent> GetListOfEvents()
        {
            try
            {
                return _i.GetListOfEvents();
            }
            catch (GalraliaOnlineBackupException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new GalraliaOnlineBackupException(ex);
            }
        }

        /// <summary>
        /// Informationen über den Speicherplatzverbrauch in der Datei-Cloud
        /// </summary>
        /// <returns>Speicherplatzverbrauch in der Datei-Cloud</returns>
        public StoreInfo GetStoreInfo()
        {
            try
            {
                return _i.GetStoreInfo();
            }
            catch (GalraliaOnlineBackupException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new GalraliaOnlineBackupException(ex);
            }
        }


        /// <summary>
        /// Ändert die Verschlüsselungspasswort des aktuellen Benutzers
        /// </summary>
        /// <param name="newPassphrase">Neue Passphrase</param>
        /// <param name="currentPassphrase">Aktuelle Passphrase</param>
        /// <returns> data verschlüsselt und hochgeladen (true) oder bereits sync (letzter Backup verschlüsselt mit 
        /// oder aber Account neu angelegt mit der gleichen Passphrase) (false)
        /// </returns>
        public bool ChangeEncryptionPassphrase(string newPassphrase, string currentPassphrase)
        {
            try
            {
                return _i.ChangeEncryptionPassphrase(newPassphrase, currentPassphrase);
            }
            catch (GalraliaOnlineBackupException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new GalraliaOnlineBackupException(ex);
            }
        }

        /// <summary>
        /// Releases the API object
        /// </summary>
        public void Dispose()
        {
            // Releases the inner Api; the other methods of this wrapper should not be called
            // afterwards.
            _i.Dispose();
        }
    }

    /// <summary>
    /// API der Galralia Online Datensicherung.
    /// </summary>
    public abstract class GalraliaOnlineBackupApiBase
    {
        /// <summary>
        /// Prüft ob bereits eine Datensicherung für dieses Konto besteht.
        /// </summary>
        /// <param name="tallatixAccountToken">Kontotoken</param>
        /// <returns>true if MOB account has already been created</returns>
        public abstract bool IsAccountCreated(TallatixAccountToken tallatixAccountToken);

        /// <summary>
        /// Startet eine Session und initialisiert die API
        /// </summary>
        /// <param name="currentPassphrase">Passphrase zum Entschlüsseln von Daten</param>
        /// <param name="tallatixAccountToken">Kontotoken</param>
        /// <returns>API-Session</returns>
        public abstract IGalraliaOnlineBackupApi StartSession(string currentPassphrase,
            TallatixAccountToken tallatixAccountToken);

        /// <summary>
        /// Initialisiert Account-Daten neu (wird nur für interne Frontends verwendet)
        /// </summary>
        /// <param name="newPassphrase"> Passphrase zum Entschlüsseln von Daten</param>
        /// <param name="tallatixAccountToken">Kontotoken</param>
        public abstract void ResetAccount(string newPassphrase, TallatixAccountToken tallatixAccountToken);
       
        /// <summary>
        /// Creates an encoded version of a Token that can be used as account token (only for debug)
        /// </summary>
        /// <param name="userName">debug user name (do not use the productive account user name!)</param>
        /// <param name="storageMB">the quota size for this debug account, in MB</param>
        /// <returns>Kontotoken</returns>
        public abstract string CreateDebugToken(string userName, float storageMB);

        /// <summary>
        /// Führt alle noch ausstehenden Aktionen aus der Warteschlange aus.
        /// </summary>
        /// <param name="progressDelegate">Callback, der über Fortschritt und Status informiert. Ist der 
        ///     Rückgabewert false, wird die Aktion abgebrochen.</param>
        public abstract void RunQueue(Progress progressDelegate);

        /// <summary>
        /// Liefert die Anzahl der noch zu erledigenden Aufgaben für diesen Client
        /// </summary>
        /// <returns>Anzahl noch ausstehender Aufgaben</returns>
        public abstract int GetNumberOfQueuedActions();

        /// <summary>
        /// Löscht alle ausstehenden Aufträge aus der Warteschlange
        /// </summary>
        public abstract void ClearQueue();

        /// <summary>
        /// Liste der Ereignisse
        /// </summary>
        /// <returns>Liste der Ereignisse</returns>
        public abstract ReadOnlyCollection<OnlineBackupEvent> GetListOfEvents();

        /// <summary>
        /// Updatet den Account-Status.
        /// </summary>
        /// <param name="tallatixAccountToken">Kontotoken</param>
        public abstract void UpdateAccountStatus(TallatixAccountToken tallatixAccountToken);

        /// <summary>
        /// Creates proxy credentials (username / password) and sets them to the
        /// static http stack. The parameters are user input.
        /// </summary>
        /// <param name="userName">name</param>
        /// <param name="password">password</param>
        public abstract void SetProxyCredentials(string userName, string password);
    }

    /// <summary>
    /// Galralia Online Backup Exception
    /// </summary>
    public class GalraliaOnlineBackupException : Exception
    {
        /// <summary>
        /// Internal, so callers outside the assembly can read only the message and inner exception,
        /// not the category.
        /// </summary>
        internal readonly MobExceptionEnum Type;

        /// <summary>
        /// Unerwartete Exception
        /// </summary>
        /// <param name="ex">Unerwartete Ursache-Exception</param>
        public GalraliaOnlineBackupException(Exception ex): 
            base("Unexpected Exception: " + ex.Message, ex)
        {
            // Every wrapped exception gets this category, which tells it apart from errors raised
            // with an explicit type.
            Type = MobExceptionEnum.UnhandledException;
        }

        /// <summary>
        /// Galralia Exception
        /// </summary>
        /// <param name="type">Art der Exception</param>
        /// <param name="message">Exception-Meldung</param>
        public GalraliaOnlineBackupException(MobExceptionEnum type, string message): base(message)
        {
            Type = type;
        }
    }

    /// <summary>
    /// Meta Data contains information about a Backup
    /// </summary>
    [Serializable]
    public class MetaDataDictionary: Dictionary <string, string>
    {
        /// <summary>
        /// Initializes a new instance of the MetaDataDictionary class with serialized data.
        /// </summary>
        protected MetaDataDictionary(
            System.Runtime.Serialization.SerializationInfo info, 
            System.Runtime.Serialization.StreamingContext context
            ):base(info,context)
        {}

        /// <summary>
        /// Initializes a new instance of the MetaDataDictionary class 
        /// that is empty and uses the default equality comparer for the key type.
        /// </summary>
        public MetaDataDictionary()
        {}
    }

    /// <summary>
    /// Status einer Galralia-Operation
    /// </summary>
    public class OperationStatus
    {
        /// <summary>
        /// Both fields are readonly, so a status never changes after construction.
        /// </summary>
        private readonly ErrorStatus _errorStatus;
        private readonly ProgressStatus _progressStatus;

        /// <summary>
        /// Konstruiert ein neues Operation Status-Objekt
        /// </summary>
        /// <param name="errorStatus">Fehlerstatus</param>
        /// <param name="progressStatus">Fortschrittsstatus</param>
        public OperationStatus(ErrorStatus errorStatus, ProgressStatus progressStatus)
        {
            _errorStatus = errorStatus;
            _progressStatus = progressStatus;
        }

        /// <summary>
        /// Fehlerstatus
        /// </summary>
        public ErrorStatus ErrorStatus { get { return _errorStatus; } }
        
        /// <summary>
        /// Fortschrittsstatus
        /// </summary>
        public ProgressStatus ProgressStatus { get { return _progressStatus; } }
    }

    /// <summary>
    /// Fortschrittsinformation
    /// </summary>
    public class ProgressInfo
    {
        private ActionInfo _actionInfo;
        private int _filesInQueue;
        private bool _isUpload;
        private float _percentageDone;
        private OperationStatus _status;

        /// <summary>
        /// Art der Aktion
        /// </summary>
        public ActionInfo ActionInfo {
            get { return _actionInfo; } 
            set { _actionInfo = value; }
        }

        /// <summary>
        /// Anzahl der Dateien in der Aufgabenwarteschlange
        /// oder auszuführende Dateien  
        /// </summary>
        public int FilesInQueue {
            get { return _filesInQueue; } 
            set { _filesInQueue = value; }
        }

        /// <summary>
        /// true für Upload, false für Download
        /// </summary>
        public bool IsUpload {
            get { return _isUpload; } 
            set { _isUpload = value; }
        }

        /// <summary>
        /// Aktueller Fortschritt 0 .. 100%
        /// </summary>
        public float PercentageDone {
            get { return _percentageDone; } 
            set { _percentageDone = value; }
        }

        /// <summary>
        /// Aktueller Status
        /// </summary>
        public OperationStatus Status {
            get { return _status; } 
            set { _status = value; }
        }
    }

    /// <summary>
    /// Informationen über den Speicherplatzverbrauch in der Datei-Cloud
    /// </summary>
    public class StoreInfo
    {
        private long _bytesTotal;
        private long _bytesUsed;

        /// <summary>
        /// Verfügbarer Speicherplatz wie angezeigt (inkl. Overhead)
        /// </summary>
        public long BytesTotal {
            get { return _bytesTotal; }
            set { _bytesTotal = value; }
        }

        /// <summary>
        /// Belegter Speicherplatz wie angezeigt (inkl. Overhead))
        /// </summary>
        public long BytesUsed
        {
            get { return _bytesUsed; } 
            set { _bytesUsed = value; }
        }

        /// <summary>
        /// Verfügbarer Speicherplatz in GB (inkl. Overhead)
        /// </summary>
        public float GBTotal 
        {
            // Dividing by 1024^3 gives binary gigabytes, e.g. 5368709120 bytes gives 5.0. The cast
            // to float happens before the division, so fractions are kept.
            get { return (float) _bytesTotal / (1024*1024*1024); } 
        }

        /// <summary>
        /// Belegter Speicherplatz in GB (inkl. Overhead)
        /// </summary>
        public float GBUsed {
            // Same conversion as GBTotal; a float carries about 7 significant digits, so very
            // large byte counts lose precision.
            get { return (float) _bytesUsed / (1024*1024*1024); } 
        }
    }

    /// <summary>
    /// Nonpublic Interfaces of the DLL and version information of the dll
    /// Intended for internal usage only!!
    /// </summary>
    public class Internals
    {
        /// <summary>
        /// The currently defined (static) api version. 
        /// </summary>
        public const int version = 3000;

        static Internals()
        {
        }

        /// <summary>
        /// Set this to true to use the staging servers instead of productive servers.
        /// </summary>
        public static bool UseStagingServer
        {
            // This property can only be set, not read; it changes the server URLs for every later
            // call in the process.
            set { Internal.Urls.SetUrlStage(value); }
        }

        /// <summary>
        /// Only valid in integration tests
        /// </summary>
        /// <param name="port">port of the local debug server</param>
        public static void UseLocalDebug(int port)
        {
            Internal.Urls.SetUrlLocalDebug(port);
        }

        /// <summary>
        /// Sets a custom server - use this for integration tests only.
        /// </summary>
        /// <param name="http">use http</param>
        /// <param name="server">name of the server</param>
        /// <param name="port">port name</param>
        public static void SetCustom(bool http, string server, int port)
        {
            // Like the other server settings here, this changes global URL state, so it must be
            // called before a session is started.
            Internal.Urls.SetCuston(http, server, port);
        }
                
        /// <summary>
        /// Get the last exception that was caught while calling the backup API, is not of type 
        /// GalraliaOnlineBackupException or its derivations - null if no unspecified exception occured
        /// </summary>
        /// <returns>the last exception that was caught while calling the backup API, is not of type 
        /// GalraliaOnlineBackupException or its derivations - null if no unspecified exception occured</returns>
        public Exception GetLastUnspecifiedException()
        {
            // Reading also clears the value, so each exception is returned only once and a second
            // call returns null.
            Exception lastUnspecifiedException = Api.lastUnspecifiedException;
            Api.lastUnspecifiedException = null;
            
            return lastUnspecifiedException;
        }

        /// <summary>
        /// For testing only
        /// </summary>
        /// <param name="fake">true to fake</param>
        public void SetFakeNoInternet(bool fake)
        {
            Internal.Urls.SetFakeNoInternet(fake);
        }

        /// <summary>
        /// Check the azure production server connection.
        /// </summary>
        /// <returns>true if the server can be reached, false if an exception was thrown</returns>
        public bool CheckConnectionToServer()
        {
            // Any exception, including a wrapped one, counts as unreachable; the cause goes only
            // to debug output.
            try
            {
                CheckConnectionToAzure();
                return true;
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine(e);
                return false;
            }
        }


        /// <summary>
        /// Check the azure production server connection.
        /// </summary>
        /// <returns>server version. Throws an exception if connection fails (inspect client error)</returns>
        public string CheckConnectionToAzure()
        {
            // Unlike CheckConnectionToServer, a connection error is thrown to the caller here.
            return AzCommitSvc.Ping();
        }
    }

    /// <summary>
    /// Galralia Online Backup Base API Factory
    /// </summary>
    public class GalraliaOnlineBackupApiFactory : GalraliaOnlineBackupApiBase
    {
        /// <summary>
        /// Prüft ob bereits eine Datensicherung für dieses Konto besteht.
        /// </summary>
        /// <param name="tallatixAccountToken">Kontotoken</param>
        /// <returns>true if MOB account has already been created</returns>
        public override bool IsAccountCreated(TallatixAccountToken tallatixAccountToken)
        {
            return Client.IsAccountCreated(tallatixAccountToken);
        }

        /// <summary>
        /// Updatet den Account-Status.
        /// </summary>
        /// <param name="tallatixAccountToken">Kontotoken</param>
        public override void UpdateAccountStatus(TallatixAccountToken tallatixAccountToken)
        {
             // Client errors are not wrapped here, unlike StartSession or ResetAccount.
             Client.UpdateAccountStatus(tallatixAccountToken);
        }

        /// <summary>
        /// Creates proxy credentials (username / password) and sets them to the
        /// static http stack. The parameters are user input.
        /// </summary>
        /// <param name="userName">name</param>
        /// <param name="password">password</param>
        public override void SetProxyCredentials(string userName, string password)
        {
            // This changes the process-wide default proxy, so it affects every WebRequest in the
            // application. If no default proxy is set, this throws NullReferenceException.
            WebRequest.DefaultWebProxy.Credentials = new  NetworkCredential(userName, password);
        }


        /// <summary>
        /// Startet eine Session und initialisiert die API
        /// </summary>
        /// <param name="currentPassphrase">Passphrase zum Entschlüsseln von Daten</param>
        /// <param name="tallatixAccountToken">Kontotoken</param>
        /// <returns>API-Session</returns>
        public override IGalraliaOnlineBackupApi StartSession(string currentPassphrase, 
                   TallatixAccountToken tallatixAccountToken)
        {
            try
            {
                return new GalraliaOnlineBackupApi(currentPassphrase, tallatixAccountToken);
            }
            catch (GalraliaOnlineBackupException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new GalraliaOnlineBackupException(ex);
            }
        }

        /// <summary>
        /// Creates an encoded version of a Token that can be used as account token (only for debug)
        /// </summary>
        /// <param name="user">debug user name (do not use the productive account user name!)</param>
        /// <param name="storageMB">the quota size for this debug account, in MB</param>
        /// <returns>Kontotoken</returns>
        public override string CreateDebugToken(string user, float storageMB)
        {
            // The fields are tab-separated, so a tab inside the user name would shift the fields.
            // storageMB is formatted with the current culture, so the decimal separator depends on
            // the machine.
            return "!DebugToken!" + "\t" + user + "\t" + storageMB + "\t" + "h=YOUR_DEBUG_TOKEN_SECRET";
        }


        /// <summary>
        /// Initialisiert Account-Daten neu (wird nur für interne Frontends verwendet)
        /// </summary>
        /// <param name="newPassphrase"> Passphrase zum Entschlüsseln von Daten</param>
        /// <param name="tallatixAccountToken">Kontotoken</param>
        public override void ResetAccount(string newPassphrase, TallatixAccountToken tallatixAccountToken)
        {
            try
            {
                GalraliaOnlineBackupApi.ResetAccount(newPassphrase, tallatixAccountToken);
            }
            catch (GalraliaOnlineBackupException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new GalraliaOnlineBackupException(ex);
            }
        }

        /// <summary>
        /// Liefert die Anzahl der noch zu erledigenden Aufgaben für diesen Client
        /// </summary>
        /// <returns>Anzahl noch ausstehender Aufgaben</returns>
        public override int GetNumberOfQueuedActions()
        {
            // The false argument opens the queue without clearing it; disposing it releases the
            // queue after counting.
            using (JobQueue rwjq = new JobQueue(false))
            {
                return rwjq.GetNumberOfQueuedActions();
            }
        }

        /// <summary>
        /// Löscht alle ausstehenden Aufträfe aus der Warteschlange.
        /// Achtung: Die Aufträge werden nicht ordungsgemäss als unvollendet
        /// gemeldet -> die Meldung auch den Ereignissen geht damit verloren.
        /// </summary>
        public override void ClearQueue()
        {
            // Constructing the queue with true clears it as a side effect; the empty block just
            // disposes it. No event is logged for the dropped actions.
            using (new JobQueue(true))
            {
                // do nothing
            }
        }

        /// <summary>
        /// Führt alle noch ausstehenden Aktionen aus der Warteschlange aus.
        /// </summary>
        /// <param name="progressDelegate">Callback, der über Fortschritt und Status informiert. Ist der 
        ///     Rückgabewert false, wird die Aktion abgebrochen.</param>
        public override void RunQueue(Progress progressDelegate)
        {
            try
            {
                // This queue is disposed after running, like the instances in GetNumberOfQueuedActions
                // and ClearQueue.
                using (JobQueue rwjq = new JobQueue(false))
                {
                    rwjq.RunQueue(progressDelegate);
                }
            }
            catch (GalraliaOnlineBackupException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new GalraliaOnlineBackupException(ex);
            }
        }

        /// <summary>
        /// Die Liste der gespeicherten Ereignisse
        /// </summary>
        /// <returns>Die Liste der gespeicherten Ereignisse</returns>
        public override ReadOnlyCollection<OnlineBackupEvent> GetListOfEvents()
        {
            try
            {
                // Wrapping is added here because SGetListOfEvents itself passes exceptions through
                // unwrapped.
                return GalraliaOnlineBackupApi.SGetListOfEvents();
            }
            catch (GalraliaOnlineBackupException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new GalraliaOnlineBackupException(ex);
            }
        }
    }
}
