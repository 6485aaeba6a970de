/*
 * Connects a native recordset block, read as an array of ints at fixed slots, to ADO.NET objects.
 * GenerateModifyCommand and the state queries read slots for the adapter, data table, field count
 * and row position, and reach managed objects through handle slots. Each Alloc*Handle writes a
 * GCHandle, converted to an int, into the first slot of a small struct; Set* and Get* change or
 * read that handle's target, and Free* releases it and zeroes the slot, so Alloc must come before
 * Set or Get on the same struct. RealDataColumnName turns a possibly bracketed, table-qualified
 * column name into the name a select command exposes. The remaining helpers serve native list, set
 * and multiset containers: cursors keep a node address in their first int, values lie 12 bytes
 * into a node with their key first, and the Find, Insert and Copy helpers fill cursors and values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Permissions;
using System.Text.RegularExpressions;
using System.Text;

using VALVAVEL.Core;
using VALVAVEL.Persistence;
using VALVAVEL.Persistence.SynchronizationLayer;
using VALVAVEL.Persistence.PersistenceObject;

using ATL;
using FILETIME = System.Runtime.InteropServices.ComTypes.FILETIME;
using std;
using System.Transactions;

#pragma warning disable 1595, 1574, 1587
#pragma warning disable 169, 3021, 1591

// Disable some compiler and code analysis warnings
#pragma warning disable 1591, 1573, 1712, 8073, 3021, 0414, 1998
#pragma warning disable 109, 114, 219, 429, 168, 162, 8632, 8633
#pragma warning disable CA1821, CA1069, CA1816, CA1034, CA1724, CA1711, CA1720, CA1034, CA1720, CA1051
#pragma warning disable CA1024, CA1050, CA1707, CA1034, CA1720, CA1711, CA2210, CA1069, CA1711, CA1720
#pragma warning disable CA2211, CA1034, CA2104, CA1069, CA1720, CA1720, CA1720, CA1720, CA1720, CA1034
#pragma warning disable CA1720, CA1720, CA1051, CA1720, CA1720, CA1069, CA1711, CA1720, CA1720, CA1720
#pragma warning disable CA1720, CA1720, CA1034, CA1720, CA1069, CA1711, CA1720, CA1720, CA1720, CA1720
#pragma warning disable CA1034, CA1720, CA1069, CA1711, CA1720, CA1720, CA2211, CA1034, CA2211, CA2210
#pragma warning disable CA2210, CA2211, CA2210, CA2210, CA2210, CA2210, CA2211, CA1051, CA1034, CA1711
#pragma warning disable CA1720, CA1051, CA1034, CA1711, CA1720, CA1051, CA1034, CA1711, CA1720, CA1051
#pragma warning disable CA1034, CA1711, CA1720, CA1051, CA1034, CA1711, CA1720, CA2201, CA1051, CA1724
#pragma warning disable CA1034, CA1032, CA1064, CA1032, CA1064, CA1032, CA1064, CA1033, CA1032, CA1064
#pragma warning disable CA1032, CA1064, CA1707, CA2210, CA1826

internal unsafe partial class Module1
{
/**
 * @brief Sets a command builder on the data adapter for generating the specified statement type
 */
internal static unsafe void GenerateModifyCommand(CLxRecSet_DotNet* h,eGenerateCommandType_t type)
{
	try
	{
		// h_ addresses int slot 9 of the recordset block, reinterpreted as the command-builder
		// handle, so the same slot is tested, filled and read below.
		CLxRecSet_DotNet* h_ = (CLxRecSet_DotNet*)((int*)h+9/*0x09*/);
		DbCommand dbCommand;
		CommandBuilder commandBuilder = null;
		// The builder is created only when aoi yields null for that handle; otherwise the stored
		// builder is reused as is, with the select command and column details it was first built
		// from.
		if(null == aoi((CommandBuilderHandle*)h_))
		{
			dbCommand = GetActiveConnection((cw*)(*((int*)h+2/*0x02*/) + 120/*0x78*/)).CreateCommand();
			CommandBuilderHandle* receiver_ = (CommandBuilderHandle*)h_;
			// The builder receives the data table of slot 7, the adapter's current SelectCommand,
			// the amx value of slot 33, the provider factory reached through the pointer in slot
			// 2, and the fresh command from the active connection. SetCommandBuilder then stores
			// it in the slot-9 handle, where GetCommandBuilder finds it in the switch below.
			commandBuilder = new CommandBuilder(GetDataTable((ConnectionHandle2*)((int*)h+7/*0x07*/)),GetAdapter((AdapterHandle2*)((int*)h+5/*0x05*/)).SelectCommand,amx((NativeValueBeta*)((int*)h+33/*0x21*/)),GetProviderFactory((FactoryHandle*)(*((int*)h+2/*0x02*/) + 140/*0x8c*/)),dbCommand,true);
			SetCommandBuilder(receiver_,commandBuilder);
		}

		// Each case sets exactly one of the adapter's three modify commands from the stored
		// builder and leaves the other two untouched, so a caller that needs all three calls this
		// once per type.
		switch (type)
		{
			case eGenerateCommandType_t.GENERATECOMMANDTYPE_MODIFY_INSERT:
				GetAdapter((AdapterHandle2*)((int*)h+5/*0x05*/)).InsertCommand = GetCommandBuilder((CommandBuilderHandle*)h_).CreateInsertCommand();
				break;
			case eGenerateCommandType_t.GENERATECOMMANDTYPE_MODIFY_UPDATE:
				GetAdapter((AdapterHandle2*)((int*)h+5/*0x05*/)).UpdateCommand = GetCommandBuilder((CommandBuilderHandle*)h_).CreateUpdateCommand();
				break;
			case eGenerateCommandType_t.GENERATECOMMANDTYPE_MODIFY_DELETE:
				GetAdapter((AdapterHandle2*)((int*)h+5/*0x05*/)).DeleteCommand = GetCommandBuilder((CommandBuilderHandle*)h_).CreateDeleteCommand();
				break;
			// An unrecognised type is only logged as a warning; no command is set and nothing is
			// thrown.
			default:
			{
				int p___O_ = *((int*)h+4/*0x04*/);
				var p___util = GetLogger((Logger2*)((int*)h+3/*0x03*/));
				// The message reads "Warning: #n: text", where n is the int at slot 4; every log
				// call in this file builds the same prefix from that slot.
				string __p2 = string.Concat((string.Concat((string.Concat(("Warning: #"),p___O_.ToString())),(": "))),"GenerateModifyCommand: unknown operation");
				p___util.Warn(__p2);
				break;
			}
		}
	}
	finally
	{
	}
}

