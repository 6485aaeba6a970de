namespace Lannetra.Components.OfficeExport.Word
{
	/// <summary>
	/// HRESULTs that WordExport hands its COM callers in a COMException.
	/// </summary>
	internal enum COMErrorCodes
	{
		ERROR_ARGUMENT_NULL = unchecked((int)0x80004003),		// E_POINTER
		ERROR_BAD_ARGUMENTS = unchecked((int)0x80070057),		// E_INVALIDARG
		ERROR_FILE_NOT_FOUND = unchecked((int)0x80070002),		// HRESULT of ERROR_FILE_NOT_FOUND
		ERROR_UNEXPECTED_CONDITION = unchecked((int)0x8000FFFF)	// E_UNEXPECTED
	}
}
