/*
 * Bridges native database, driver and record-set objects to ADO.NET. Each native object is a raw
 * byte block with fields at fixed offsets, and the managed objects it refers to (logger,
 * connection, provider, factory, transaction scope, parameter list, data table, column map) sit in
 * 32-bit slots that hold GCHandle values. The handle helpers at the end allocate, retarget, read
 * and free those slots, and the database methods reach their managed state through them. A slot
 * must be allocated by an Alloc or Copy helper before any Set or Get helper touches it. Copy
 * routines duplicate an object field by field and hand embedded handles, strings and containers to
 * assign or copy helpers, while delete routines run the destroy step and then may release the
 * memory.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Text;
using System.Transactions;
using Valvavel.Core.Diagnostics.Logging;
using Valvavel.Core.Persistence;
using Valvavel.Core.Persistence.Runtime;

internal unsafe partial class Module1
{
    internal static void AdoNetWrapperStartup()
    {
        new object();
    }

    #region native helpers

    /// <summary>
    /// Hands the work to __ExceptionPtrCopy and returns target, so a caller can chain the result
    /// like an assignment operator.
    /// </summary>
    internal static std._Exception_ptr* CopyExceptionPtr(std._Exception_ptr* target, std._Exception_ptr* source)
    {
        __ExceptionPtrCopy((void*)target, (void*)source);
        return target;
    }

    internal static void ReleaseIteratorBase(std._Iterator_base0* iterator, void* memory)
    {
    }

    /// <summary>
    /// Both 32-bit words of the iterator are zeroed first, so AdoptIterator starts from known
    /// values rather than whatever the memory held. Returns iterator for chaining.
    /// </summary>
    internal static std._Iterator_base12* AssignIterator(std._Iterator_base12* iterator, std._Iterator_base12* other)
    {
        ((int*)iterator)[0] = 0;
        ((int*)iterator)[1] = 0;
        AdoptIterator(iterator, other);
        return iterator;
    }

    /// <summary>
    /// Copies the parent's first word into the iterator. A null parent leaves the iterator
    /// untouched rather than being dereferenced.
    /// </summary>
    internal static void SetIteratorParent(std._Iterator_base12* iterator, std._Container_base12* parent)
    {
        if (parent != null)
        {
            *(int*)iterator = *(int*)parent;
        }
    }

    internal static CharHandle* AssignCharHandle(CharHandle* target, CharHandle* source)
    {
        return target;
    }

    /// <summary>
    /// Bit 0 of flags decides whether the memory is released after the destroy step. For example,
    /// flags 1 destroys and frees, while flags 0 or 2 only destroys. The pointer is returned either
    /// way, but after a free it must not be dereferenced.
    /// </summary>
    internal static void* DeleteDatabase(CLxDB_DotNet* database, uint flags)
    {
        DestroyDatabase(database);
        if ((flags & 1u) != 0u)
        {
            DeleteObject((void*)database);
        }
        return (void*)database;
    }

    /// <summary>
    /// Copies the base part first, then the driver's own fields. The logger slot at offset 4 is
    /// retargeted, not newly allocated, so the target's slot must already hold a handle.
    /// </summary>
    internal static CLxDriver_DotNet* CopyDriver(CLxDriver_DotNet* target, CLxDriver_DotNet* source)
    {
        byte* to = (byte*)target;
        byte* from = (byte*)source;

        CopyDriverBase((CLxDriver*)target, (CLxDriver*)source);
        SetLoggerHandleTarget((Logger2*)(to + 4), (Logger2*)(from + 4));
        // Offsets 8, 12, 16 and 20 are copied as four plain ints. The loop stops once offset
        // reaches 24.
        for (int offset = 8; offset <= 20; offset += 4)
        {
            *(int*)(to + offset) = *(int*)(from + offset);
        }
        return target;
    }

    /// <summary>
    /// Copies only the second and third words (bytes 4 to 11). Word 0 of target keeps its own
    /// value.
    /// </summary>
    internal static CLxDotNetFieldExchange* CopyFieldExchange(CLxDotNetFieldExchange* target, CLxDotNetFieldExchange* source)
    {
        ((int*)target)[1] = ((int*)source)[1];
        ((int*)target)[2] = ((int*)source)[2];
        return target;
    }

    /// <summary>
    /// Same pattern as DeleteDatabase: destroy, then free only when bit 0 of flags is set.
    /// </summary>
    internal static void* DeleteFieldExchange(CLxDotNetFieldExchange* fieldExchange, uint flags)
    {
        DestroyFieldExchange(fieldExchange);
        if ((flags & 1u) != 0u)
        {
            DeleteObject((void*)fieldExchange);
        }
        return (void*)fieldExchange;
    }

    internal static int GetRecSetMode(CLxRecSet_DotNet* recordSet)
    {
        return 1;
    }

    internal static int ResetRecSetMode(CLxRecSet_DotNet* recordSet)
    {
        return 0;
    }

    /// <summary>
    /// MarshalAs U1 makes the bool cross to native code as a single byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNativeSupported()
    {
        return true;
    }

    /// <summary>
    /// Copies a record set field by field. Scalars are copied directly, while handle slots (logger
    /// at 12, adapter at 20, data set at 24, data table at 28, data row at 32, command builder at
    /// 36) go through assign helpers. This means every slot in target must already be allocated.
    /// </summary>
    internal static CLxRecSet_DotNet* CopyRecordSet(CLxRecSet_DotNet* target, CLxRecSet_DotNet* source)
    {
        byte* to = (byte*)target;
        byte* from = (byte*)source;

        // The base part is copied first, so the record-set fields written afterwards are not
        // overwritten by the base copy.
        CopyRecordSetBase((CLxRecSet*)target, (CLxRecSet*)source);
        *(int*)(to + 8) = *(int*)(from + 8);
        SetLoggerHandleTarget((Logger2*)(to + 12), (Logger2*)(from + 12));
        *(int*)(to + 16) = *(int*)(from + 16);
        AssignAdapter((AdapterHandle2*)(to + 20), (AdapterHandle2*)(from + 20));
        AssignDataSet((DataSetHandle*)(to + 24), (DataSetHandle*)(from + 24));
        AssignDataTable((ConnectionHandle2*)(to + 28), (ConnectionHandle2*)(from + 28));
        AssignDataRow((DataRowHandle*)(to + 32), (DataRowHandle*)(from + 32));
        AssignCommandBuilder((CommandBuilderHandle*)(to + 36), (CommandBuilderHandle*)(from + 36));
        *(int*)(to + 40) = *(int*)(from + 40);
        *(int*)(to + 44) = *(int*)(from + 44);
        *(to + 48) = *(from + 48);
        *(int*)(to + 52) = *(int*)(from + 52);
        *(int*)(to + 56) = *(int*)(from + 56);
        // Four string buffers are assigned, at offsets 60, 64, 68 and 72.
        for (int offset = 60; offset <= 72; offset += 4)
        {
            AssignString((StringBuffer*)(to + offset), (StringBuffer*)(from + offset));
        }
        *(int*)(to + 76) = *(int*)(from + 76);
        *(int*)(to + 80) = *(int*)(from + 80);
        // The three containers at 84, 100 and 116 are copied by their own helpers. Their offsets
        // are 16 bytes apart, ending where the column details begin at 132.
        CopyDmHolder((DmHolder*)(to + 84), (DmHolder*)(from + 84));
        CopyDnHolder((DnHolder*)(to + 100), (DnHolder*)(from + 100));
        CopyMultiSetTree((MultiSetTree*)(to + 116), (MultiSetTree*)(from + 116));
        // Column details at 132 go through AssignColumnDetails, not a raw copy.
        AssignColumnDetails((NativeValueBeta*)(to + 132), (NativeValueBeta*)(from + 132));
        *(to + 136) = *(from + 136);
        *(to + 137) = *(from + 137);
        AssignString((StringBuffer*)(to + 140), (StringBuffer*)(from + 140));
        AssignValueType((ValueTypeHandle*)(to + 144), (ValueTypeHandle*)(from + 144));
        *(to + 148) = *(from + 148);
        *(to + 149) = *(from + 149);
        *(int*)(to + 152) = *(int*)(from + 152);
        *(double*)(to + 160) = *(double*)(from + 160);
        *(int*)(to + 168) = *(int*)(from + 168);
        *(int*)(to + 172) = *(int*)(from + 172);
        // The double at 160 is copied as 8 bytes, and the last int at 172 ends the copied region
        // at byte 175.
        return target;
    }

    /// <summary>
    /// Destroy, then free the record set only when bit 0 of flags is set.
    /// </summary>
    internal static void* DeleteRecordSet(CLxRecSet_DotNet* recordSet, uint flags)
    {
        DestroyRecordSet(recordSet);
        if ((flags & 1u) != 0u)
        {
            DeleteObject((void*)recordSet);
        }
        return (void*)recordSet;
    }

    /// <summary>
    /// The list handle's memory is treated as a DmHolder and destroyed in place. Nothing is freed
    /// here.
    /// </summary>
    internal static void DisposeListHandle(ListHandle* list)
    {
        DestroyDmHolder((DmHolder*)list);
    }

    /// <summary>
    /// The map handle is destroyed in place as a DnHolder.
    /// </summary>
    internal static void DisposeMapHandle(MapHandle* map)
    {
        DestroyDnHolder((DnHolder*)map);
    }

    /// <summary>
    /// The set handle is destroyed in place as a MultiSetTree.
    /// </summary>
    internal static void DisposeSetHandle(MultiSetHandle* set)
    {
        DestroyMultiSetTree((MultiSetTree*)set);
    }

    /// <summary>
    /// Allocates 228 bytes and constructs the database only when the allocation returned non-null.
    /// A failed allocation yields null instead of constructing into null memory.
    /// </summary>
    internal static CObject* CreateDatabase()
    {
        CLxDB_DotNet* database = (CLxDB_DotNet*)AllocateBuffer(228u);
        if (database != null)
        {
            database = ConstructDatabase(database);
        }
        return (CObject*)database;
    }

    internal static CRuntimeClass* GetRuntimeClass()
    {
        return GetDatabaseRuntimeClass();
    }

    /// <summary>
    /// The queue handle's memory is handed to DestroySession as a session handle.
    /// </summary>
    internal static void DisposeQueueHandle(QueueHandle* queue)
    {
        DestroySession((SessionHandle*)queue);
    }

    #endregion

    #region database

    /// <summary>
    /// Callers need unrestricted reflection permission, because the attribute demands it. The steps
    /// run in order: store the provider name at 204, resolve and store the provider at 132, then
    /// derive the connection at 120 and the factory at 140 from that provider. The slots at 120,
    /// 132 and 140 must already be allocated, because the Set helpers retarget an existing handle.
    /// </summary>
    [ReflectionPermission(SecurityAction.Demand, Unrestricted = true)]
    internal static void InitializeDatabaseConnection(CLxDB_DotNet* database, StringBuffer* rProvider)
    {
        byte* db = (byte*)database;
        StringBuffer* providerName = (StringBuffer*)(db + 204);
        AssignString(providerName, rProvider);

        IContextManager ctxService = PersistenceKernel.Instance.GetService<IContextManager>();
        ProviderHandle* providerHandle = (ProviderHandle*)(db + 132);
        // The provider is looked up by the copy stored at offset 204, not by rProvider, using the
        // default context of the registered IContextManager.
        SetProvider(providerHandle, (DatabaseProvider)ctxService.Default.GetProviderInstance(new string(GetCharPointer((StringBuffer2*)providerName))));

        // A command is created only to reach its Connection. If that connection is not a
        // DbConnection, the explicit cast throws InvalidCastException.
        IDbCommand cmd = GetActiveProvider(providerHandle).NewCommand();
        SetConnectionHandleTarget((ConnectionHandle*)(db + 120), (DbConnection)cmd.Connection);
        // Reads the provider back from the slot just set, so this line depends on SetProvider
        // having run first.
        SetProviderFactory((FactoryHandle*)(db + 140), GetActiveProvider(providerHandle).ProviderFactory);
    }

    /// <summary>
    /// True only when the slot at 128 targets a scope. A slot allocated with a null target, and
    /// never set, yields false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasTransactionScope(CLxDB_DotNet* database)
    {
        return GetTransactionScope((TransactionScopeHandle*)((byte*)database + 128)) != null;
    }

    /// <summary>
    /// Returns 1 when the state is exactly Open, Executing or Fetching. It returns 0 for Closed,
    /// Connecting or Broken, and also when the slot at 120 targets no connection.
    /// </summary>
    internal static int IsConnectionOpen(CLxDB_DotNet* database)
    {
        ConnectionHandle* connection = (ConnectionHandle*)((byte*)database + 120);
        if (GetConnection(connection) == null)
        {
            return 0;
        }

        ConnectionState state = GetActiveConnection(connection).State;
        if (state == ConnectionState.Open || state == ConnectionState.Executing || state == ConnectionState.Fetching)
        {
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// The database's logger lives in the GCHandle slot at offset 116.
    /// </summary>
    private static Logger DatabaseLogger(CLxDB_DotNet* database)
    {
        return GetLogger((Logger2*)((byte*)database + 116));
    }

    internal static int CreateDatabaseFile(CLxDB_DotNet* database, sbyte* p_szLogName, sbyte* p_szServerPath, int p_fEncrypt, sbyte* p_szEmptyPath)
    {
        DatabaseLogger(database).Fatal("Fatal: lCreate: not implemented");
        throw new NotImplementedException("lCreate");
    }

    internal static int DropDatabaseFile(CLxDB_DotNet* database, sbyte* p_szLogName, sbyte* p_szDBPath)
    {
        DatabaseLogger(database).Fatal("Fatal: lDropDatabase: not implemented");
        throw new NotImplementedException("lDropDatabase");
    }

    internal static int DatabaseFileExists(CLxDB_DotNet* database, sbyte* p_szDBPath)
    {
        DatabaseLogger(database).Fatal("Fatal: fExists: not implemented");
        throw new NotImplementedException("fExists");
    }

    /// <summary>
    /// Removes at most one leading '{' and one trailing '}'. For example, "{call p(?)}" becomes
    /// "call p(?)" with the flag set to true, "{{x}}" becomes "{x}", and an empty string stays
    /// empty with the flag set to false.
    /// </summary>
    internal static string ParseProcCall(sbyte* szCallProc, bool* containsQuestionMark)
    {
        // strip off braces, if they are there
        StringBuilder sb = new StringBuilder(new string(szCallProc));
        if (sb.Length > 0 && (sb[0] == '{'))
        {
            sb.Remove(0, 1);
        }
        if (sb.Length > 0 && sb[sb.Length - 1] == '}')
        {
            sb.Remove(sb.Length - 1, 1);
        }

        string parsedProc = sb.ToString();
        *containsQuestionMark = parsedProc.IndexOf('?') >= 0;

        return parsedProc;
    }

    /// <summary>
    /// Records an output binding in the list at offset 144. A varType other than 6 is logged as an
    /// error, but the binding is still added, and 0 is returned in every case. The binding keeps
    /// the raw pVar and plVarLen pointers, so that memory must outlive the binding.
    /// </summary>
    internal static int BindOutputParameter(CLxDB_DotNet* database, ushort nPos, void* pVar, int* plVarLen, short varType)
    {
        if (varType != 6)
        {
            DatabaseLogger(database).Error("Error: lBindBeforeExecute varType is not LX_DB_LONG");
        }
        GetActiveParameterBindings((ParameterListHandle*)((byte*)database + 144)).Add(new NativeParameterBinding(nPos, ParameterDirection.Output, pVar, plVarLen));
        return 0;
    }

    internal static void RefreshDatabase(CLxDB_DotNet* database)
    {
        DatabaseLogger(database).Warn("Warning: vRefresh called");
    }

    internal static int RegisterDataSource(CLxDB_DotNet* database, int nMode, sbyte* p_szDSN, sbyte* szDBName, sbyte* szUID, sbyte* szPWD)
    {
        DatabaseLogger(database).Fatal("Fatal: lRegister is not implemented");
        throw new NotImplementedException("lRegister");
    }

    /// <summary>
    /// Maps a parameter number to a stored int. 20 reads offset 8, 21 reads offset 4, 22 reads
    /// offset 12, and 2000 reads offset 200. Any number not listed returns 0 after a warning.
    /// </summary>
    internal static int GetDatabaseParamLong(CLxDB_DotNet* database, int nParam)
    {
        byte* db = (byte*)database;

        // For example, nParam 21 logs a warning and returns the int in bytes 4 to 7.
        switch (nParam)
        {
            case 20:
                DatabaseLogger(database).Warn("Warning: lGetParamLong LX_DB_PARAM_EXCLUSIVE is called");
                return *(int*)(db + 8);

            case 21:
                DatabaseLogger(database).Warn("Warning: lGetParamLong LX_DB_PARAM_READONLY is called");
                return *(int*)(db + 4);

            case 22:
                DatabaseLogger(database).Warn("Warning: lGetParamLong LX_DB_PARAM_USECURSORLIB is called");
                return *(int*)(db + 12);

            case 55:
                DatabaseLogger(database).Fatal("Fatal: lGetParamLong LX_DB_PARAM_BLOCKING is not implemented");
                throw new NotImplementedException("lGetParamLong: LX_DB_PARAM_BLOCKING");

            case 56:
                DatabaseLogger(database).Fatal("Fatal: lGetParamLong LX_DB_PARAM_AUTOCOMMIT is not implemented");
                throw new NotImplementedException("lGetParamLong: LX_DB_PARAM_AUTOCOMMIT");

            case 57:
                DatabaseLogger(database).Fatal("Fatal: lGetParamLong LX_DB_PARAM_CHAINED is not implemented");
                throw new NotImplementedException("lGetParamLong: LX_DB_PARAM_CHAINED");

            case 2000:
                return *(int*)(db + 200);

            default:
                DatabaseLogger(database).Warn("Warning: lSetParamLong with illegal parameter");
                return 0;
        }
    }

    internal static int SetConnectionPointer(CLxDB_DotNet* database, IDispatch* pAdoConn)
    {
        DatabaseLogger(database).Fatal("Fatal: lSetConnectionPtr is not implemented");
        throw new NotImplementedException("lSetConnectionPtr");
    }

    internal static IDispatch* GetConnectionPointer(CLxDB_DotNet* database)
    {
        DatabaseLogger(database).Fatal("Fatal: lGetConnectionPtr is not implemented");
        throw new NotImplementedException("lGetConnectionPtr");
    }

    internal static int OpenUtilityDatabase(CLxDB_DotNet* database, sbyte* szServer, sbyte* szCommLinks, sbyte* szUID, sbyte* szPWD)
    {
        DatabaseLogger(database).Fatal("Fatal: lOpenUtilityDB is not implemented");
        throw new NotImplementedException("lOpenUtilityDB");
    }

    internal static int GetDatabaseProperty(CLxDB_DotNet* database, int lProperty, StringBuffer* strVal)
    {
        DatabaseLogger(database).Fatal("Fatal: lGetDBProperty is not implemented");
        throw new NotImplementedException("lGetDBProperty");
    }

    internal static int IsServerRunning(CLxDB_DotNet* database, sbyte* szServer, sbyte* szCommLinks)
    {
        DatabaseLogger(database).Fatal("Fatal: lIsServerRunning is not implemented");
        throw new NotImplementedException("lIsServerRunning");
    }

    internal static int StartServer(CLxDB_DotNet* database, sbyte* szStart)
    {
        DatabaseLogger(database).Fatal("Fatal: lStartServer is not implemented");
        throw new NotImplementedException("lStartServer");
    }

    internal static int StartDatabase(CLxDB_DotNet* database, sbyte* szDBFile, sbyte* szDBName, int fAutoStop)
    {
        DatabaseLogger(database).Fatal("Fatal: lStartDatabase is not implemented");
        throw new NotImplementedException("lStartDatabase");
    }

    /// <summary>
    /// The session at offset 208 is cleared, not freed.
    /// </summary>
    internal static void ReleaseSessionHandle(CLxDB_DotNet* database)
    {
        ClearSession((SessionHandle*)((byte*)database + 208));
    }

    /// <summary>
    /// Any nonzero result from IsEqualString counts as equal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool StringsEqual(StringBuffer* str1, sbyte* psz2)
    {
        return IsEqualString(str1, psz2) != 0;
    }

    #endregion

    #region managed handles

    /// <summary>
    /// The slot holds the handle's IntPtr as a 32-bit int, which is widened back here. A zero slot
    /// makes GCHandle.FromIntPtr throw InvalidOperationException.
    /// </summary>
    private static GCHandle HandleOf(void* slot)
    {
        return GCHandle.FromIntPtr(new IntPtr(*(int*)slot));
    }

    /// <summary>
    /// Allocates a new normal GCHandle, which keeps target alive until it is freed. The slot is
    /// overwritten without freeing any handle it held, so this is meant for slots that do not yet
    /// hold one.
    /// </summary>
    private static void StoreHandle(void* slot, object target)
    {
        *(int*)slot = GCHandle.ToIntPtr(GCHandle.Alloc(target)).ToInt32();
    }

    /// <summary>
    /// The handle is freed and the slot zeroed, so a later read throws instead of using a released
    /// handle.
    /// </summary>
    private static void FreeHandle(void* slot)
    {
        HandleOf(slot).Free();
        *(int*)slot = 0;
    }

    /// <summary>
    /// Changes the target of the existing handle. The slot value stays the same, so every copy of
    /// that int sees the new target.
    /// </summary>
    private static void SetHandleTarget(void* slot, object target)
    {
        GCHandle handle = HandleOf(slot);
        handle.Target = target;
    }

    /// <summary>
    /// Stores a fresh handle to logger in the slot and returns the slot for chaining.
    /// </summary>
    internal static Logger2* AllocLoggerHandle(Logger2* handle, Logger logger)
    {
        StoreHandle(handle, logger);
        return handle;
    }

    /// <summary>
    /// Makes a second, independent handle to the same logger. Source and copy must each be freed on
    /// their own.
    /// </summary>
    internal static Logger2* CopyLoggerHandle(Logger2* handle, Logger2* source)
    {
        StoreHandle(handle, HandleOf(source).Target);
        return handle;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void FreeLoggerHandle(Logger2* handle)
    {
        FreeHandle(handle);
    }

    /// <summary>
    /// Unlike CopyLoggerHandle, this reuses the handle already in the slot and only points it at
    /// the source's logger.
    /// </summary>
    internal static Logger2* SetLoggerHandleTarget(Logger2* handle, Logger2* source)
    {
        Logger logger = GetLoggerTarget(source);
        SetHandleTarget(handle, logger);
        return handle;
    }

    /// <summary>
    /// Casts the slot's target. A slot that holds no logger returns null.
    /// </summary>
    [SecuritySafeCritical]
    internal static Logger GetLogger(Logger2* handle)
    {
        return (Logger)HandleOf(handle).Target;
    }

    /// <summary>
    /// Allocates a handle with a null target. GetConnection returns null until
    /// SetConnectionHandleTarget stores a connection.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static ConnectionHandle* AllocConnectionHandle(ConnectionHandle* handle)
    {
        StoreHandle(handle, null);
        return handle;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void FreeConnectionHandle(ConnectionHandle* handle)
    {
        FreeHandle(handle);
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static ConnectionHandle* SetConnectionHandleTarget(ConnectionHandle* handle, DbConnection connection)
    {
        SetHandleTarget(handle, connection);
        return handle;
    }

    /// <summary>
    /// GetConnection and GetActiveConnection read the same slot in the same way.
    /// </summary>
    [SecuritySafeCritical]
    internal static DbConnection GetConnection(ConnectionHandle* handle)
    {
        return (DbConnection)HandleOf(handle).Target;
    }

    [SecuritySafeCritical]
    internal static DbConnection GetActiveConnection(ConnectionHandle* handle)
    {
        return (DbConnection)HandleOf(handle).Target;
    }

    /// <summary>
    /// Allocates an empty reader slot, to be released with FreeReaderHandle.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static ReaderHandle* AllocReaderHandle(ReaderHandle* handle)
    {
        StoreHandle(handle, null);
        return handle;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void FreeReaderHandle(ReaderHandle* handle)
    {
        FreeHandle(handle);
    }

    /// <summary>
    /// Starts with a null target, which HasTransactionScope reports as false until
    /// SetTransactionScope runs.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static TransactionScopeHandle* AllocTransactionScopeHandle(TransactionScopeHandle* handle)
    {
        StoreHandle(handle, null);
        return handle;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void FreeTransactionScopeHandle(TransactionScopeHandle* handle)
    {
        FreeHandle(handle);
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static TransactionScopeHandle* SetTransactionScope(TransactionScopeHandle* handle, TransactionScope scope)
    {
        SetHandleTarget(handle, scope);
        return handle;
    }

    /// <summary>
    /// GetTransactionScope and GetTransactionScopeCopy both return the same scope object, not a
    /// copy.
    /// </summary>
    [SecuritySafeCritical]
    internal static TransactionScope GetTransactionScope(TransactionScopeHandle* handle)
    {
        return (TransactionScope)HandleOf(handle).Target;
    }

    [SecuritySafeCritical]
    internal static TransactionScope GetTransactionScopeCopy(TransactionScopeHandle* handle)
    {
        return (TransactionScope)HandleOf(handle).Target;
    }

    /// <summary>
    /// An empty provider slot. InitializeDatabaseConnection fills it through SetProvider.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static ProviderHandle* AllocProviderHandle(ProviderHandle* handle)
    {
        StoreHandle(handle, null);
        return handle;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void FreeProviderHandle(ProviderHandle* handle)
    {
        FreeHandle(handle);
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static ProviderHandle* SetProvider(ProviderHandle* handle, DatabaseProvider provider)
    {
        SetHandleTarget(handle, provider);
        return handle;
    }

    [SecuritySafeCritical]
    internal static DatabaseProvider GetProvider(ProviderHandle* handle)
    {
        return (DatabaseProvider)HandleOf(handle).Target;
    }

    [SecuritySafeCritical]
    internal static DatabaseProvider GetActiveProvider(ProviderHandle* handle)
    {
        return (DatabaseProvider)HandleOf(handle).Target;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static AdapterHandle* AllocAdapterHandle(AdapterHandle* handle)
    {
        StoreHandle(handle, null);
        return handle;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void FreeAdapterHandle(AdapterHandle* handle)
    {
        FreeHandle(handle);
    }

    /// <summary>
    /// An empty factory slot. InitializeDatabaseConnection fills it from the provider's
    /// ProviderFactory.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static FactoryHandle* AllocFactoryHandle(FactoryHandle* handle)
    {
        StoreHandle(handle, null);
        return handle;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void FreeFactoryHandle(FactoryHandle* handle)
    {
        FreeHandle(handle);
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static FactoryHandle* SetProviderFactory(FactoryHandle* handle, DbProviderFactory factory)
    {
        SetHandleTarget(handle, factory);
        return handle;
    }

    /// <summary>
    /// Starts with a null list, so BindOutputParameter needs SetParameterBindings to have stored a
    /// list first.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static ParameterListHandle* AllocParameterListHandle(ParameterListHandle* handle)
    {
        StoreHandle(handle, null);
        return handle;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void FreeParameterListHandle(ParameterListHandle* handle)
    {
        FreeHandle(handle);
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static ParameterListHandle* SetParameterBindings(ParameterListHandle* handle, List<NativeParameterBinding> bindings)
    {
        SetHandleTarget(handle, bindings);
        return handle;
    }

    [SecuritySafeCritical]
    internal static List<NativeParameterBinding> GetParameterBindings(ParameterListHandle* handle)
    {
        return (List<NativeParameterBinding>)HandleOf(handle).Target;
    }

    [SecuritySafeCritical]
    internal static List<NativeParameterBinding> GetActiveParameterBindings(ParameterListHandle* handle)
    {
        return (List<NativeParameterBinding>)HandleOf(handle).Target;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static ConnectionHandle2* AllocDataTableHandle(ConnectionHandle2* handle)
    {
        StoreHandle(handle, null);
        return handle;
    }

    /// <summary>
    /// Allocates a new handle to the source's table, so both slots must be freed separately.
    /// </summary>
    internal static ConnectionHandle2* CopyDataTableHandle(ConnectionHandle2* handle, ConnectionHandle2* source)
    {
        StoreHandle(handle, HandleOf(source).Target);
        return handle;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void FreeDataTableHandle(ConnectionHandle2* handle)
    {
        FreeHandle(handle);
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static ConnectionHandle2* SetDataTable(ConnectionHandle2* handle, DataTable table)
    {
        SetHandleTarget(handle, table);
        return handle;
    }

    /// <summary>
    /// Retargets the existing slot to the source's table, unlike CopyDataTableHandle, which
    /// allocates a new handle.
    /// </summary>
    internal static ConnectionHandle2* AssignDataTable(ConnectionHandle2* handle, ConnectionHandle2* source)
    {
        DataTable table = GetDataTable(source);
        SetHandleTarget(handle, table);
        return handle;
    }

    [SecuritySafeCritical]
    internal static DataTable GetDataTable(ConnectionHandle2* handle)
    {
        return (DataTable)HandleOf(handle).Target;
    }

    [SecuritySafeCritical]
    internal static DataTable GetActiveDataTable(ConnectionHandle2* handle)
    {
        return (DataTable)HandleOf(handle).Target;
    }

    /// <summary>
    /// Copies the session's second word into value and returns value.
    /// </summary>
    internal static DgRef* CopySessionValue(SessionHandle* session, DgRef* value)
    {
        *(int*)value = ((int*)session)[1];
        return value;
    }

    /// <summary>
    /// A session counts as empty when its third word is zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsSessionEmpty(SessionHandle* session)
    {
        return ((int*)session)[2] == 0;
    }

    /// <summary>
    /// Starts with a null map, and GetColumnDetails returns null until SetColumnDetails runs.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static ColumnMapHandle* AllocColumnMapHandle(ColumnMapHandle* handle)
    {
        StoreHandle(handle, null);
        return handle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void FreeColumnMapHandle(ColumnMapHandle* handle)
    {
        FreeHandle(handle);
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static ColumnMapHandle* SetColumnDetails(ColumnMapHandle* handle, Dictionary<string, ColumnDetailDictionary> details)
    {
        SetHandleTarget(handle, details);
        return handle;
    }

    [SecuritySafeCritical]
    internal static Dictionary<string, ColumnDetailDictionary> GetColumnDetails(ColumnMapHandle* handle)
    {
        return (Dictionary<string, ColumnDetailDictionary>)HandleOf(handle).Target;
    }

    [SecuritySafeCritical]
    internal static Dictionary<string, ColumnDetailDictionary> GetActiveColumnDetails(ColumnMapHandle* handle)
    {
        return (Dictionary<string, ColumnDetailDictionary>)HandleOf(handle).Target;
    }

    /// <summary>
    /// This allocates a new handle to the source's target, like the Copy helpers, so the slot at
    /// handle must not already hold one.
    /// </summary>
    internal static AdapterHandle2* AssignResultHandle(AdapterHandle2* handle, AdapterHandle2* source)
    {
        StoreHandle(handle, HandleOf(source).Target);
        return handle;
    }

    #endregion
}