/**
 * @brief Returns whether the recordset is bound to any fields.
 */
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool IsBound(CLxRecSet_DotNet* h)
{
	// Slot 14 holds the count written by SetFieldCount, which stores any value unchecked, so a
	// negative count is reported here rather than there.
	if((0 > *((int*)h+14/*0x0e*/)))
	{
		int p___O_;
		p___O_ = *((int*)h+4/*0x04*/);
		var p___util = GetLogger((Logger2*)((int*)h+3/*0x03*/));
		string __p2 = (string.Concat((string.Concat((string.Concat(("Warning: #"),p___O_.ToString())),(": "))),("IsBound: m_nFields is < 0")));
		p___util.Warn(__p2);
	}

	// Only a strictly positive count means bound: 0 gives false without a warning, and a negative
	// count gives false after the warning.
	return ((0 < *((int*)h+14/*0x0e*/)) == true);
}

/**
 * @brief Returns whether the end of the recordset has been reached.
 */
internal static unsafe int IsEof(CLxRecSet_DotNet* h)
{
	bar((CLxRecSet_DotNet*)h);
	// Without a data table the recordset counts as at its end, before slots 10 and 11 are looked
	// at.
	if(null == GetDataTable((ConnectionHandle2*)((int*)h+7/*0x07*/)))
	{
		return 1/*0X1*/;
	}

	// End is reached when slot 11, the value GetRowsFetched returns, is not positive or slot 10
	// has reached it; with slot 11 = 3, slot 10 = 2 gives 0 and slot 10 = 3 gives 1.
	return ((int*)h+11/*0x0b*/)[0] <= 0 || (((int*)h)[10] >= ((int*)h+11/*0x0b*/)[0]) ? 1/*0X1*/ : 0/*0X0*/;
}

/**
 * @brief Returns whether we have reached the beginning of the recordset.
 */
internal static unsafe int IsBof(CLxRecSet_DotNet* h)
{
	bar((CLxRecSet_DotNet*)h);
	// Only a negative slot 10 counts as before the start, so -1 gives 1 and 0 gives 0; unlike
	// IsEof, no data table check is made.
	return (0 > *((int*)h+10/*0x0a*/)) ? 1/*0X1*/ : 0/*0X0*/;
}

internal static unsafe int GetBookmark(CLxRecSet_DotNet* h,int* p_lMark)
{
	int p___O_ = *((int*)h+4/*0x04*/);
	var p___util = GetLogger((Logger2*)((int*)h+3/*0x03*/));
	string __p2 = string.Concat((string.Concat((string.Concat(("Warning: #"),p___O_.ToString())),(": "))),"lGetBookmark is called");
	p___util.Warn(__p2);
	return 0;
}

internal static unsafe int SetBookmark(CLxRecSet_DotNet* h,int p_lBookmark)
{
	int p___O_ = *((int*)h+4/*0x04*/);
	var p___util = GetLogger((Logger2*)((int*)h+3/*0x03*/));
	string __p2 = string.Concat((string.Concat((string.Concat(("Warning: #"),p___O_.ToString())),(": "))),"lSetBookmark is called");
	p___util.Warn(__p2);
	return 0;
}

internal static unsafe int SetLockingMode(CLxRecSet_DotNet* h,int p_fPessimistic)
{
	int p___O_ = *((int*)h+4/*0x04*/);
	var p___util = GetLogger((Logger2*)((int*)h+3/*0x03*/));
	string __p2 = string.Concat((string.Concat((string.Concat(("Fatal: #"),p___O_.ToString())),(": "))),"lSetLockingMode is not implemented");
	p___util.Fatal(__p2);
	throw(new NotImplementedException("lSetLockingMode"));
}

internal static unsafe void SetSort(CLxRecSet_DotNet* h,sbyte* p_szSort)
{
	// The sort text is handed to bof together with the string buffer at slot 16; nothing is
	// applied to the data table here.
	bof((StringBuffer*)((int*)h+16/*0x10*/),p_szSort);
}

/**
 * @brief Returns the number of records in the current resultset.
 */
internal static unsafe int GetRowsFetched(CLxRecSet_DotNet* h)
{
	bar((CLxRecSet_DotNet*)h);
	int p___O_ = *((int*)h+4/*0x04*/);
	var p___util = GetLogger((Logger2*)((int*)h+3/*0x03*/));
	string __p2 = string.Concat((string.Concat((string.Concat(("Warning: #"),p___O_.ToString())),(": "))),"lGetRowsFetched is called");
	p___util.Warn(__p2);
	// Returns slot 11, the same value IsEof compares slot 10 against; the warning above is logged
	// on every call.
	return *((int*)(h)+11/*0x0b*/);
}

/**
 * @brief Determines whether recordset is open.
 */
internal static unsafe int IsOpen(CLxRecSet_DotNet* p_pThis)
{
	// When byte 48 is zero but byte 137 is set, the recordset is still reported as open (1), after
	// a warning, instead of returning the zero byte.
	if(((0 == *((byte*)p_pThis+48/*0x30*/)) && (*((byte*)p_pThis+137/*0x89*/) != 0)))
	{
		int p___O_ = *((int*)p_pThis+4/*0x04*/);
		var p___util = GetLogger((Logger2*)((int*)p_pThis+3/*0x03*/));
		string __p2 = string.Concat((string.Concat((string.Concat(("Warning: #"),p___O_.ToString())),(": "))),("fIsOpen: Use of recset outside of already ended transaction"));
		p___util.Warn(__p2);
		return 1/*0X1*/;
	}

	// Otherwise the byte at offset 48 is returned unchanged, so any nonzero value in it, not only
	// 1, means open.
	return *((byte*)p_pThis+48/*0x30*/);
}

/**
 * @brief Number of fields in recordset;
 */
internal static unsafe void SetFieldCount(CLxRecSet_DotNet* h,int p_iFields)
{
	// The value is stored without a range check; a positive count makes IsBound return true and a
	// negative one triggers its warning.
	GetLogger((Logger2*)((int*)h+3/*0x03*/)).Trace("vSetFieldCount {0} (>0 means, that data gets bound)",(object[])new object[]{(p_iFields)});
	*((int*)h+14/*0x0e*/) = p_iFields;
}

/**
 * @brief Count the columns of the underlying table (not of the view)
 * It is used by SYNCLAYER to map fields (SYNCFLD).
 */
