using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;

namespace Lannetra.Components.OfficeExport.Word
{
	internal interface IControlBuilder
	{
		/// <summary>
		/// Returns the controls built for the element; processChildElements tells the caller
		/// whether to walk the element's children too.
		/// </summary>
		IEnumerable<Control> TryCreate(Document document, OpenXmlElement xmlElement, Control parentControl,
			out bool processChildElements);
	}

	/// <summary>
	/// The GUID and IUnknown layout fix the COM contract; changing members, their order or the GUID
	/// breaks existing COM clients.
	/// </summary>
	[Guid("DC97D4A1-0A85-4EBE-A33E-717452A5DEF1"),
	 InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
	 ComVisible(true)]
	public interface IWordExport
	{
		/** Diese Methode fügt eine weitere Eigenschaft über den Namen und Wert dem Word-Dokument hinzu.
		 */

		void AddProperty(string name, object value);

		/** Diese Methode liefert den Wert zu der übergebenen Eigenschaft zurück.
		 */

		object GetProperty(string name);

		/** Generierung eines Word-Dokuments.
		 * /param templateFilePath Liefert den Pfad des Templates.
		 * /param resultFilePath Der Word-Pfad, zu der das resultierende Dokument gespeichert wird.
		 */

		[SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
		void GenerateDocumentFromTemplate(string templateFilePath, string resultFilePath);

		/** Lädt ein Word-Dokument zu dem Betreff "Subject".
		 * /param subject Der Word Eintrag, um das dazugehörige Template zu öffnen.
		 * /param templateFilePath Der Pfad zu dem Templatedokument.
		 * /param defaultTemplateFilePath Der Pfad des Default-Templates
		 * /param resultFilePath Der Word-Pfad, zu der das resultierende Dokument gespeichert wird.
		 * /param wndParent Default 0.
		 */

		[SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "wnd")]
		bool GenerateDocumentWithSubject(string subject, string templateFilePath, string defaultTemplateFilePath,
			string resultFilePath, int wndParent = 0);
	}
}
