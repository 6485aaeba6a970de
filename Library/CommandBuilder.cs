/*
 * Builds parameterized INSERT, UPDATE and DELETE commands for a DataTable. Each command starts as
 * a clone of a template command. Its text uses positional "?" placeholders, and each placeholder
 * has a parameter bound to a source column, so parameters must be added in the same order as their
 * placeholders appear in the text. ColumnDetailDictionary supplies the table name, the DbType and
 * size of each parameter, the fallback key columns, and the IsModified flags used in modified-only
 * mode. Built commands are kept in fields and returned again on later calls. In modified-only
 * mode, insert and update are disposed and rebuilt on every call instead.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using Valvavel.Core.Diagnostics.Logging;
using System.Diagnostics.CodeAnalysis;

internal class CommandBuilder : IDisposable
{
    private ColumnDetailDictionary m_ColumnDetails;
    private DataTable m_DataTable;
    private string m_TableName;
    private DbCommand m_SelectCommand;
    private DbCommand m_InsertCommand;
    private DbCommand m_UpdateCommand;
    private DbCommand m_DeleteCommand;
    /// <summary>
    /// Cloned through ICloneable for every build. A provider command that does not implement
    /// ICloneable makes that cast throw InvalidCastException.
    /// </summary>
    private DbCommand m_EmptyTemplateCommand;
    private DbProviderFactory m_DbProviderFactory;
    /// <summary>
    /// When true, insert and update include only columns whose detail has IsModified set, and they
    /// are rebuilt on every call. The delete command never depends on this flag.
    /// </summary>
    private bool m_OnlyBuildModifiedColumns;
    private Logger m_Log;
    private int m_ParameterIndex;
    #region Constructors
    private CommandBuilder() { }

    public CommandBuilder(DataTable dataTable, DbCommand selectCommand, ColumnDetailDictionary columnDetails, DbProviderFactory dbProviderFactory, DbCommand emptyTemplateCommand, bool onlyBuildModifiedColumns)
    {
        this.m_Log = LogManager.GetLogger(typeof(CommandBuilder).Name);
        if (dataTable == null) { throw new ArgumentNullException("dataTable"); }
        if (selectCommand == null) { throw new ArgumentNullException("selectCommand"); }
        if (columnDetails == null) { throw new ArgumentNullException("columnDetails"); }
        if (dbProviderFactory == null) { throw new ArgumentNullException("dbProviderFactory"); }
        if (emptyTemplateCommand == null) { throw new ArgumentNullException("emptyTemplateCommand"); }
        m_DataTable = dataTable;
        m_SelectCommand = selectCommand;
        m_ColumnDetails = columnDetails;
        m_DbProviderFactory = dbProviderFactory;
        m_EmptyTemplateCommand = emptyTemplateCommand;
        m_OnlyBuildModifiedColumns = onlyBuildModifiedColumns;

        // This name is written into the SQL text exactly as stored in the dictionary.
        m_TableName = columnDetails.TableName;

        m_UpdateCommand = null;
        m_InsertCommand = null;
        m_DeleteCommand = null;
        m_Log.Info("Info: Create Commandbuilder for Table {0} with SelectCommand {1}:", new object[] { m_TableName, selectCommand.CommandText });
    }
    #endregion

    #region Public methods
    /// <summary>
    /// Returns the cached command unless it was built in modified-only mode. In that mode the old
    /// command is disposed and a new one is built from the current IsModified flags. Returns null
    /// when no column qualifies.
    /// </summary>
    public DbCommand CreateInsertCommand()
    {
        ColumnDetail columnDetail = null;
        DbCommand dbCommand = m_InsertCommand;
        if (dbCommand != null)
        {
            if (!m_OnlyBuildModifiedColumns)
            {
                return dbCommand;
            }
            else
            {
                // The transaction is detached from the command before it is disposed and the field
                // is cleared.
                dbCommand.Transaction = null;
                m_InsertCommand.Dispose();
                m_InsertCommand = null;
            }
        }
        try
        {
            this.m_InsertCommand = (DbCommand)((ICloneable)this.m_EmptyTemplateCommand).Clone();
            // Restarts numbering, so every freshly built insert names its parameters from @p1
            // upward.
            this.m_ParameterIndex = 1;
            StringBuilder fieldList = new StringBuilder();
            StringBuilder valueList = new StringBuilder();
            bool hasField = false;

            foreach (DataColumn dataColumn in m_DataTable.Columns)
            {
                // For this one table name, a column named "Dummy" is left out of the statement.
                if (m_TableName.Equals("LG_FEHLZEIT_VIEW4") && dataColumn.ColumnName.Equals("Dummy")) { continue; }
                // A column is included only when it has metadata and, in modified-only mode, the
                // column is modified. With onlyBuildModifiedColumns false, every column with
                // metadata qualifies.
                if (m_ColumnDetails.TryGetValue(dataColumn.ColumnName, out columnDetail) && (!m_OnlyBuildModifiedColumns || columnDetail.IsModified))
                {
                    // A separator goes only before the second and later fields, so the lists have
                    // no leading comma.
                    if (hasField)
                    {
                        fieldList.Append(", ");
                        valueList.Append(", ");
                    }
                    string fieldName = SqlName(dataColumn.ColumnName);
                    fieldList.Append(fieldName);
                    // The parameter is added in the same iteration as its "?". For example,
                    // modified columns A and B give "INSERT INTO T (A, B) VALUES (?, ?); " with
                    // @p1 bound to A and @p2 bound to B.
                    valueList.Append("?");
                    m_InsertCommand.Parameters.Add(CreateParam(dataColumn.ColumnName, columnDetail));
                    hasField = true;
                }
            }
            // When no column qualifies, the clone is disposed and null is returned, so callers
            // must check for null before executing.
            if (!hasField)
            {
                m_Log.Warn("Warning: Generate InsertCommand for Table {0} is empty. no fields are modified", new object[] { m_TableName });
                m_InsertCommand.Transaction = null;
                DbCommand temp = m_InsertCommand;
                temp.Dispose();
                m_InsertCommand = null;
                return null;
            }
            StringBuilder statement = new StringBuilder();
            statement.Append("INSERT INTO ");
            statement.Append(this.m_TableName);
            statement.Append(" (");
            statement.Append(fieldList.ToString());
            statement.Append(") VALUES (");
            statement.Append(valueList.ToString());
            statement.Append("); ");
            m_InsertCommand.CommandText = statement.ToString();
            m_Log.Info("Info: Generate InsertCommand {0} for Table {1} with SelectCommand {2}:", new object[] { m_InsertCommand.CommandText, m_TableName, m_SelectCommand.CommandText });
        }
        catch (Exception ex)
        {
            m_Log.Error("Error: CreateInsertCommand: Exception: {0} message: {1}:", new object[] { m_SelectCommand.CommandText, ex.Message });
            // A partly built command is disposed and the field cleared, so the next call builds
            // from scratch. The bare throw rethrows the exception with its stack trace kept.
            dbCommand = m_InsertCommand;
            if (null != dbCommand)
            {
                dbCommand.Transaction = null;
                m_InsertCommand.Dispose();
                m_InsertCommand = null;
            }

            throw;
        }
        return m_InsertCommand;
    }

    /// <summary>
    /// Follows the same caching and rebuild rules as CreateInsertCommand. The result is null when
    /// no column qualifies for the SET clause.
    /// </summary>
    public DbCommand CreateUpdateCommand()
    {
        ColumnDetail columnDetail = null;
        DbCommand dbCommand = m_UpdateCommand;
        if (null != dbCommand)
        {
            if (!m_OnlyBuildModifiedColumns)
            {
                return dbCommand;
            }
            else
            {
                dbCommand.Transaction = null;
                m_UpdateCommand.Dispose();
                m_UpdateCommand = null;
            }
        }
        try
        {
            this.m_UpdateCommand = (DbCommand)((ICloneable)this.m_EmptyTemplateCommand).Clone();
            // A missing key is only logged and asserted in debug builds. Building goes on, and
            // GetWhereClause then falls back to matching on every column.
            if (this.m_DataTable.PrimaryKey.Length <= 0 && !m_ColumnDetails.HasKeyInfo)
            {
                m_Log.Error("Error: CreateUpdateCommand: Table {0} has no primary key info", new object[] { this.m_TableName });
                Debug.Assert(false, string.Format(CultureInfo.InvariantCulture, "{0} has no primary key", new object[] { this.m_TableName }));
            }
            this.m_ParameterIndex = 1;
            StringBuilder statement = new StringBuilder();
            StringBuilder SetClauseBuilder = new StringBuilder();
            bool any = false;

            foreach (DataColumn dataColumn in m_DataTable.Columns)
            {
                if (m_TableName.Equals("LG_FEHLZEIT_VIEW4") && dataColumn.ColumnName.Equals("Dummy")) { continue; }
                if (m_ColumnDetails.TryGetValue(dataColumn.ColumnName, out columnDetail) && (!m_OnlyBuildModifiedColumns || columnDetail.IsModified))
                {
                    // SET parameters are added before GetWhereClause adds the key parameters,
                    // which matches the text order. For example, "UPDATE T SET A = ?, B = ? WHERE
                    // Id = ?" binds @p1 to A, @p2 to B, and @p3 to the original value of Id.
                    m_UpdateCommand.Parameters.Add(CreateParam(dataColumn.ColumnName, columnDetail));
                    if (any)
                    {
                        SetClauseBuilder.Append(", ");
                    }
                    string fieldName = SqlName(dataColumn.ColumnName);
                    SetClauseBuilder.Append(fieldName);
                    SetClauseBuilder.Append(" = ?");
                    any = true;
                }
            }
            // Nothing to set, so the clone is disposed and null is returned.
            if (!any)
            {
                m_Log.Info("Info: Generate UpdateCommand for Table {0} is empty. no fields are modified", new object[] { this.m_TableName });
                m_UpdateCommand.Transaction = null;
                DbCommand temp = m_UpdateCommand;
                temp.Dispose();
                m_UpdateCommand = null;
                return null;
            }
            statement.Append("UPDATE ");
            statement.Append(this.m_TableName);
            statement.Append(" SET ");
            statement.Append(SetClauseBuilder.ToString());
            // The field is passed by reference, so AddColumn adds its parameters to the update
            // command. Their numbering continues after the SET parameters.
            string whereClause = this.GetWhereClause(ref m_UpdateCommand, m_DataTable);
            statement.Append(" WHERE ");
            statement.Append(whereClause);
            m_UpdateCommand.CommandText = statement.ToString();
            m_Log.Debug("Debug: Generate UpdateCommand {0} for Table {1} with SelectCommand {2}:", new object[] { m_UpdateCommand.CommandText, m_TableName, m_SelectCommand.CommandText });
        }
        catch (Exception ex)
        {
            m_Log.Error("Error: CreateUpdateCommand: Exception: {0} message: {1}:", new object[] { m_SelectCommand.CommandText, ex.Message });
            dbCommand = m_UpdateCommand;
            if (null != dbCommand)
            {
                dbCommand.Transaction = null;
                m_UpdateCommand.Dispose();
                m_UpdateCommand = null;
            }
            throw;
        }
        return m_UpdateCommand;
    }

    /// <summary>
    /// Cached after the first successful build in every mode, because its text depends only on the
    /// key columns.
    /// </summary>
    public DbCommand CreateDeleteCommand()
    {
        DbCommand dbCommand = m_DeleteCommand;
        if (null != dbCommand)
        {
            return dbCommand;
        }
        try
        {
            this.m_DeleteCommand = (DbCommand)((ICloneable)this.m_EmptyTemplateCommand).Clone();
            if (this.m_DataTable.PrimaryKey.Length <= 0 && !m_ColumnDetails.HasKeyInfo)
            {
                m_Log.Error("Error: CreateDeleteCommand: Table {0} has no primary key info", new object[] { this.m_TableName });
                Debug.Assert(false, string.Format(CultureInfo.InvariantCulture, "{0} has no primary key", new object[] { this.m_TableName }));
            }
            // The delete command's parameters come only from the WHERE clause, starting at @p1.
            this.m_ParameterIndex = 1;
            StringBuilder statement = new StringBuilder();
            statement.Append("DELETE FROM ");
            statement.Append(this.m_TableName);
            string whereClause = this.GetWhereClause(ref m_DeleteCommand, m_DataTable);
            statement.Append(" WHERE ");
            statement.Append(whereClause);
            m_DeleteCommand.CommandText = statement.ToString();
            m_Log.Debug("Debug: Generate DeleteCommand {0} for Table {1} with SelectCommand {2}:", new object[] { m_DeleteCommand.CommandText, m_TableName, m_SelectCommand.CommandText });
        }
        catch (Exception ex)
        {
            m_Log.Error("Error: CreateDeleteCommand: Exception: {0} message: {1}:", new object[] { m_SelectCommand.CommandText, ex.Message });
            dbCommand = m_DeleteCommand;
            if (null != dbCommand)
            {
                dbCommand.Transaction = null;
                m_DeleteCommand.Dispose();
                m_DeleteCommand = null;
            }
            throw;
        }
        return m_DeleteCommand;
    }
    #endregion

    #region Private methods
    /// <summary>
    /// Appends "col = ?" and a parameter bound to the row's Original version, so a row still
    /// matches after its key value has been edited. A column that allows NULL is matched as
    /// "((? = 1 AND col IS NULL) OR col = ?)", the first parameter being 1 for an original NULL,
    /// as "col = NULL" matches no row.
    /// </summary>
    private void AddColumn(ref DbCommand command, ref StringBuilder whereClause, DataColumn column)
    {
        // Successive key conditions are joined with AND.
        if (whereClause.Length > 0)
        {
            whereClause.Append(" AND ");
        }
        string field = SqlName(column.ColumnName);
        if (column.AllowDBNull)
        {
            whereClause.Append("((? = 1 AND ");
            whereClause.Append(field);
            whereClause.Append(" IS NULL) OR ");
            // Added before the value parameter, matching the order of the two placeholders. Its
            // type is forced to Int32, replacing the type CreateParam took from the column detail.
            // SourceColumnNullMapping makes the adapter fill it with 1 when the original value is
            // null and 0 otherwise.
            DbParameter isNull = CreateOldParam(column.ColumnName, null);
            isNull.DbType = DbType.Int32;
            isNull.SourceColumnNullMapping = true;
            command.Parameters.Add(isNull);
        }
        whereClause.Append(field);
        whereClause.Append(" = ?");
        // The column detail is passed as null, so CreateParam looks it up by the column name.
        command.Parameters.Add(CreateOldParam(column.ColumnName, null));
        if (column.AllowDBNull)
        {
            whereClause.Append(")");
        }
    }

    /// <summary>
    /// Chooses the key columns in this order: the DataTable's own PrimaryKey; else the dictionary's
    /// PrimaryKeys that are present in the table; else every column of the table. Each chosen
    /// column adds one condition through AddColumn.
    /// </summary>
    private string GetWhereClause(ref DbCommand command, DataTable dataTable)
    {
        StringBuilder where = new StringBuilder();
        if (dataTable.PrimaryKey.Length > 0)
        {
            DataColumn[] array = dataTable.PrimaryKey;
            foreach (DataColumn column in array)
            {
                this.AddColumn(ref command, ref where, column);
            }
        }
        else if (this.m_ColumnDetails.HasKeyInfo)
        {
            bool added = false;
            ColumnDetailDictionary columnDetailDictionary = this.m_ColumnDetails;
            foreach (ColumnDetail primaryKey in columnDetailDictionary.PrimaryKeys)
            {
                // A key column that is not in the selected columns is skipped with a warning. If
                // none is found, every column is used instead.
                if (dataTable.Columns.Contains(primaryKey.Name))
                {
                    DataColumn column2 = dataTable.Columns[primaryKey.Name];
                    this.AddColumn(ref command, ref where, column2);
                    added = true;
                }
                else
                {
                    m_Log.Warn("Warning: Table {0} Field {1} is a key, but has not been added to where condition, because it is not selected", new object[] { this.m_TableName, primaryKey.Name });
                }
            }
            if (!added)
            {
                m_Log.Warn("Warning: Table {0} has no key information in the current set of columns", new object[] { this.m_TableName });
                // Matching on every column's original value means an update or delete finds the
                // row only if no column of it has changed since it was read.
                foreach (DataColumn column3 in dataTable.Columns)
                {
                    this.AddColumn(ref command, ref where, column3);
                }
            }
        }
        else
        {
            m_Log.Warn("Warning: Table {0} has no key information in the current set of columns", new object[] { this.m_TableName });
            foreach (DataColumn column4 in dataTable.Columns)
            {
                this.AddColumn(ref command, ref where, column4);
            }
        }

        // An empty condition, for example from a table with no columns, is replaced by "(1=0)".
        // That condition matches no row, so the statement affects nothing instead of every row.
        string whereString = where.ToString();
        if (string.IsNullOrEmpty(whereString))
        {
            Debug.Assert(false, "Where Condition is empty");
            m_Log.Error("Error: Table {0} has no key information for current set of columns. where-condition is set to '(1=0)'", new object[] { this.m_TableName });
            whereString = "(1=0)";
        }
        return whereString;
    }

    /// <summary>
    /// Names the parameter from the counter and sets SourceColumn so the adapter fills its value
    /// from the row. DbType and Size come from the column detail, which is looked up by name when
    /// none is passed. Without a detail, the provider's default type and size stay and a warning is
    /// logged.
    /// </summary>
    private DbParameter CreateParam(string columnName, ColumnDetail columnDetail)
    {
        DbParameter param = this.m_DbProviderFactory.CreateParameter();
        // With m_ParameterIndex at 3, the name is "@p3" and the counter moves to 4.
        param.ParameterName = "@p" + this.m_ParameterIndex.ToString(CultureInfo.InvariantCulture);
        this.m_ParameterIndex++;
        param.SourceColumn = columnName;

        if (columnDetail == null)
        {
            m_ColumnDetails.TryGetValue(columnName, out columnDetail);
        }
        if (columnDetail != null)
        {
            param.DbType = columnDetail.DBType;
            param.Size = columnDetail.ColumnSize;
        }
        else
        {
            m_Log.Warn("Warning: No Columndetail found for columnName {0}", new object[] { columnName });
        }
        m_Log.Trace("Trace: Parameter: {0} {1} {2} {3}", new object[] { param.ParameterName, param.SourceColumn, param.DbType, param.Size });
        return param;
    }

    private DbParameter CreateOldParam(string columnName, ColumnDetail columnDetail)
    {
        DbParameter param = this.CreateParam(columnName, columnDetail);
        // Binds to the row's Original version, which the WHERE conditions use to find the stored
        // row.
        param.SourceVersion = DataRowVersion.Original;
        return param;
    }

    /// <summary>
    /// Returns the name unchanged, so column names go into the SQL text exactly as given, without
    /// quoting.
    /// </summary>
    static private String SqlName(string name)
    {
        return name;
    }
    #endregion

    #region Protected and private methods
    /// <summary>
    /// Dispose the CommandBuilder.
    /// </summary>
    /// <param name="disposing">Indicates whether this call comes from the Dispose-method or not.</param>
    protected virtual void Dispose(bool disposing)
    {
        // Disposes each cached command and the template, detaching transactions first. After this
        // the template field is null, so the Create methods can no longer clone it to build a
        // command.
        if (disposing)
        {
            // Free managed resources
            if (null != m_UpdateCommand)
            {
                this.m_UpdateCommand.Transaction = null;
                m_UpdateCommand.Dispose();
                m_UpdateCommand = null;
            }
            if (null != m_InsertCommand)
            {
                this.m_InsertCommand.Transaction = null;
                m_InsertCommand.Dispose();
                m_InsertCommand = null;
            }
            if (null != m_DeleteCommand)
            {
                this.m_DeleteCommand.Transaction = null;
                m_DeleteCommand.Dispose();
                m_DeleteCommand = null;
            }
            if (null != m_EmptyTemplateCommand)
            {
                this.m_EmptyTemplateCommand.Transaction = null;
                m_EmptyTemplateCommand.Dispose();
                m_EmptyTemplateCommand = null;
            }

        }

    }
    #endregion

    #region IDisposable implementation
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }
    #endregion
}