internal static unsafe int GetColumnCount(CLxRecSet_DotNet* h)
{
	bar((CLxRecSet_DotNet*)h);
	// Counts the columns of GetActiveDataTable for slot 7, after bar has been called on the
	// recordset as IsEof, IsBof and GetRowsFetched also do.
	return (GetActiveDataTable((ConnectionHandle2*)((int*)h+7/*0x07*/)).Columns.Count);
}

internal static unsafe int SetParamLong(CLxRecSet_DotNet* h,int nParam,int bVal)
{
	// Only parameter number 7 is accepted, answered with 0 without bVal being kept; any other
	// number is logged as fatal and raises NotImplementedException.
	if((7 == nParam))
	{
		return 0/*0X0*/;
	}
	else
	{
		int p___O_ = *((int*)h+4/*0x04*/);
		var p___util = GetLogger((Logger2*)((int*)h+3/*0x03*/));
		string __p2 = string.Concat((string.Concat((string.Concat(("Fatal: #"),p___O_.ToString())),(": "))),"lSetParamLong is not implemented");
		p___util.Fatal(__p2);
		throw(new NotImplementedException("lSetParamLong"));
	}
}

internal static unsafe int SetParamStr(CLxRecSet_DotNet* h,int nParam,sbyte* strVal)
{
	int p___O_ = *((int*)h+4/*0x04*/);
	var p___util = GetLogger((Logger2*)((int*)h+3/*0x03*/));
	string __p2 = string.Concat((string.Concat((string.Concat(("Fatal: #"),p___O_.ToString())),(": "))),"lSetParamStr is not implemented");
	p___util.Fatal(__p2);
	throw(new NotImplementedException("lSetParamStr"));
}

internal static unsafe int GetParamLong(CLxRecSet_DotNet* h,int nParam)
{
	int p___O_ = *((int*)h+4/*0x04*/);
	var p___util = GetLogger((Logger2*)((int*)h+3/*0x03*/));
	string __p2 = string.Concat((string.Concat((string.Concat(("Fatal: #"),p___O_.ToString())),(": "))),"lGetParamLong is not implemented");
	p___util.Fatal(__p2);
	throw(new NotImplementedException("lGetParamLong"));
}

internal static unsafe StringBuffer* GetParamStr(CLxRecSet_DotNet* h,StringBuffer* _Result,int nParam)
{
	int p___O_ = *((int*)h+4/*0x04*/);
	var p___util = GetLogger((Logger2*)((int*)h+3/*0x03*/));
	string __p2 = string.Concat((string.Concat((string.Concat(("Fatal: #"),p___O_.ToString())),(": "))),"lGetParamStr is not implemented");
	p___util.Fatal(__p2);
	throw(new NotImplementedException("lGetParamStr"));
}

internal static unsafe int GetFieldVariant(CLxRecSet_DotNet* h,sbyte* p_szName,_variant_t* p_lValue)
{
	int p___O_ = *((int*)h+4/*0x04*/);
	var p___util = GetLogger((Logger2*)((int*)h+3/*0x03*/));
	string __p2 = string.Concat((string.Concat((string.Concat(("Warning: #"),p___O_.ToString())),(": "))),"lGetFieldVariant is called");
	p___util.Warn(__p2);
	return -115/*0HFF8D*/;
}

internal static unsafe void FetchRow(CLxRecSet_DotNet* h,int requestedRowIndex,[MarshalAs(UnmanagedType.U1)] bool loadAll)
{
}

// \param dataAdapter nur zum Auslesen genutzt (kein Schreibzugriff)
// \return Spaltenname ohne eckige Klammern und ohne [Tabellen.]-Prefix; bei mehrdeutigem Namen mit angehängter Anzahl
internal static string RealDataColumnName(string name, DbDataAdapter dataAdapter)
{
	StringBuilder column = new StringBuilder(name);
	// Only one leading '[' and one trailing ']' are stripped, each checked on its own, so "[Id"
	// becomes "Id" and "[[Id]]" becomes "[Id]".
	if((0 < column.Length) && ('[' == column[0]))
	{
		// Remove invalid enclosing brackets.
		column.Remove(0,1);
	}

	if((0 < column.Length) && (']' == column[column.Length - 1]))
	{
		// Remove invalid enclosing brackets.
		column.Remove(column.Length - 1,1);
	}

	string columnString = column.ToString();
	string realColumnName = (columnString);
	int iCommaPos = columnString.IndexOf('.');
	// The regex admits exactly one dot between runs of letters, digits and underscores, so
	// iCommaPos is that dot. Names without a dot, with more dots or with other characters return
	// after bracket stripping, and then the adapter is never read.
	if((iCommaPos != -1) && System.Text.RegularExpressions.Regex.Match(columnString,@"^[A-Za-z0-9_]+\.[A-Za-z0-9_]+$").Success)
	{
		// Remove the table name prefix
		string columnName = columnString.Substring(iCommaPos + 1);
		// Splitting on commas and spaces turns ", " into an empty token and makes keywords such as
		// SELECT and FROM tokens too. A token without a dot is compared whole, because IndexOf
		// returns -1 and Substring(0) keeps it.
		string[] commandColumns = dataAdapter.SelectCommand.CommandText.Split(',', ' ');
		int foundColumnNames = 0;
		int commandColumnIndex = 0;
		if(0 < commandColumns.Length)
			do
			{
				string commandColumn = commandColumns[commandColumnIndex].Trim();
				// The scan stops at the first token equal to the full qualified name, ignoring
				// case; foundColumnNames counts only earlier tokens whose column part matches, so
				// the suffix depends on column order in the select text.
				if(commandColumn.ToUpper().Equals(columnString.ToUpper()))
					break;
				if((commandColumn.Substring(commandColumn.IndexOf('.') + 1)).ToUpper().Equals(columnName.ToUpper()))
				{
					foundColumnNames++;
				}

				commandColumnIndex++;
			}
			while(commandColumnIndex < commandColumns.Length);
		// When the qualified name was found, the bare column name is used; when the loop ran to
		// the end without a match, the qualified name stays, yet any count of matching column
		// parts is still appended below.
		if(commandColumnIndex < commandColumns.Length)
		{
			realColumnName = columnName;
		}

		// For "Customers.Id" and the select text "SELECT Orders.Id, Customers.Id FROM Orders",
		// Orders.Id is counted once before Customers.Id matches, giving "Id1"; "Orders.Id" matches
		// at the second token with no earlier count and gives "Id".
		if(0 < foundColumnNames)
		{
			realColumnName = (realColumnName + (foundColumnNames));
		}
	}

	return realColumnName;
}

