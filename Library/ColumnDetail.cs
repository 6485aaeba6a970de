/*
 * Holds the metadata for one table column: its position, name, LxType and LxLength, the provider
 * DbType and size, its default value, whether it allows DBNull, an automatic value, and a modified
 * flag. Name, the type values, size and nullability are set only by the constructors. Index,
 * DefaultValue, AutomaticValue and IsModified can be changed later. CommandBuilder reads DBType
 * and ColumnSize to type its parameters, and reads IsModified to choose columns when it builds
 * only modified columns.
 */
using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;

internal class ColumnDetail
{
    private int _index;
    private string _name;
    private int _lxType;
    private int _lxLength;
    private DbType _dbType;
    private int _columnSize;
    private object _defaultValue;
    private bool _allowDBNull;
    private string _automaticValue;

    /// <summary>
    /// Set by callers when the column's value changes. ColumnDetailDictionary.ResetModifiedStates
    /// clears it on every entry.
    /// </summary>
    private bool _isModified;

    /// <summary>
    /// Leaves the DbType as DbType.Xml and the column size as 0, so parameters built from such a
    /// detail get exactly those values.
    /// </summary>
    public ColumnDetail(int index, string name, int lxType, int lxLength, object defaultValue, bool allowDBNull)
        : this(index, name, lxType, lxLength, DbType.Xml, 0, defaultValue, allowDBNull)
    {
    }

    public ColumnDetail(int index, string name, int lxType, int lxLength, DbType dbType, int columnSize, object defaultValue, bool allowDBNull)
    {
        this._index = index;
        this._name = name;
        this._lxType = lxType;
        this._lxLength = lxLength;
        this._dbType = dbType;
        this._columnSize = columnSize;
        this._defaultValue = defaultValue;
        this._allowDBNull = allowDBNull;
        // No automatic value until the AutomaticValue setter assigns one.
        this._automaticValue = null;
    }

    private ColumnDetail() { }

    public int Index
    {
        get { return this._index; }
        set { this._index = value; }
    }

    public string Name
    {
        get { return _name; }
    }

    public int LxType
    {
        get { return _lxType; }
    }

    public int LxLength
    {
        get { return _lxLength; }
    }

    public DbType DBType
    {
        get { return _dbType; }
    }

    public int ColumnSize
    {
        get { return _columnSize; }
    }

    public object DefaultValue
    {
        get { return this._defaultValue; }
        set { this._defaultValue = value; }
    }

    public bool AllowDBNull
    {
        get { return this._allowDBNull; }
    }

    [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    public string AutomaticValue
    {
        get { return this._automaticValue; }
        set { this._automaticValue = value; }
    }

    public bool IsModified
    {
        get { return this._isModified; }
        set { this._isModified = value; }
    }
}
