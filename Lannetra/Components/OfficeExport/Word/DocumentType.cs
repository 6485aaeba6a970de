/*
 * Lists Word file kinds, separating documents from templates and plain from macro-enabled ones,
 * with explicit values 0 to 3.
 */
using System.Diagnostics.CodeAnalysis;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using EOM = Lannetra.Components.OfficeExport.Excel.EnumOpenMode;

namespace Lannetra.Components.OfficeExport.Word
{
	public enum DocumentType
	{
		Document = 0,
		Template = 1,
		MacroEnabledDocument = 2,
		MacroEnabledTemplate = 3,
	}
}