/**
 * @brief Discards the cached column details while the table schema has not been read yet.
 */
internal static unsafe void ResetColumnDetails(CLxRecSet_DotNet* h)
{
	// receiver_ is slot 33 of the recordset, reinterpreted as the column-details handle that
	// GenerateModifyCommand also passes through amx.
	CLxRecSet_DotNet* receiver_ = (CLxRecSet_DotNet*)((int*)h+33/*0x21*/);
	// Cached details are discarded only while the schema has not been read; if
	// IsCurrentTableSchemaGetted is true or amx yields null, everything stays in place.
	if(((null != amx((NativeValueBeta*)receiver_)) && !GetColumnDetails((NativeValueBeta*)receiver_).IsCurrentTableSchemaGetted))
	{
		// Each entry value that implements IDisposable is disposed first, because Clear below
		// drops the dictionary's references to them.
		foreach (KeyValuePair<string, ColumnDetail> p___columnInformation in (amx((NativeValueBeta*)receiver_)))
		{
			IDisposable p_p___idisp = (object)p___columnInformation.Value as IDisposable;
			if(p_p___idisp != null)
			{
				p_p___idisp.Dispose();
			}
		}

		GetColumnDetails((NativeValueBeta*)receiver_).Clear();
		// After clearing, the dictionary itself is disposed through the IDisposable that amx
		// returns.
		IDisposable receiver__ = amx((NativeValueBeta*)receiver_);
		if(receiver__ != null)
		{
			(receiver__).Dispose();
		}

		SetColumnDetails((NativeValueBeta*)receiver_,null);
		// The handle ends up targeting a new empty dictionary, so later GetColumnDetails calls on
		// slot 33 see an empty, non-null collection rather than the disposed one.
		SetColumnDetails((NativeValueBeta*)receiver_,new ColumnDetailDictionary());
	}
}

[SecuritySafeCritical]
internal static unsafe DbProviderFactory GetProviderFactory(FactoryHandle* h)
{
	// The first int of the handle struct holds a GCHandle in integer form; converting it back
	// yields the handle, whose Target is the managed factory.
	System.IntPtr p_value_ = new IntPtr(*(((int*)h)+0/*0x00*/));
	GCHandle h_ = (GCHandle) p_value_;
	return ((DbProviderFactory)h_.Target);
}

[SecuritySafeCritical]
internal static unsafe DbProviderFactory GetProviderFactoryCopy(FactoryHandle* h)
{
	// Reads the same kind of handle as GetProviderFactory and returns its target object directly;
	// no new factory is created.
	System.IntPtr p_value_ = new IntPtr(*(((int*)h)+0/*0x00*/));
	GCHandle h_ = (GCHandle) p_value_;
	return ((DbProviderFactory)h_.Target);
}

[DebuggerStepThrough]
[SecuritySafeCritical]
internal static unsafe AdapterHandle2* AllocAdapterHandle(AdapterHandle2* h)
{
	// The handle starts with a null target and its integer form goes into the first slot;
	// SetAdapter fills the target later, and until then GetAdapter returns null.
	IntPtr p_value_ = GCHandle.ToIntPtr(GCHandle.Alloc(null, GCHandleType.Normal));
	*(((int*)h)+0/*0x00*/) = unchecked((int) (byte*) p_value_);
	return h;
}

[DebuggerStepThrough]
[SecurityCritical]
internal static unsafe AdapterHandle2* SetAdapter(AdapterHandle2* h,DbDataAdapter t)
{
	System.IntPtr p_value_ = new IntPtr(*(((int*)h)+0/*0x00*/));
	GCHandle receiver_ = (GCHandle)p_value_;
	// Only the handle's target changes; the integer in the slot stays the same, so every holder of
	// that slot value sees the new adapter.
	receiver_.Target = (t);
	return h;
}

[SecuritySafeCritical]
internal static unsafe DbDataAdapter GetAdapter(AdapterHandle2* h)
{
	System.IntPtr p_value_ = new IntPtr(*(((int*)h)+0/*0x00*/));
	GCHandle h_ = (GCHandle) p_value_;
	// A target of another type throws InvalidCastException here.
	return ((DbDataAdapter)h_.Target);
}

[DebuggerStepThrough]
[SecuritySafeCritical]
internal static unsafe DataSetHandle* AllocDataSetHandle(DataSetHandle* h)
{
	// Same pattern as AllocAdapterHandle: a Normal handle with a null target that SetDataSet fills
	// later.
	IntPtr p_value_ = GCHandle.ToIntPtr(GCHandle.Alloc(null, GCHandleType.Normal));
	*(((int*)h)+0/*0x00*/) = unchecked((int) (byte*) p_value_);
	return h;
}

[SecurityCritical]
[DebuggerStepThrough]
internal static unsafe DataSetHandle* SetDataSet(DataSetHandle* h,DataSet t)
{
	System.IntPtr p_value_ = new IntPtr(*(((int*)h)+0/*0x00*/));
	GCHandle receiver_ = (GCHandle)p_value_;
	receiver_.Target = (t);
	return h;
}

[SecuritySafeCritical]
internal static unsafe DataSet GetDataSet(DataSetHandle* h)
{
	System.IntPtr p_value_ = new IntPtr(*(((int*)h)+0/*0x00*/));
	GCHandle h_ = (GCHandle) p_value_;
	return ((DataSet)h_.Target);
}

[SecuritySafeCritical]
[DebuggerStepThrough]
internal static unsafe DataRowHandle* AllocDataRowHandle(DataRowHandle* h)
{
	// Same null-target pattern; SetDataRow supplies the row afterwards.
	IntPtr p_value_ = GCHandle.ToIntPtr(GCHandle.Alloc(null, GCHandleType.Normal));
	*(((int*)h)+0/*0x00*/) = unchecked((int) (byte*) p_value_);
	return h;
}

[SecurityCritical]
[DebuggerStepThrough]
internal static unsafe DataRowHandle* SetDataRow(DataRowHandle* h,DataRow t)
{
	System.IntPtr p_value_ = new IntPtr(*(((int*)h)+0/*0x00*/));
	GCHandle receiver_ = (GCHandle)p_value_;
	receiver_.Target = (t);
	return h;
}

[SecuritySafeCritical]
internal static unsafe DataRow GetDataRow(DataRowHandle* h)
{
	System.IntPtr p_value_ = new IntPtr(*(((int*)h)+0/*0x00*/));
	GCHandle h_ = (GCHandle) p_value_;
	return ((DataRow)h_.Target);
}

