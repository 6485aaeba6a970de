/*
 * Fills Word templates with named values and writes the resulting document. Callers first store
 * values with AddProperty. GenerateDocumentFromTemplate then checks the paths. A .dotx template is
 * loaded through the Open XML Document wrapper, and its named controls and bookmarks are filled.
 * Any other template that passes the checks is a .dot, which is opened through Word automation
 * where only bookmarks are filled. GenerateDocumentWithSubject first shows a subject dialog set up
 * from DialogSetting: properties, then generates the document, stores ReturnValue: properties for
 * GetProperty and opens the result. Failures reach COM callers as COMException carrying a
 * COMErrorCodes value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace Lannetra.Components.OfficeExport.Word
{
	#region Erweiterungsmethoden

	static class Extensions
	{
		/// <summary>
		/// Finds block-, run- and cell-level content controls anywhere below the part's root
		/// element, including controls nested inside other controls.
		/// </summary>
		public static IEnumerable<OpenXmlElement> ContentControls(this OpenXmlPart part)
		{
			return part.RootElement.Descendants()
					   .Where(e => (e is SdtBlock) || (e is SdtRun) || (e is SdtCell));
		}
		/// <summary>
		/// Yields the controls part by part: main body, every header, every footer, then footnotes
		/// and endnotes only when those parts exist; the sequence is lazy, so parts are read only
		/// as the caller enumerates.
		/// </summary>
		public static IEnumerable<OpenXmlElement> ContentControls(this WordprocessingDocument document)
		{
			foreach (var control in document.MainDocumentPart.ContentControls())
			{
				yield return control;
			}

			foreach (var headerPart in document.MainDocumentPart.HeaderParts)
			{
				foreach (var control in headerPart.ContentControls())
				{
					yield return control;
				}
			}

			foreach (var footerPart in document.MainDocumentPart.FooterParts)
			{
				foreach (var control in footerPart.ContentControls())
				{
					yield return control;
				}
			}

			if (document.MainDocumentPart.FootnotesPart != null)
				foreach (var control in document.MainDocumentPart.FootnotesPart.ContentControls())
				{
					yield return control;
				}

			if (document.MainDocumentPart.EndnotesPart != null)
				foreach (var control in document.MainDocumentPart.EndnotesPart.ContentControls())
				{
					yield return control;
				}
		}
	}

	#endregion //	Erweiterungsmethoden

	/// <summary>
	/// ExportObject für Word EDD
	/// </summary>
	[Guid("DC97D4A0-0A85-4EBE-A33E-717452A5DEF1")]
	[ProgId("")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof(IWordExport))]
	[ComVisible(true)]
	public class WordExport : IWordExport
	{
		/// <summary>
		/// Single store for all named values: template field values, DialogSetting: options,
		/// Name:LineBreakIfNotEmpty flags and ReturnValue: results. Keys are case-sensitive, and
		/// null values are never stored.
		/// </summary>
		private readonly Dictionary<string, object> _propertyMap = new Dictionary<string, object>();

		private const string _dot = ".dot";
		private const string _dotx = ".dotx";
		private const string _doc = ".doc";
		private const string _docx = ".docx";
		private const string _wordprocessingml = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";

		/// <summary>
		/// Einen Wert dem Propertydictionary hinzufügen
		/// </summary>
		/// <param name="name">Name des Wertes</param>
		/// <param name="value">Wert</param>
		[SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes")]
		public void AddProperty(string name, object value)
		{
			try
			{
				// A null value is dropped and leaves any earlier value for that name in place; a
				// null name makes the indexer throw ArgumentNullException, which is passed on as
				// ERROR_ARGUMENT_NULL.
				if (value != null)
				{
					_propertyMap[name] = value;
				}
			}
			catch (ArgumentNullException argumentNullException)
			{
				throw new COMException(argumentNullException.Message,
					(int)COMErrorCodes.ERROR_ARGUMENT_NULL);
			}
		}

		/// <summary>
		/// Wert mit Namen aus dem Propertydictionary ermitteln
		/// </summary>
		/// <param name="name">Name</param>
		/// <returns>der aktuelle Wert</returns>
		public object GetProperty(string name)
		{
			// Unknown names yield null, and because AddProperty never stores null, null here
			// always means the name is absent.
			return _propertyMap.ContainsKey(name) ? _propertyMap[name] : null;
		}

		/// <summary>
		/// Dokumentgenerierung
		/// </summary>
		/// <param name="templateFilePath">Pfad zur Dokumentenvorlage</param>
		/// <param name="resultFilePath">Pfad in dem das generierte Dokument abgelegt werden soll</param>
		[SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes")]
		public void GenerateDocumentFromTemplate(string templateFilePath, string resultFilePath)
		{
			try
			{
				// The result path may be rewritten here, e.g. an empty path or an existing folder
				// becomes a file named after the template.
				resultFilePath = SanityChecks(templateFilePath, resultFilePath);

				// Only .dotx templates, compared case-insensitively, take the Open XML route;
				// every other template that passed the checks goes through Word automation.
				if (String.Compare(Path.GetExtension(templateFilePath), _dotx, true, CultureInfo.CreateSpecificCulture("de-DE")) == 0)
				{
					OpenXmlExport(templateFilePath, resultFilePath);
				}
				else
				{
					WordExport_(templateFilePath, resultFilePath);
				}
			}
			catch (COMException)
			{
				// COMExceptions from the checks keep their specific error code; any other
				// exception is wrapped as ERROR_UNEXPECTED_CONDITION.
				throw;
			}
			catch (Exception ex)
			{
				throw new COMException(ex.Message, (int)COMErrorCodes.ERROR_UNEXPECTED_CONDITION);
			}
		}

		private void InitDialogControls(LetterToDialog dialog)
		{
			foreach (var property in _propertyMap)
			{
				// A value of the wrong type makes its cast throw, and the catch skips only that
				// setting; e.g. ChmHelpCommand stored as a boxed long fails the int unboxing, so
				// the dialog keeps its current value while later settings still apply. Keys not
				// listed here are ignored.
				try
				{
					if (property.Key == "DialogSetting:SubjectMandatory")
					{
						dialog.SubjectMandatory = (bool)property.Value;
					}
					else if (property.Key == "DialogSetting:ShowMagnifierButton")
					{
						dialog.ShowMagnifierButton = (bool)property.Value;
					}
					else if (property.Key == "DialogSetting:ChmHelpFile")
					{
						dialog.ChmHelpFile = (string)property.Value;
					}
					else if (property.Key == "DialogSetting:ChmHelpPage")
					{
						dialog.ChmHelpPage = (string)property.Value;
					}
					else if (property.Key == "DialogSetting:ChmHelpCommand")
					{
						dialog.ChmHelpCommand = (int)property.Value;
					}
					else if (property.Key == "DialogSetting:ChmHelpData")
					{
						dialog.ChmHelpData = (int)property.Value;
					}
					else if (property.Key == "DialogSetting:ChmHelpProductLine")
					{
						dialog.ChmHelpProductLine = (int)property.Value;
					}
					else if (property.Key == "DialogSetting:ChmHelpProductVariant")
					{
						dialog.ChmHelpProductVariant = (int)property.Value;
					}
					else if (property.Key == "DialogSetting:ChmHelpIsDemo")
					{
						dialog.ChmHelpIsDemo = (bool)property.Value;
					}
					else if (property.Key == "DialogSetting:ContextHelp")
					{
						dialog.ContextHelp = (bool)property.Value;
					}
				}
				catch (InvalidCastException)
				{
				}
			}
		}

		/// <summary>
		/// Dokumentgenerierung mit Betreffdialog
		/// </summary>
		/// <param name="subject">Betreff</param>
		/// <param name="templateFilePath">Pfad zur Dokumentenvorlage</param>
		/// <param name="defaultTemplateFilePath">Standardpfad der Dokumentenvorlage</param>
		/// <param name="resultFilePath">Ausgabedatei</param>
		/// <param name="wndParent">Fenster-Handle des Parent-Dialogs</param>
		/// <returns>Boolscher Wert ob erfolgreich oder nicht</returns>
		[SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes")]
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		public bool GenerateDocumentWithSubject(string subject, string templateFilePath, string defaultTemplateFilePath, string resultFilePath, int wndParent)
		{
			bool result = false;
			try
			{
				string templateExtension = Path.GetExtension(templateFilePath);
				// The result extension is set before the dialog opens, e.g. template Brief.dotx
				// with result Out\Brief.txt gives Out\Brief.docx; other template types leave the
				// path unchanged.
				if (String.Compare(templateExtension, _dotx, StringComparison.OrdinalIgnoreCase) == 0)
				{
					// Die endgültige Ausgabedatei soll im ".docx"-Format sein
					resultFilePath = Path.ChangeExtension(resultFilePath, _docx);
				}
				else if (String.Compare(templateExtension, _dot, StringComparison.OrdinalIgnoreCase) == 0)
				{
					// Die endgültige Ausgabedatei soll im ".doc"-Format sein
					resultFilePath = Path.ChangeExtension(resultFilePath, _doc);
				}

				using (LetterToDialog dialog = new LetterToDialog(subject, templateFilePath, defaultTemplateFilePath, resultFilePath))
				{
					this.InitDialogControls(dialog);
					
					// The int handle becomes the dialog's owner window; any result other than OK
					// generates nothing and returns false.
					if (System.Windows.Forms.DialogResult.OK == dialog.ShowDialog(new WindowWrapper(new IntPtr(wndParent))))
					{
						// The user may have picked another template or output path, so the
						// dialog's values replace the arguments before generation.
						templateFilePath = dialog.TemplateFilePath;
						resultFilePath = dialog.ResultFilePath;

						AddProperty("Subject", dialog.Subject);                 // Alt
						AddProperty("SubjectText", dialog.Subject);             // Aktuell

						// GenerateDocumentFromTemplate cannot hand back the path it resolves, so
						// resolving it here makes ReturnValue:DocumentPath and Shell.Open get the
						// actual file path rather than, say, a folder.
						resultFilePath = SanityChecks(templateFilePath, resultFilePath);
						GenerateDocumentFromTemplate(templateFilePath, resultFilePath);

						// These entries are written only after generation succeeded; if it throws,
						// this call stores no ReturnValue: entries.
						AddProperty("ReturnValue:Subject", dialog.Subject);
						AddProperty("ReturnValue:DocumentPath", resultFilePath);
						AddProperty("ReturnValue:TemplatePath", templateFilePath);

						Shell.Open(resultFilePath, true);
						result = true;
					}
					else
					{
						result = false;
					}
				}
			}
			catch (COMException)
			{
				throw;
			}
			catch (Exception ex)
			{
				throw new COMException(ex.Message, (int)COMErrorCodes.ERROR_UNEXPECTED_CONDITION);
			}

			return result;
		}

		[SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times")]
		private void OpenXmlExport(string templateFilePath, string resultFilePath)
		{
			using (Document document = Document.Load(templateFilePath))
			{
				// Named controls are filled before bookmarks, and the file is saved as a document,
				// not a template, under the resolved result path.
				ReplaceContentControls(document);
				ReplaceBookmarks(document);

				document.Save(resultFilePath, DocumentType.Document);
			}
		}

		private void WordExport_(string templateFilePath, string resultFilePath)
		{
			dynamic application = Activator.CreateInstance(Type.GetTypeFromProgID("Word.Application"));

			if (!string.IsNullOrEmpty(resultFilePath) && Directory.Exists(resultFilePath))
			{
				application.ChangeFileOpenDirectory(resultFilePath);
			}

			// Documents.Add creates a new document based on the template, so the template file
			// itself is not written to.
			dynamic doc = application.Documents.Add(templateFilePath);

			// Every property name is tried as a bookmark name. Word throws COMException for names
			// without a bookmark, and the catch skips them, DialogSetting: entries included.
			foreach (var property in _propertyMap)
			{
				try
				{
					doc.Bookmarks.Item(property.Key).Range.Text = property.Value.ToString();
				}
				catch (COMException)
				{
				}
			}

			// If the result path is an existing folder, the document stays unsaved and only Word's
			// file-open folder points there; otherwise it is saved under that name.
			if (!string.IsNullOrEmpty(resultFilePath) && !Directory.Exists(resultFilePath))
			{
				doc.SaveAs(resultFilePath);
			}

			// Word is left visible and active for the user instead of being closed.
			application.Visible = true;
			application.Activate();
		}

		private void ReplaceContentControls(Document document)
		{
			// ToArray takes a fixed list before any control is processed. Controls without a
			// matching property get empty text, so unused placeholders are blanked.
			foreach (var control in document.Controls.OfType<SimpleControl>().ToArray())
			{
				if (_propertyMap.ContainsKey(control.Name))
				{
					control.Text = _propertyMap[control.Name].ToString();
					control.LineBreak = this.GetLineBreak(control.Name);
				}
				else
					control.Text = string.Empty;

				control.Process();
			}
		}

		private void ReplaceBookmarks(Document document)
		{
			foreach (var kvp in _propertyMap)
			{
				// Only the first bookmark with this name is filled; names without a bookmark, such
				// as dialog settings, are ignored.
				var control = document.Controls.GetByName<BookmarkControl>(kvp.Key).FirstOrDefault();
				if (control != null)
				{
					control.Text = kvp.Value.ToString();
					control.LineBreak = GetLineBreak(kvp.Key);
					control.Process();
				}
			}
		}

		private bool GetLineBreak(string propertyName)
		{
			if (!string.IsNullOrEmpty(propertyName))
			{
				// Looks up a companion flag, e.g. key Street uses Street:LineBreakIfNotEmpty. Only
				// a boxed bool true gives true; the string true, a missing key or an empty name
				// give false.
				var lineBreakProperty = propertyName + ":LineBreakIfNotEmpty";
				if (this._propertyMap.ContainsKey(lineBreakProperty))
				{
					var lineBreak = this._propertyMap[lineBreakProperty];

					if (lineBreak.GetType() != typeof(Boolean))
						return false;

					return (bool)lineBreak;
				}
			}

			return false;
		}

		[SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes")]
		private static string SanityChecks(string templateFilePath, string resultFilePath)
		{
			// The template extension must be exactly .dotx or .dot, letter case included;
			// otherwise ERROR_BAD_ARGUMENTS is thrown before the file is looked for.
			if (String.IsNullOrEmpty(templateFilePath)
				|| (Path.GetExtension(templateFilePath) != _dotx && Path.GetExtension(templateFilePath) != _dot))
			{
				throw new COMException(String.Format(CultureInfo.InvariantCulture,
					"Die Dokumentvorlage '{0}' ist ungültig!", templateFilePath), (int)COMErrorCodes.ERROR_BAD_ARGUMENTS);
			}

			if (!File.Exists(templateFilePath))
			{
				throw new COMException(String.Format(CultureInfo.InvariantCulture,
					"Die Dokumentvorlage '{0}' existiert nicht!", templateFilePath), (int)COMErrorCodes.ERROR_FILE_NOT_FOUND);
			}

			// An empty result path becomes the template path with the document extension, e.g.
			// Vorlagen\Brief.dotx gives Vorlagen\Brief.docx and Vorlagen\Brief.dot gives
			// Vorlagen\Brief.doc.
			if (String.IsNullOrEmpty(resultFilePath))
			{
				if (String.Compare(Path.GetExtension(templateFilePath), _dotx, true, CultureInfo.CreateSpecificCulture("de-DE")) == 0)
				{
					resultFilePath = Path.ChangeExtension(templateFilePath, _docx);
				}
				else
				{
					resultFilePath = Path.ChangeExtension(templateFilePath, _doc);
				}
			}
			else if (Directory.Exists(resultFilePath))
			{
				// An existing folder gets the template's file name with the document extension,
				// e.g. folder Out and template Vorlagen\Brief.dot give Out\Brief.doc; any other
				// path is returned unchanged.
				if (String.Compare(Path.GetExtension(templateFilePath), _dotx, true, CultureInfo.CreateSpecificCulture("de-DE")) == 0)
				{
					resultFilePath = Path.Combine(resultFilePath, Path.ChangeExtension(Path.GetFileName(templateFilePath), _docx));
				}
				else
				{
					resultFilePath = Path.Combine(resultFilePath, Path.ChangeExtension(Path.GetFileName(templateFilePath), _doc));
				}
			}

			return resultFilePath;
		}
	}
}
