/*
 * Writes and reads protocol entries through the persistence layer of the current session and
 * deletes entries older than a fixed number of days. InitForUsage is the gate each public
 * operation passes. Its first successful run picks a connector for the session context,
 * initialises the database, optionally cleans up, and then sets the initialised flag. Later calls
 * only rerun session initialisation when the connector reports a broken connection. Initialisation
 * errors go to a failback callback when one exists and exceptions were not requested. Add,
 * LoadAllEntries and the parameterless cleanup each retry once after rerunning session
 * initialisation.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Valvavel.Core.Persistence;
using Valvavel.Core.Persistence.Runtime;
using Valvavel.Core.Persistence.SqlQuery;
using Tallatix.BusinessComponents.Core.Objects;
using Lannetra.Components.Protocol.Helper;

namespace Lannetra.Components.Protocol.Persistance
{
    public class DbProtocolPersister : IProtocollPersister
    {
        #region Public Methods

        /// <summary>
        /// Set only after InitEinstein and the optional cleanup both succeed, so a failed attempt
        /// leaves it false and the next call tries again.
        /// </summary>
        private bool _isInizialiced = false;
        private bool _throwExceptions;
        private string _applicationRegistryName = null;
        private IProtocolDbConnector _dbConnector;

        /// <summary>
        /// Passed to the standard connector when InitEinstein creates it. ChangeActiveCompany
        /// replaces it before initialisation or forwards the new value afterwards.
        /// </summary>
        private object _companyId = 1;

        /// <summary>
        /// Receives initialisation exceptions instead of them being thrown, but only when
        /// _throwExceptions is false. A null callback makes them propagate.
        /// </summary>
        private Action<Exception> _activateFailback;
        
        /// <summary>
        /// Retention in days for CleanUpOldEntries: with 28, a cleanup running at 10:00 deletes
        /// every entry stamped before 10:00 twenty-eight days earlier.
        /// </summary>
        private static readonly int _daystoHoldEntries = 28;

        /// <summary>
        /// Errors are routed to the callback rather than thrown. When the connector does not use
        /// company-dependent paths, initialisation and cleanup run immediately; otherwise they wait
        /// for ChangeActiveCompany or the first Add or load.
        /// </summary>
        public DbProtocolPersister(Action<Exception> activateFailback)
        {
            _throwExceptions = false;
            _activateFailback = activateFailback;
            if (StdProtocolDbConnector.UseCompanyDependingDbPath == false)
            {
                InitForUsage(true);
            }
        }

        /// <summary>
        /// cleanUpOnInit is false when CleanUpOldEntries calls this itself, because true would make
        /// that cleanup call back into CleanUpOldEntries before the flag is set. The else branch is
        /// reached only after a successful run, so _dbConnector is set there.
        /// </summary>
        private void InitForUsage(bool cleanUpOnInit)
        {
            if (_isInizialiced == false)
            {
                try
                {
                    InitEinstein(_throwExceptions);

                    if (cleanUpOnInit)
                    {
                        CleanUpOldEntries(_daystoHoldEntries);
                    }

                    _isInizialiced = true;
                }
                catch (Exception ex)
                {
                    // Rethrows when the caller asked for exceptions or no callback exists.
                    // Otherwise the callback takes the error and the persister stays
                    // uninitialised, so the next call tries again.
                    if(_throwExceptions || _activateFailback == null)
                    {
                        throw ex;
                    }
                    else
                    {
                        _activateFailback(ex);
                    }
                }
            }
            else if (!_dbConnector.IsDatabaseConnectionCorrectInstanciated())
            {
               InitInstance();
            }
        }

        /// <summary>
        /// This constructor sets no failback callback, so any initialisation error is thrown.
        /// initImideately forces initialisation with cleanup even when the connector uses
        /// company-dependent paths.
        /// </summary>
        public DbProtocolPersister(bool throwExceptions, bool initImideately)
        {
            _throwExceptions = throwExceptions;
            if (initImideately || StdProtocolDbConnector.UseCompanyDependingDbPath == false)
            {
                this.InitForUsage(true);
            }
        }

        /// <summary>
        /// Makes sure the session has a context, then chooses the connector. The contexts named
        /// exactly Standard or StandardSQLite get a StdProtocolDbConnector built with the current
        /// registry name and company; any other context gets a ProProtocolDbConnector. The chosen
        /// connector then initialises its default database.
        /// </summary>
        private void InitEinstein(bool throwExceptions)
        {
            var instance = SessionInstance.Instance;
            if ((!instance.Initialized) && instance.Context == null)
            {
                InitInstance();
            }

            if (instance.Context.Name.Equals("Standard") || instance.Context.Name.Equals("StandardSQLite"))
            {
                _dbConnector = new StdProtocolDbConnector(_applicationRegistryName, _companyId);
            }
            else
            {
                _dbConnector = new ProProtocolDbConnector();
            }

            _dbConnector.InitDefaultDatabase(instance.Context, throwExceptions);
        }

        /// <summary>
        /// Runs the static InitSessionInstance delegate from ProtocolProvider when one is set. It
        /// throws when the session is still neither initialised nor holding a context.
        /// </summary>
        private void InitInstance()
        {
            ProtocolProvider.InitSessionInstance?.Invoke();
            var instance = SessionInstance.Instance;
            if ((!instance.Initialized) && instance.Context == null)
            {
                throw new Exception("SessionInstance is not Initialized, cannot connect to database");
            }
        }

        /// <summary>
        /// Initialises if needed, then inserts the entry. On failure it retries once after
        /// rerunning session initialisation, but only when a connector exists and reports a broken
        /// connection. Any other failure, including a failure in the retry, propagates.
        /// </summary>
        public void Add(ProtocolEntry newEntry)
        {
            try
            {
                this.InitForUsage(true);
                this.AddImpl(newEntry);
            }
            catch
            {
                if(_dbConnector != null && !_dbConnector.IsDatabaseConnectionCorrectInstanciated())
                {
                    InitInstance();
                    this.AddImpl(newEntry);
                }
                else
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Creates a new entity in the session context and fills it inside an entity transaction,
        /// run through SidelineTransactionScope.ExecuteInSideline. The bool WriteAccess is stored
        /// as 1 or 0.
        /// </summary>
        private void AddImpl(ProtocolEntry newEntry)
        {
            SidelineTransactionScope.ExecuteInSideline(() =>
            {
                var dbEntity = new EntityAccessor<ProtocolDbEntity>(SessionInstance.Instance.Context).New();

                using (new EntityContextScope(SessionInstance.Instance.Context))
                {
                    using (var transaction = new EntityTransactionScope())
                    {
                        dbEntity.EntryTimestamp = newEntry.Timestamp;
                        dbEntity.WindowsUser = newEntry.WindowsUser;
                        dbEntity.TallatixUser = newEntry.TallatixUser;
                        dbEntity.Data = newEntry.Text;
                        dbEntity.Application = newEntry.Application;
                        dbEntity.WriteAccess = newEntry.WriteAccess ? 1 : 0;
                        transaction.Complete();
                    }
                }
            });
        }

        /// <summary>
        /// InitForUsage sits outside the try, so initialisation errors are not retried. Unlike Add,
        /// a loading error triggers a retry whatever its cause.
        /// </summary>
        public IEnumerable<ProtocolEntry> LoadAllEntries()
        {
            this.InitForUsage(true);
            try
            {
                return LoadAllEntriesImpl();
            }
            catch (Exception)
            {
                InitInstance();
                return LoadAllEntriesImpl();
            }
        }

        /// <summary>
        /// Rows are ordered by ascending Id and copied into a list while the context scope is open,
        /// so callers enumerate plain ProtocolEntry objects. A WriteAccess above zero maps to true,
        /// so null or 0 maps to false.
        /// </summary>
        private IEnumerable<ProtocolEntry> LoadAllEntriesImpl()
        {
            var resultList = new List<ProtocolEntry>();
            ISessionInstance inst = SessionInstance.Instance;
            SidelineTransactionScope.ExecuteInSideline(() =>
            {
                using (new EntityContextScope(inst.Context))
                {
                    var query = new EntityQuery();
                    query.OrderByTerms.Add(new OrderByTerm(ProtocolDbEntity.Fields.Id, OrderByDirection.Asc));
                    var dbEntities = new EntityAccessor<ProtocolDbEntity>(SessionInstance.Instance.Context).LoadEntities(query);

                    foreach (var dbEntity in dbEntities)
                    {
                        resultList.Add(new ProtocolEntry()
                        {
                            Timestamp = dbEntity.EntryTimestamp,
                            WindowsUser = dbEntity.WindowsUser,
                            TallatixUser = dbEntity.TallatixUser,
                            Application = dbEntity.Application,
                            Text = dbEntity.Data,
                            WriteAccess = dbEntity.WriteAccess > 0
                        });
                    }
                }
            });

            return resultList;
        }

        /// <summary>
        /// Cleanup with the default retention. It retries once after rerunning session
        /// initialisation when the first attempt throws. ProtocolProvider calls it before each
        /// export.
        /// </summary>
        internal void CleanUpOldEntries()
        {
            try
            {
                CleanUpOldEntries(_daystoHoldEntries);
            } catch(Exception)
            {
                InitInstance();
                CleanUpOldEntries(_daystoHoldEntries);
            }
        }

        /// <summary>
        /// Loads every row older than the cutoff and deletes each one by Id inside a single
        /// transaction. Initialisation here passes false to avoid re-entering cleanup. Any error is
        /// rethrown wrapped with a message prefix and the original as inner exception.
        /// </summary>
        internal void CleanUpOldEntries(int daysToStay)
        {            
            try
            {
                if (!_isInizialiced)
                {
                    InitForUsage(false);
                }
                // Local time, so daysToStay 28 gives DateTime.Now.AddDays(-28).
                var deleteBefore = DateTime.Now.AddDays((-1) * daysToStay);
                var accessor = new EntityAccessor<ProtocolDbEntity>(SessionInstance.Instance.Context);

                SidelineTransactionScope.ExecuteInSideline(() =>
                {
                    using (new EntityContextScope(SessionInstance.Instance.Context))
                    {
                        var query = new EntityQuery();
                        query.WhereClause = CreateWhereClause(deleteBefore);

                        using (var transaction = new EntityTransactionScope())
                        {
                            foreach (var dbEntity in accessor.LoadEntities(query))
                            {
                                accessor.DeleteById(dbEntity.Id);
                            }

                            transaction.Complete();
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                throw new Exception("Unable to cleanup Protocol: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Contexts whose name starts with Standard, in any case, keep the time as ticks in
        /// TimestampLong, so the comparison uses deleteBefore.Ticks there. Other contexts compare
        /// the DateTime column directly.
        /// </summary>
        private WhereClause CreateWhereClause(DateTime deleteBefore)
        {
            var instance = SessionInstance.Instance;

            WhereClause whereClause = new WhereClause(WhereClauseRelationship.Or);
            if (instance.Context.Name.StartsWith("Standard", StringComparison.OrdinalIgnoreCase))
            {
                whereClause.Terms.AddCompare(ProtocolDbEntity.Fields.TimestampLong,
                    CompareOperator.LessThan, deleteBefore.Ticks);
            }
            else
            {
                whereClause.Terms.AddCompare(ProtocolDbEntity.Fields.Timestamp,
                    CompareOperator.LessThan, deleteBefore);
            }

            return whereClause;
        }

        internal IProtocolDbConnector DbConnector { get { return _dbConnector; } }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Only the connector is released; a persister that never initialised has none.
        /// </summary>
        public void Dispose()
        {
            _dbConnector?.Dispose();
        }

        #endregion

        #region IProtocollPersister Members

        /// <summary>
        /// The values are stored first so that a pending initialisation builds the standard
        /// connector with them. Once initialised, the change is forwarded to the existing connector
        /// instead.
        /// </summary>
        public void ChangeActiveCompany(object companyId, string applicationRegistryName)
        {
            _applicationRegistryName = applicationRegistryName;
            _companyId = companyId;

            if(!_isInizialiced)
            {
                this.InitForUsage(true);
            }
            else
            {
                _dbConnector.ChangeActiveCompany(companyId, applicationRegistryName);
            }
        }
        #endregion
    }
}