[DebuggerStepThrough]
[SecuritySafeCritical]
internal static unsafe CommandBuilderHandle* AllocCommandBuilderHandle(CommandBuilderHandle* h)
{
	// Same null-target pattern; GenerateModifyCommand fills this handle through SetCommandBuilder
	// when it first builds a builder.
	IntPtr p_value_ = GCHandle.ToIntPtr(GCHandle.Alloc(null, GCHandleType.Normal));
	*(((int*)h)+0/*0x00*/) = unchecked((int) (byte*) p_value_);
	return h;
}

[DebuggerStepThrough]
[SecurityCritical]
internal static unsafe CommandBuilderHandle* SetCommandBuilder(CommandBuilderHandle* h,CommandBuilder t)
{
	System.IntPtr p_value_ = new IntPtr(*(((int*)h)+0/*0x00*/));
	GCHandle receiver_ = (GCHandle)p_value_;
	receiver_.Target = (t);
	return h;
}

[SecuritySafeCritical]
internal static unsafe CommandBuilder GetCommandBuilder(CommandBuilderHandle* h)
{
	System.IntPtr p_value_ = new IntPtr(*(((int*)h)+0/*0x00*/));
	GCHandle h_ = (GCHandle) p_value_;
	return ((CommandBuilder)h_.Target);
}

[DebuggerStepThrough]
[SecuritySafeCritical]
internal static unsafe NativeValueBeta* AllocColumnDetailsHandle(NativeValueBeta* h)
{
	// Same null-target pattern for the column-details dictionary that ResetColumnDetails and
	// GenerateModifyCommand work with.
	IntPtr p_value_ = GCHandle.ToIntPtr(GCHandle.Alloc(null, GCHandleType.Normal));
	*(((int*)h)+0/*0x00*/) = unchecked((int) (byte*) p_value_);
	return h;
}

[SecurityCritical]
[DebuggerStepThrough]
internal static unsafe NativeValueBeta* SetColumnDetails(NativeValueBeta* h,ColumnDetailDictionary t)
{
	System.IntPtr p_value_ = new IntPtr(*(((int*)h)+0/*0x00*/));
	GCHandle receiver_ = (GCHandle)p_value_;
	// Replacing the target lets ResetColumnDetails swap in a new dictionary without writing to
	// slot 33 itself.
	receiver_.Target = (t);
	return h;
}

[SecuritySafeCritical]
internal static unsafe ColumnDetailDictionary GetColumnDetails(NativeValueBeta* h)
{
	System.IntPtr p_value_ = new IntPtr(*(((int*)h)+0/*0x00*/));
	GCHandle h_ = (GCHandle) p_value_;
	return ((ColumnDetailDictionary)h_.Target);
}

[DebuggerStepThrough]
[SecuritySafeCritical]
internal static unsafe ValueTypeHandle* AllocValueTypeHandle(ValueTypeHandle* h)
{
	// Same null-target pattern; a value type given to SetValueType is stored boxed.
	IntPtr p_value_ = GCHandle.ToIntPtr(GCHandle.Alloc(null, GCHandleType.Normal));
	*(((int*)h)+0/*0x00*/) = unchecked((int) (byte*) p_value_);
	return h;
}

[DebuggerStepThrough]
[SecurityCritical]
internal static unsafe ValueTypeHandle* SetValueType(ValueTypeHandle* h,ValueType t)
{
	System.IntPtr p_value_ = new IntPtr(*(((int*)h)+0/*0x00*/));
	GCHandle receiver_ = (GCHandle)p_value_;
	receiver_.Target = (t);
	return h;
}

[SecuritySafeCritical]
internal static unsafe ValueType GetValueType(ValueTypeHandle* h)
{
	System.IntPtr p_value_ = new IntPtr(*(((int*)h)+0/*0x00*/));
	GCHandle h_ = (GCHandle) p_value_;
	return ((ValueType)h_.Target);
}

internal static unsafe NativeValueAlpha* AllocStringHandle(NativeValueAlpha* h,string t)
{
	// Unlike the null-target Alloc*Handle methods, this overload gives the handle its string at
	// creation.
	IntPtr p_value_ = GCHandle.ToIntPtr(GCHandle.Alloc(t, GCHandleType.Normal));
	*(((int*)h)+0/*0x00*/) = unchecked((int) (byte*) p_value_);
	return h;
}

[SpecialName]
internal static unsafe NativeValueAlpha* AllocStringHandle(NativeValueAlpha* h,NativeValueAlpha* r)
{
	System.IntPtr p_value_ = new IntPtr(*(((int*)r)+0/*0x00*/));
	IntPtr receiver_;
	GCHandle t = (GCHandle)p_value_;
	// A second, independent handle to the same target object as r is made; h and r must each be
	// freed on their own, and setting one's target does not change the other's.
	receiver_ = GCHandle.ToIntPtr(GCHandle.Alloc(t.Target, GCHandleType.Normal));
	*(((int*)h)+0/*0x00*/) = unchecked((int) (byte*) receiver_);
	return h;
}

[SecuritySafeCritical]
internal static unsafe string GetString(NativeValueAlpha* h)
{
	System.IntPtr p_value_ = new IntPtr(*(((int*)h)+0/*0x00*/));
	GCHandle h_ = (GCHandle) p_value_;
	return ((string)h_.Target);
}

internal static unsafe ColumnDetailHandle* AllocColumnDetailHandle(ColumnDetailHandle* h,ColumnDetail t)
{
	IntPtr p_value_ = GCHandle.ToIntPtr(GCHandle.Alloc(t, GCHandleType.Normal));
	*(((int*)h)+0/*0x00*/) = unchecked((int) (byte*) p_value_);
	return h;
}

[DebuggerStepThrough]
[SecurityCritical]
internal static unsafe void FreeColumnDetailHandle(ColumnDetailHandle* h)
{
	System.IntPtr p_value_ = new IntPtr(*(((int*)h)+0/*0x00*/));
	GCHandle h_ = (GCHandle) p_value_;
	// After Free the slot is set to 0, so a later Get on this struct throws
	// InvalidOperationException at the conversion instead of reaching a released handle.
	h_.Free();
	*(((int*)h)+0/*0x00*/) = 0/*0X0*/;
}

