/*
 * Maps column names to their ColumnDetail, with keys compared by ordinal rules that ignore case,
 * so "ID" and "Id" find the same entry. It also carries table-level data that CommandBuilder
 * reads. TableName becomes the target table of its statements. When the DataTable has no primary
 * key, HasKeyInfo and PrimaryKeys supply the key columns for its WHERE clauses.
 * ResetModifiedStates clears every IsModified flag, so a modified-only build after it sees only
 * columns that are flagged again.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.Serialization;

[DefaultMember("Item")]
internal class ColumnDetailDictionary : Dictionary<string, ColumnDetail>, ISerializable, IDisposable
{
    // Constructors 
    public ColumnDetailDictionary() : base(StringComparer.OrdinalIgnoreCase)
    {
        this.IsCurrentTableSchemaGetted = false;
        this.HasKeyInfo = false;
        this.TableName = null;
        // Both lists start empty rather than null, so a new dictionary can be enumerated for keys
        // without a null check.
        this.PrimaryKeys = new List<ColumnDetail>();
        this.AutomaticValueColumns = new List<ColumnDetail>();
    }

    #region Public methods
    /// <summary>
    /// Sets IsModified to false on every entry, whatever its earlier state.
    /// </summary>
    public void ResetModifiedStates()
    {
        foreach (KeyValuePair<string, ColumnDetail> columnDetail in this)
        {
            columnDetail.Value.IsModified = false;
        }
    }
    #endregion

    #region Public properties
    public bool IsCurrentTableSchemaGetted { get; set; }

    /// <summary>
    /// Checked by CommandBuilder only when the DataTable itself defines no primary key. A true
    /// value makes it look up PrimaryKeys by name.
    /// </summary>
    public bool HasKeyInfo { get; set; }

    public List<ColumnDetail> PrimaryKeys { get; set; }

    public List<ColumnDetail> AutomaticValueColumns { get; set; }

    public string TableName { get; set; }

    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    public string TableNameWithoutView { get; set; }
    #endregion

    #region Protected and private methods
    /// <summary>
    /// Dispose the ColumnDetailDictionary.
    /// </summary>
    /// <param name="disposing">Indicates whether this call comes from the Dispose-method or not.</param>
    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Free managed resources
            foreach (KeyValuePair<string, ColumnDetail> columnDetail in this)
            {
                // An entry that does not implement IDisposable gives null here and is skipped.
                IDisposable disposable = columnDetail.Value as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

    }
    #endregion

    #region IDisposable implementation
    public void Dispose()
    {
        this.Dispose(true);
        // Follows the usual dispose pattern, so a derived class that adds a finalizer will not
        // have it run after an explicit Dispose.
        GC.SuppressFinalize(this);
    }
    #endregion

}
