using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security;
using Valvavel.Core.Components;
using Valvavel.Core.Persistence;
using Valvavel.Core.Persistence.Runtime;

namespace Tallatix.BusinessComponents.Core.Services
{
    /// <summary>
    /// Enthält Hilfsfunktionen für den Zugriff auf Businesskomponenten
    /// </summary>
    public static class ApplicationInstance
    {
        /// <summary>
        /// Ordner, aus dem die Fragmente geladen werden
        /// </summary>
        private static string _fragmentPath = @".\Fragments";

        /// <summary>
        /// Root-Service
        /// </summary>
        private static IKernel _kernel;

        /// <summary>
        /// Binaerer Pfad, aus dem die BusinessComponents geladen werden
        /// </summary>
        private static string _binaryPath;

        /// <summary>
        /// Aktueller Kontext
        /// </summary>
        private static string _context = "Live";

        /// <summary>
        /// Synchronisationsobjekt
        /// </summary>
        private static readonly object SyncObject = new object();

        /// <summary>
        /// Gibt das Stammverzeichnis für die Fragmente an; Services werden aus diesen
        /// Fragmenten geladen, wenn sie angefordert werden
        /// </summary>
        public static string FragmentPath
        {
            // This is read only on the first service request; a later change has no effect once
            // the kernel is built.
            get { return _fragmentPath; }
            set { _fragmentPath = value; }
        }

        public static string BinaryPath
        {
            get { return _binaryPath; }
            set { _binaryPath = value; }
        }

        /// <summary>
        /// Gibt den Namen des Persistenzkontexts an
        /// </summary>
        public static string Context
        {
            get { return _context; }
            set { _context = value; }
        }

        public static IEntityContext EntityContext
        {
            get
            {
                // Looked up again on every access, so a change to Context applies to the next
                // call.
                IEntityContext context =
                    Valvavel.Core.Persistence.Runtime.PersistenceKernel.Instance.GetService<IContextManager>().GetContext(_context);

                return context;
            }
        }
        

        public static IDatabaseProvider GetDatabaseProvider(String providerName)
        {
            return EntityContext.GetProviderInstance(providerName);
        }

        /// <summary>
        /// Initialisiert die API; ist idempotent
        /// </summary>
        private static void Init()
        {
            // The caller holds SyncObject, so only one kernel is built and the fragments are
            // registered only once.
            if (_kernel == null)
            {
                Kernel iocService = new Kernel();
                iocService.GetService<Valvavel.Core.Components.Fragments.IConfigReader>().RegisterFragments(_fragmentPath);

                _kernel = iocService;
            }
        }
        
        /// <summary>
        /// Gibt einen zu registrierenden Untertyp der BusinessLogic zurueck
        /// </summary>
        /// <typeparam name="T">Typ des Services</typeparam>
        /// <returns></returns>
        private static T GetService<T>()
            where T : class
        {
            // The lock covers resolution as well as initialization, so all service lookups run one
            // at a time.
            lock (SyncObject)
            {
                Init();
                return _kernel.GetService<T>();
            }
        }

        /// <summary>
        /// Gibt eine Instanz der übergebenen Schnittstelle zurück.
        /// </summary>
        /// <typeparam name="T">Schnittstellentyp</typeparam>
        /// <returns></returns>
        public static T GetExternalService<T>()
            where T : class
        {
            T service = GetService<T>();
            // The service comes from configuration, so the attribute confirms the resolved class
            // is meant for external access. A null service throws NullReferenceException here.
            if (!Attribute.IsDefined(service.GetType(), typeof (ExternalService)))
            {
                throw new InvalidOperationException("Service is not attributed as external service (" + typeof (T).FullName + ")");
            }

            return service;
        }

        /// <summary>
        /// Gibt eine Instanz der übergebenen Schnittstelle zurück.
        /// </summary>
        /// <typeparam name="T">Schnittstellentyp</typeparam>
        /// <returns></returns>
        public static T GetBusinessService<T>()
            where T : class
        {
            T service = GetService<T>();
            // Stops a class that is not marked as a business service from being handed out through
            // this entry point.
            if (!Attribute.IsDefined(service.GetType(), typeof (BusinessService)))
            {
                throw new InvalidOperationException("Service is not attributed as business service (" + typeof (T).FullName + ")");
            }

            return service;
        }

        /// <summary>
        /// Gibt eine Instanz der übergebenen Schnittstelle zurück.
        /// </summary>
        /// <typeparam name="TClientInterface">Daten-Transfer-Interface</typeparam>
        /// <typeparam name="TClientObject">Schnittstellenimplementation</typeparam>
        /// <param name="businessEntity">Businesskomponente</param>
        /// <returns>Dateninterface für die Schnittstelle</returns>
        [SecurityCritical]
        public static TClientInterface GetClientComponent<TClientInterface, TClientObject>(object businessEntity)
            where TClientInterface : class
            where TClientObject : TClientInterface, new()
        {
            TClientObject clientObject = new TClientObject();

            // The as-cast yields null if TClientObject does not derive from ClientComponent, and
            // the calls below then throw.
            ClientComponent clientComponent = clientObject as ClientComponent;

            IEntity persistingEntity = businessEntity as IEntity;
            if (persistingEntity != null)
            {
                // An entity without a handle has not been persisted yet, so it becomes a Draft and
                // no identifier is copied.
                if (persistingEntity.Handle == null)
                {
                    clientComponent.ComponentState = ClientComponentState.Draft;
                }
                else
                {
                    clientComponent.ComponentState = ClientComponentState.Loaded;
                    clientComponent.SetIdentifier(businessEntity);
                }
            }

            // Runs for every input, including one that is not an IEntity, which keeps the default
            // Draft state.
            clientComponent.CopyFromEntity(businessEntity);

            return clientObject;
        }

        /// <summary>
        /// Wandelt eine Liste von Geshäftskomponenten in ein Array der Schnittstellen um.
        /// </summary>
        /// <typeparam name="TClientInterface">Daten-Transfer-Interface</typeparam>
        /// <typeparam name="TClientObject">Schnittstellenimplementation</typeparam>
        /// <param name="businessEntityList">Businesskomponenten Enumerable</param>
        /// <returns>Liste der Dateninterfaces für die Schnittstelle</returns>
        [SecurityCritical]
        public static IList<TClientInterface> GetClientComponentList<TClientInterface, TClientObject>(System.Collections.IEnumerable businessEntityList)
            where TClientInterface : class
            where TClientObject : TClientInterface, new()
        {
            if (businessEntityList == null)
            {
                throw new ArgumentNullException("businessEntityList");
            }

            // A BindingList is used so that bound Windows Forms controls are notified when items
            // are added or removed.
            IList<TClientInterface> clientObjectList = new BindingList<TClientInterface>();

            // An empty input gives an empty list; the input order is kept.
            foreach (object businessEntity in businessEntityList)
            {
                clientObjectList.Add(GetClientComponent<TClientInterface, TClientObject>(businessEntity));
            }

            return clientObjectList;
        }
    }
}