[SecuritySafeCritical]
internal static unsafe ColumnDetail GetColumnDetail(ColumnDetailHandle* h)
{
	System.IntPtr p_value_ = new IntPtr(*(((int*)h)+0/*0x00*/));
	GCHandle h_ = (GCHandle) p_value_;
	return ((ColumnDetail)h_.Target);
}

[SecuritySafeCritical]
internal static unsafe ColumnDetail PeekColumnDetail(ColumnDetailHandle* h)
{
	System.IntPtr p_value_ = new IntPtr(*(((int*)h)+0/*0x00*/));
	GCHandle h_ = (GCHandle) p_value_;
	// Reads the target exactly as GetColumnDetail does; neither method frees or changes the
	// handle.
	return ((ColumnDetail)h_.Target);
}

internal static unsafe NativeValueGamma* AllocObjectHandle(NativeValueGamma* h,object t)
{
	IntPtr p_value_ = GCHandle.ToIntPtr(GCHandle.Alloc(t, GCHandleType.Normal));
	*(((int*)h)+0/*0x00*/) = unchecked((int) (byte*) p_value_);
	return h;
}

[SpecialName]
internal static unsafe NativeValueGamma* AllocObjectHandle(NativeValueGamma* h,NativeValueGamma* r)
{
	System.IntPtr p_value_ = new IntPtr(*(((int*)r)+0/*0x00*/));
	IntPtr receiver_;
	GCHandle t = (GCHandle)p_value_;
	// Same duplication as the string overload: a new handle to r's target object, freed separately
	// from r.
	receiver_ = GCHandle.ToIntPtr(GCHandle.Alloc(t.Target, GCHandleType.Normal));
	*(((int*)h)+0/*0x00*/) = unchecked((int) (byte*) receiver_);
	return h;
}

[DebuggerStepThrough]
[SecurityCritical]
internal static unsafe void FreeObjectHandle(NativeValueGamma* h)
{
	System.IntPtr p_value_ = new IntPtr(*(((int*)h)+0/*0x00*/));
	GCHandle h_ = (GCHandle) p_value_;
	h_.Free();
	*(((int*)h)+0/*0x00*/) = 0/*0X0*/;
}

[SecuritySafeCritical]
internal static unsafe object GetObject(NativeValueGamma* h)
{
	System.IntPtr p_value_ = new IntPtr(*(((int*)h)+0/*0x00*/));
	GCHandle h_ = (GCHandle) p_value_;
	return ((object)h_.Target);
}

internal static unsafe NativeValueDelta* AllocDataColumnHandle(NativeValueDelta* h,DataColumn t)
{
	IntPtr p_value_ = GCHandle.ToIntPtr(GCHandle.Alloc(t, GCHandleType.Normal));
	*(((int*)h)+0/*0x00*/) = unchecked((int) (byte*) p_value_);
	return h;
}

[SpecialName]
internal static unsafe NativeValueDelta* AllocDataColumnHandle(NativeValueDelta* h,NativeValueDelta* r)
{
	System.IntPtr p_value_ = new IntPtr(*(((int*)r)+0/*0x00*/));
	IntPtr receiver_;
	GCHandle t = (GCHandle)p_value_;
	// Same duplication as the string overload, here for a DataColumn target.
	receiver_ = GCHandle.ToIntPtr(GCHandle.Alloc(t.Target, GCHandleType.Normal));
	*(((int*)h)+0/*0x00*/) = unchecked((int) (byte*) receiver_);
	return h;
}

[SecurityCritical]
[DebuggerStepThrough]
internal static unsafe void FreeDataColumnHandle(NativeValueDelta* h)
{
	System.IntPtr p_value_ = new IntPtr(*(((int*)h)+0/*0x00*/));
	GCHandle h_ = (GCHandle) p_value_;
	h_.Free();
	*(((int*)h)+0/*0x00*/) = 0/*0X0*/;
}

[SecuritySafeCritical]
internal static unsafe DataColumn GetDataColumn(NativeValueDelta* h)
{
	System.IntPtr p_value_ = new IntPtr(*(((int*)h)+0/*0x00*/));
	GCHandle h_ = (GCHandle) p_value_;
	return ((DataColumn)h_.Target);
}

internal static unsafe SetCursor* InitSetCursor(SetCursor* h)
{
	*(((int*)h)+0/*0x00*/) = 0/*0X0*/;
	return h;
}

internal static unsafe IntPairValue* GetSetCursorValue(SetCursor* h)
{
	// Slot 0 is treated as a node address and the value is taken 12 bytes into it, the same offset
	// the Get*NodeKey helpers use for a node's key.
	return (IntPairValue*)(*(((int*)h)+0/*0x00*/) + 12/*0x0c*/);
}

internal static unsafe IntBoolValue* GetMultiSetCursorValue(MultiSetCursor* h)
{
	return (IntBoolValue*)(*(((int*)h)+0/*0x00*/) + 12/*0x0c*/);
}

internal static unsafe NativeValueEpsilon* AllocDbTypeHandle(NativeValueEpsilon* h,DbType t)
{
	// DbType is an enum, so GCHandle.Alloc stores it boxed.
	IntPtr p_value_ = GCHandle.ToIntPtr(GCHandle.Alloc(t, GCHandleType.Normal));
	*(((int*)h)+0/*0x00*/) = unchecked((int) (byte*) p_value_);
	return h;
}

[SpecialName]
internal static unsafe NativeValueEpsilon* AllocDbTypeHandle(NativeValueEpsilon* h,NativeValueEpsilon* r)
{
	System.IntPtr p_value_ = new IntPtr(*(((int*)r)+0/*0x00*/));
	IntPtr receiver_;
	GCHandle t = (GCHandle)p_value_;
	// The new handle refers to the same boxed DbType object as r.
	receiver_ = GCHandle.ToIntPtr(GCHandle.Alloc(t.Target, GCHandleType.Normal));
	*(((int*)h)+0/*0x00*/) = unchecked((int) (byte*) receiver_);
	return h;
}

[DebuggerStepThrough]
[SecurityCritical]
internal static unsafe void FreeDbTypeHandle(NativeValueEpsilon* h)
{
	System.IntPtr p_value_ = new IntPtr(*(((int*)h)+0/*0x00*/));
	GCHandle h_ = (GCHandle) p_value_;
	h_.Free();
	*(((int*)h)+0/*0x00*/) = 0/*0X0*/;
}

[SecuritySafeCritical]
internal static unsafe DbType GetDbType(NativeValueEpsilon* h)
{
	System.IntPtr p_value_ = new IntPtr(*(((int*)h)+0/*0x00*/));
	GCHandle h_ = (GCHandle) p_value_;
	// The cast unboxes the stored DbType and throws if the target is null.
	return ((DbType)h_.Target);
}

