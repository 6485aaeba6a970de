using System;
using System.IO;
using System.Text;
using System.Xml;

using Valvavel.BtrValidation.Core.Xsd.ResultList;	// Code-Stellen, die auf Ressourcen zugreifen
using Valvavel.BtrValidation.Interfaces;
using RenreRa;

namespace Valvavel.BtrValidation.Core
{
	/// <summary>
	/// Implementierung der Steuerungslogik für die Konvertierung von Btrieve-basierten Datendateien.
	/// Die Klasse wird über COM-Registrierung aus nicht-managed Code angesprochen.
	/// </summary>
	/// <remarks>
	/// Die Dokumentation der COM-Registrierung incl. verwendeter Tools finds sich unter
	/// http://support.microsoft.com/kb/828736/de
	/// Siehe auch
	/// http://support.microsoft.com/default.aspx?kbid=306149
	/// http://support.microsoft.com/default.aspx?kbid=316626
	/// http://support.microsoft.com/default.aspx?kbid=317537
	/// </remarks>
	[System.Runtime.InteropServices.ProgId("Valvavel.BtrConversion.Core.ControlLogic40")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.Guid("404CE6BA-7AB3-4CD3-BE86-E9EEAB42783E")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class BtrConversion40 : ControlLogic40, Valvavel.BtrValidation.Interfaces.IValvavelBtrConversion40, Valvavel.BtrValidation.Interfaces.IValvavelBtrControlLogic40
	{
		#region Local variables

		/// <summary>
		/// COM-Objekt, das die Konvertierung ausführen kann
		/// </summary>
		private RenreRa.ConverterManaged _btrConverter;

		/// <summary>
		/// Für den Nach-Konvertierungs-Test auf Bit-genaue Gleichheit wird im Compare-Modus nach der Konvertierung
		/// die Datenbank nicht umbenannt
		/// </summary>
		private bool _compareMode;

		/// <summary>
		/// Konvertierungsengine
		/// </summary>
		private int _conversionEngine;

		#endregion

		#region Methods


		/// <summary>
		/// Startet die Konvertierung anhand der initialisierten Datenstrukturen und Pfadangabe.
		/// </summary>
		public void StartBtrieveConversion()
		{
			//-----------------------------------------------------------
			// * * * * * * * * * * * * * * * * * * * * * * * * * * * * * 
			// Wenn lx_Firma.btw im Datenverzeichnis existiert, Löschen aller Convert-Ergebnisse
			if( File.Exists( Path.Combine( _dataPath, "lx_firma.btw")))
			{
				// Rekursiv alle *.dbs löschen!

				string[] dbsFiles = Directory.GetFiles(this._dataPath, "*.dbs", SearchOption.AllDirectories);
				// Old .dbs results are removed only when lx_firma.btw is still present. A file
				// that cannot be deleted is skipped quietly.
				foreach( string dbsFile in dbsFiles)
				{
					try
					{
						File.Delete(dbsFile);
					}
					catch( Exception )
					{
					}
				}
			}
			//* * * * * * * * * * * * * * * * * * * * * * * * * * * * * 
			//-----------------------------------------------------------

			this._fileNodesEncountered = 0;
			foreach( XmlManager xmlManager in this._hashXmlManager.Values )
			{
				// A new converter is made for each application and disposed after it. That way
				// each one gets its own file mapping and template paths.
				if( this._btrConverter == null )
				{
					this._btrConverter = new ConverterManaged();
					this._btrConverter.SetConversionEngine(this._conversionEngine);

					if( xmlManager.ResultList != null )
					{
						// Pfade für Vorlagen und Scripts aus den geladenen XML Dokumenten ermitteln
						this._btrConverter.SetFileMapping( xmlManager.ResultListRaw );
						string rofPath = this._rofPath;
						// The application folder is added to the ROF path only if the path does
						// not already contain "\\" plus the short name, in any case. For example
						// "C:\\rof" with short name "lx" becomes "C:\\rof\\lx".
						if( rofPath.IndexOf( "\\" + xmlManager.AppShort, StringComparison.InvariantCultureIgnoreCase ) == -1)
						{
							rofPath = Path.Combine( rofPath, xmlManager.AppShort );
						}
						this._btrConverter.SetDataPath( this._dataPath );
						string dataPath = Path.Combine( rofPath, "Vorlage" );
						this._btrConverter.SetDbTemplateDir( dataPath );
						this._btrConverter.SetScriptTemplateDir( Path.Combine( rofPath, "Scripts" ) );
					}
				}

				// Renaming reads ResultListRaw, which Start refreshes, so it must come after
				// Start.
				this.Start( xmlManager );
				this.RenameConvertedBtwFiles( xmlManager );

				// BtrConverter Ref aufheben
				if( this._btrConverter != null )
				{
					this._btrConverter.Dispose();
					this._btrConverter = null;
				}
			}
		}

		/// <summary>
		/// Konvertiert die Firmen-Datei lx_firma.btw.
		/// </summary>
		public int ConvertLxFirma()
		{
			int errorcode = 0;


			// Konvertierungsdienst instanziieren
			_btrConverter = new RenreRa.ConverterManaged();

			// Konvertierungsdienst intialisieren
			// --------------------------------------------------------------------
			// Datei-Mapping für die Konvertierung
			_btrConverter.SetFileMapping("<root><mappings><map btw='lx_firma.btw' dbs='LxStdCompanies.dbs'/></mappings></root>");

			// Pfad auf das Vorlagenverzeichnis der bplus
			_btrConverter.SetDbTemplateDir(Path.Combine(_rofPath, "Vorlage"));

			// Pfad auf das Skript-Verzeichnis der bplus
			_btrConverter.SetScriptTemplateDir(Path.Combine(_rofPath, "Scripts"));
			
			string btwFilePath = Path.Combine(this._dataPath, "lx_firma.btw");
			try
			{
				// Exceptions are ignored here. The outcome is taken from GetErrorCode instead, so
				// the returned code is 0 only if the converter reports success.
				_btrConverter.Convert( btwFilePath, string.Empty, false, true );
			}
			catch( Exception )
			{
			}
			// --------------------------------------------------------------------

			errorcode = _btrConverter.GetErrorCode();

			_btrConverter.Dispose();
			_btrConverter = null;
								
			return errorcode;
		}

		/// <summary>
		/// Setzt die zu verwendende Engine
		/// </summary>
		/// <param name="engine"></param>
		public void SetConversionEngine(int engine)
		{
			_conversionEngine = engine;
		}

		/// <summary>
		/// Setzt den Compare-Modus
		/// </summary>
		/// <param name="mode"></param>
		public void SetCompareMode(bool mode)
		{
			_compareMode = mode;
		}

		#endregion

		#region protected methods (impl Base)

		/// <summary>
		/// Führt die Konvertierung für eine einzelne Datei durch.
		/// </summary>
		/// <param name="filePath"></param>
		protected override void HandleBtrieveFile(string filePath, bool optional, bool companyError)
		{	
			try
			{
				// Errors are not thrown from here. FillInResult reads them afterwards from the
				// converter's error state.
				_btrConverter.Convert( filePath, string.Empty, optional, companyError );
			}
			catch( Exception )
			{
			}
		}

		/// <summary>
		/// Ergebnislisten-Information füllen.
		/// </summary>
		protected override tFileValidationResult FillInResult(string fullFileName, FolderFile file)
		{
			tFileValidationResult fileResult;

			try
			{
				file.FileInfo.Exists			= File.Exists( fullFileName );

				// FileErrors.
				file.ErrorInfo					= new FolderFileErrorInfo();
				file.ErrorInfo.ErrorCount		= this._btrConverter.GetErrorCount();
				file.ErrorInfo.ErrorCountSpecified = true;
				file.ErrorInfo.ErrorCode		= this._btrConverter.GetErrorCode();
				file.ErrorInfo.ErrorCodeSpecified = true;

				// Umwandlung vom manuell oder automatisch nicht als Datendatei erkannten,
				// nicht existenten Dateien in vom ErrorCode abgeleitetes Ergebnis
				int errorCode = file.ErrorInfo.ErrorCode;
				// The code is mapped into the result enumeration, and a file counts as successful
				// only when the code is 0.
				fileResult	= ControlLogic40.GetValidationResultFromErrorCode( errorCode );

				file.ErrorInfo.ValidationResult = fileResult;
				file.ErrorInfo.ValidationResultSpecified = true;

				// Errors speichern, falls vorhanden.
				string[] errorList = this._btrConverter.GetErrorList();
				// The array always has the same length as the converter's error list, so an empty
				// list gives an empty array rather than null.
				file.ErrorInfo.Error = new FolderFileErrorInfoError[ errorList.Length ];
				for( int i=0; i < errorList.Length; i++ )
				{
					FolderFileErrorInfoError error = ControlLogic40.ParseErrorString( errorList[ i ] );
					file.ErrorInfo.Error[ i ] = error;
				}
			}
			catch( Exception )
			{
				// When the error info is already filled in, it keeps its count and code; only the
				// result is set to unknownError.
				fileResult = tFileValidationResult.unknownError; // etwas unspezifischer, aber wurscht

				if( file.ErrorInfo == null )
				{
					file.ErrorInfo = new FolderFileErrorInfo();
					file.ErrorInfo.ErrorCount = 1;
					file.ErrorInfo.ErrorCountSpecified = true;
				}

				file.ErrorInfo.ValidationResult = fileResult;
				file.ErrorInfo.ValidationResultSpecified = true;
			}

			return fileResult;
		}

		/// <summary>
		/// Benennt die Dateien um
		/// </summary>
		/// <param name="filesToRename"></param>
		private void RenameFiles( XmlNodeList filesToRename )
		{
			foreach( XmlNode fileToRename in filesToRename )
			{
				// Besorge Dateinamen+Pfad
				string renamedFilename = fileToRename.SelectSingleNode("FileInfo/FileName").InnerText;
				// The Path attributes of all ancestors are put in front of the name, from the
				// innermost outward, which builds the full path starting at the root folder's
				// absolute path.
				for( XmlNode parent = fileToRename.ParentNode; parent != null; parent = parent.ParentNode )
				{
					if( parent.Attributes != null)
					{
						XmlAttribute pathAttr = parent.Attributes["Path"];
						if( pathAttr != null)
						{
							renamedFilename = Path.Combine(pathAttr.Value.ToString(), renamedFilename);
						}
					}
				}

				// Dateinamen .btw -> .sav
				string newFileName = renamedFilename.ToLower().Replace( ".btw", ".sav" );

				// Umbenennen
				try
				{
					// File.Move throws when the target already exists, so an old .sav file is
					// deleted first. A file that fails to rename is skipped and the loop goes on.
					if( File.Exists( newFileName ) )
					{
						File.Delete( newFileName );
					}

					// Datei umbenennen
					File.Move( renamedFilename.ToLower(), newFileName );
				}
				catch( Exception )
				{
				}
			}
		}

		/// <summary>
		/// Benennt die .btw Dateien um entsprechend erfolgreich fertig konvertierter Ordnerstruktur.
		/// </summary>
		/// <param name="xmlManager">XmlManager mit der Ergebnisliste</param>
		private void RenameConvertedBtwFiles(XmlManager xmlManager)
		{
			// Im Compare-Mode die lx_firma.btw nicht umbenennen!
			if( this._compareMode == true )
			{
				// In compare mode no files are renamed at all, so the databases stay where they
				// are for the later check.
				return;
			}

			XmlDocument xmlResultDoc = new XmlDocument();
			try
			{
				xmlResultDoc.LoadXml(xmlManager.ResultListRaw );

				// Nur wenn keine Fehler vorhanden sind, alle Dateien umbenennen. Startpunkt bis zum ersten Ordner
				// Global umbenennen.
				if( xmlResultDoc.SelectNodes(".//File[ErrorInfo/ErrorCode != '0']").Count == 0 )
				{
					// Files marked Additional were not in the expected list, so they are never
					// renamed.
					XmlNodeList filesToRename = xmlResultDoc.SelectNodes(".//File[not(@Additional)]");
					this.RenameFiles( filesToRename );
				}
				else
				{
					//	Fehler suchen, die auf Datenbankebene aufgetaucht sind
					// 1. CompanyError - überhaupt Company Ordner
					XmlNodeList foldersWithErrorList = xmlResultDoc.SelectNodes(
						".//Folder[@Type='company'][.//File[@OnError='companyError'][ErrorInfo/ErrorCode != '0']]");
					// When every company folder has a failed companyError file, nothing at all is
					// renamed.
					bool companyErrors = xmlManager.GetCompanyNodeCount() == foldersWithErrorList.Count;
					

					if(!companyErrors)
					{
						// 2. DatabaseError
						companyErrors = xmlResultDoc.SelectNodes( ".//File[@OnError='databaseError'][ErrorInfo/ErrorCode != '0']").Count > 0;
					
						// jetzt kann endlich umbenannt werden - überall wo keine Fehler aufgelaufen sind, analog obiges Vorgehen
						if( !companyErrors )
						{
							XmlNodeList filesToRename = xmlResultDoc.SelectNodes(".//Folder[@Type='global']/File[not(@Additional)]");
							this.RenameFiles( filesToRename );

							// In Companies umbenennen
							XmlNodeList companyFolders = xmlResultDoc.SelectNodes(".//Folder[@Type='company']");
							foreach( XmlNode companyFolder in companyFolders )
							{
								// Unterschieden nach
								// a. Alle Company-Dateien erfolgreich konvertiert
								// b. Einzelne Fehler bei der Konvertierung in den Company-Dateien tretenauf
								if( companyFolder.SelectNodes(".//File[ErrorInfo/ErrorCode != '0']").Count == 0 )
								{
									filesToRename =	companyFolder.SelectNodes(".//File[not(@Additional)]");
									this.RenameFiles( filesToRename );
								}
								else if( companyFolder.SelectNodes(".//File[@OnError='companyError'][ErrorInfo/ErrorCode != '0']").Count == 0 )
								{
									// Without child axes, only the files directly in the company
									// folder are selected, and the year folders are handled one by
									// one below.
									filesToRename =	companyFolder.SelectNodes("File[not(@Additional)]");
									this.RenameFiles( filesToRename );
 
									// weiter absteigen bis zu den errorfreien Textdateien
									XmlNodeList yearFolders = companyFolder.SelectNodes(".//Folder[@Type='year']");
									foreach( XmlNode yearFolder in yearFolders )
									{
										XmlNodeList fileErrorsInCurrentYearFolder = yearFolder.SelectNodes(".//File[ErrorInfo/ErrorCode != '0']");
										// A year folder is renamed only if none of its files has
										// failed. Other years of the same company are not
										// affected.
										if( fileErrorsInCurrentYearFolder.Count == 0 )
										{
											filesToRename = yearFolder.SelectNodes(".//File[not(@Additional)]");
											this.RenameFiles( filesToRename );
										}
									}
								}

							} // foreach Company Folder
						}
					}
				}
			}
			catch( Exception )
			{
			}
		}

		#endregion

	}
}