internal static unsafe ListCursor* FindListEntry(DmHolder* h,ListCursor* _Arg_,void** _Keyval)
{
	*(((int*)_Arg_)+0/*0x00*/) = (int) bfi(h,_Keyval);
	return _Arg_;
}

internal static unsafe void** GetEntryNodeKey(EntryNodeSet._Node* _Pnode)
{
	return (void**)((byte*)_Pnode+12/*0x0c*/);
}

internal static unsafe NativeTokenB* GetTokenB(NativeTokenB* h)
{
	return h;
}

[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool IsKeyLess(KeyValuePairArg* h,void** _Left,void** _Right)
{
	// h is not read; keys are compared as unsigned 32-bit values, so a key stored as -1
	// (0xFFFFFFFF) is not less than 1, though it would be as a signed int.
	return ((uint) *(((int*)_Left)+0/*0x00*/) < (uint) *((int*)_Right)) ? true : false;
}

internal static unsafe SetCursor* FindSetEntry(DnHolder* h,SetCursor* _Arg_,void** _Keyval)
{
	*(((int*)_Arg_)+0/*0x00*/) = (int) bfj(h,_Keyval);
	return _Arg_;
}

internal static unsafe void** GetEaNodeKey(EaNodeSet._Node* _Pnode)
{
	return (void**)((byte*)_Pnode+12/*0x0c*/);
}

internal static unsafe NativeTokenC* GetTokenC(NativeTokenC* h)
{
	return h;
}

internal static unsafe MultiSetCursor* FindMultiSetEntry(MultiSetTree* h,MultiSetCursor* _Arg_,void** _Keyval)
{
	*(((int*)_Arg_)+0/*0x00*/) = (int) bfk(h,_Keyval);
	return _Arg_;
}

internal static unsafe void** GetEbNodeKey(EbNodeSet._Node* _Pnode)
{
	return (void**)((byte*)_Pnode+12/*0x0c*/);
}

internal static unsafe NativeTokenD* GetTokenD(NativeTokenD* h)
{
	return h;
}

internal static unsafe ExValue* GetListCursorValue(ListCursor* h)
{
	return (ExValue*)(*(((int*)h)+0/*0x00*/) + 12/*0x0c*/);
}

internal static unsafe SetCursor* ResetSetCursor(SetCursor* h)
{
	atj((SetCursorBase*)h);
	return h;
}

internal static unsafe SetIterator* InitSetIterator(SetIterator* h)
{
	*(((int*)h)+0/*0x00*/) = 0/*0X0*/;
	return h;
}

internal static unsafe IntPairValue* GetSetIteratorValue(SetIterator* h)
{
	return (IntPairValue*)(*(((int*)h)+0/*0x00*/) + 12/*0x0c*/);
}

internal static unsafe IntPairValue* InitIntPairValue(IntPairValue* h,void** _Val1,void** _Val2)
{
	*(((int*)h)+0/*0x00*/) = (int) *((int*)_Val1);
	*(((int*)h)+1/*0x01*/) = (int) *((int*)_Val2);
	return h;
}

internal static unsafe IntBoolValue* GetMapIteratorValue(MapIterator* h)
{
	return (IntBoolValue*)(*(((int*)h)+0/*0x00*/) + 12/*0x0c*/);
}

internal static unsafe IntBoolValue* InitIntBoolValue(IntBoolValue* h,void** _Val1,bool* _Val2)
{
	*(((int*)h)+0/*0x00*/) = (int) *((int*)_Val1);
	*((byte*)h+4/*0x04*/) = *((byte*)_Val2);
	return h;
}

internal static unsafe ExValue* InitExValue(ExValue* h,void** _Val1,StringBuffer* _Val2)
{
	// ExValue is laid out as FiCore, so its fields are written by InitFiCore.
	InitFiCore((FiCore*)h,_Val1,_Val2);
	return h;
}

internal static unsafe ExValue* GetListIteratorValue(ListIterator* h)
{
	return (ExValue*)(*(((int*)h)+0/*0x00*/) + 12/*0x0c*/);
}

internal static unsafe SetCursorBase* InitSetCursorBase(SetCursorBase* h)
{
	*(((int*)h)+0/*0x00*/) = 0/*0X0*/;
	return h;
}

internal static unsafe FjPair* InitFjPair(FjPair* h,void** _Val1,void** _Val2)
{
	*(((int*)h)+0/*0x00*/) = (int) *((int*)_Val1);
	*(((int*)h)+1/*0x01*/) = (int) *((int*)_Val2);
	return h;
}

internal static unsafe FkPair* InitFkPair(FkPair* h,void** _Val1,bool* _Val2)
{
	*(((int*)h)+0/*0x00*/) = (int) *((int*)_Val1);
	*((byte*)h+4/*0x04*/) = *((byte*)_Val2);
	return h;
}

internal static unsafe FiCore* InitFiCore(FiCore* h,void** _Val1,StringBuffer* _Val2)
{
	*(((int*)h)+0/*0x00*/) = (int) *((int*)_Val1);
	// The string part starts at offset 4, after the int key, and is filled by bor from _Val2.
	bor((StringBuffer*)((byte*)h+4/*0x04*/),_Val2);

	return h;
}

internal static unsafe ListCursor* InsertListEntry(DmHolder* h,ListCursor* p,ListIterator _Where,ExValue* _Val)
{
	// bgz's result for _Val is passed, with _Where, to bfx, which also receives p for the
	// resulting cursor.
	bfx(h,p,_Where,bgz((HeaderSource*)h,(ExValue*)_Val));
	return p;
}

internal static unsafe SetCursor* InsertSetEntry(DnHolder* h,SetCursor* p,SetIterator _Where,IntPairValue* _Val)
{
	bfy(h,p,_Where,bhb((EaHeader*)h,(IntPairValue*)_Val));
	return p;
}

internal static unsafe MultiSetCursor* InsertMultiSetEntry(MultiSetTree* h,MultiSetCursor* p,MapIterator _Where,IntBoolValue* _Val)
{
	bfz(h,p,_Where,bhd((EbHeader*)h,(IntBoolValue*)_Val));
	return p;
}

internal static unsafe void** GetExValueKey(ExValue* _Val)
{
	// The key is the value's first member, so the value's address is also its key's address; the
	// two overloads below do the same.
	return (void**)_Val;
}

internal static unsafe void** GetIntPairKey(IntPairValue* _Val)
{
	return (void**)_Val;
}

internal static unsafe void** GetIntBoolKey(IntBoolValue* _Val)
{
	return (void**)_Val;
}

internal static unsafe void** PassKey(void** _Arg)
{
	return _Arg;
}

internal static unsafe StringBuffer* PassStringBuffer(StringBuffer* _Arg)
{
	return _Arg;
}

internal static unsafe ListIterator* InitListIterator(ListIterator* h)
{
	*(((int*)h)+0/*0x00*/) = 0/*0X0*/;
	return h;
}

internal static unsafe ListIterator* ConstructListIterator(ListIterator* h)
{
	// List iterators and list cursors are both constructed through bgk on ListCursorBase, as set
	// iterators and cursors share bgm and map iterators and multiset cursors share bgo.
	bgk((ListCursorBase*)h);
	return h;
}

internal static unsafe SetIterator* ConstructSetIterator(SetIterator* h)
{
	bgm((SetCursorBase*)h);
	return h;
}

internal static unsafe MapIterator* InitMapIterator(MapIterator* h)
{
	*(((int*)h)+0/*0x00*/) = 0/*0X0*/;
	return h;
}

internal static unsafe MapIterator* ConstructMapIterator(MapIterator* h)
{
	bgo((MapCursorBase*)h);
	return h;
}

internal static unsafe uint GetListMaxSize(DmHolder* h)
{
	// Returns a fixed limit without reading h; all six *MaxSize helpers in this file return the
	// same constant.
	return 536870911/*0X1FFFFFFF*/;
}

internal static unsafe uint GetSetMaxSize(DnHolder* h)
{
	return 536870911/*0X1FFFFFFF*/;
}

internal static unsafe uint GetMultiSetMaxSize(MultiSetTree* h)
{
	return 536870911/*0X1FFFFFFF*/;
}

internal static unsafe ListCursor* ConstructListCursor(ListCursor* h)
{
	bgk((ListCursorBase*)h);
	return h;
}

internal static unsafe ListCursorBase* InitListCursorBase(ListCursorBase* h)
{
	*(((int*)h)+0/*0x00*/) = 0/*0X0*/;
	return h;
}

internal static unsafe SetCursor* ConstructSetCursor(SetCursor* h)
{
	bgm((SetCursorBase*)h);
	return h;
}

internal static unsafe MultiSetCursor* ConstructMultiSetCursor(MultiSetCursor* h)
{
	bgo((MapCursorBase*)h);
	return h;
}

internal static unsafe MapCursorBase* InitMapCursorBase(MapCursorBase* h)
{
	*(((int*)h)+0/*0x00*/) = 0/*0X0*/;
	return h;
}

internal static unsafe uint GetTokenBMaxSize(NativeTokenB* h)
{
	return 536870911/*0X1FFFFFFF*/;
}

internal static unsafe uint GetTokenCMaxSize(NativeTokenC* h)
{
	return 536870911/*0X1FFFFFFF*/;
}

internal static unsafe uint GetTokenDMaxSize(NativeTokenD* h)
{
	return 536870911/*0X1FFFFFFF*/;
}

internal static unsafe ExValue* PassExValue(ExValue* _Arg_)
{
	return _Arg_;
}

internal static unsafe IntPairValue* PassIntPairValue(IntPairValue* _Arg_)
{
	return _Arg_;
}

internal static unsafe IntBoolValue* PassIntBoolValue(IntBoolValue* _Arg_)
{
	return _Arg_;
}

internal static unsafe ListCursor* PassListCursor(ListCursor* _Arg_)
{
	return _Arg_;
}

internal static unsafe SetCursor* PassSetCursor(SetCursor* _Arg_)
{
	return _Arg_;
}

internal static unsafe MultiSetCursor* PassMultiSetCursor(MultiSetCursor* _Arg_)
{
	return _Arg_;
}

internal static unsafe void ConstructExValue(NativeTokenB* _Alval,ExValue* _Pdest,ExValue* _Src)
{
	// Constructing from an existing value is a plain copy; the IntBoolValue variant goes through
	// bhv instead.
	CopyExValue(_Alval,_Pdest,_Src);
}

internal static unsafe void ConstructIntPairValue(NativeTokenC* _Alval,IntPairValue* _Pdest,IntPairValue* _Src)
{
	CopyIntPairValue(_Alval,_Pdest,_Src);
}

internal static unsafe void ConstructIntBoolValue(NativeTokenD* _Alval,IntBoolValue* _Pdest,IntBoolValue* _Src)
{
	bhv(_Alval,_Pdest,_Src);
}

internal static unsafe ListCursor* ForwardListCursor(ListCursor* _Arg_)
{
	return _Arg_;
}

internal static unsafe SetCursor* ForwardSetCursor(SetCursor* _Arg_)
{
	return _Arg_;
}

internal static unsafe MultiSetCursor* ForwardMultiSetCursor(MultiSetCursor* _Arg_)
{
	return _Arg_;
}

internal static unsafe void CopyExValue(NativeTokenB* _,ExValue* _Ptr,ExValue* _Val)
{
	ExValue* _Ptr_save = _Ptr;
	// __try_continue is set only after the copy finishes, so if bqp throws, the finally block
	// calls delete on the destination before the exception propagates; on success nothing is
	// released.
	bool __try_continue = false;
	try
	{
		// A null destination skips the copy yet still counts as success, so delete is not called.
		if(null != _Ptr)
		{
			bqp((ExValue*)_Ptr,(ExValue*)_Val);
		}

		__try_continue = true;
	}
	finally
	{
		if(!__try_continue)
		{
			delete((void*)_Ptr_save,(void*)_Ptr);
		}
	}
}

internal static unsafe void CopyIntPairValue(NativeTokenC* _,IntPairValue* _Ptr,IntPairValue* _Val)
{
	IntPairValue* _Ptr_save = _Ptr;
	bool __try_continue = false;
	try
	{
		// Copies both ints of the pair only when the destination is non-null; the flag and finally
		// block follow the same pattern as CopyExValue.
		if(null != _Ptr)
		{
			*((int*)_Ptr+0/*0x00*/) = (int) *((int*)_Val+0/*0x00*/);
			*((int*)_Ptr+1/*0x01*/) = (int) *((int*)_Val+1/*0x01*/);
		}

		__try_continue = true;
	}
	finally
	{
		if(!__try_continue)
		{
			delete((void*)_Ptr_save,(void*)_Ptr);
		}
	}
}
}
