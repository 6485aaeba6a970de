using System;
using System.IO;
using System.Text;
using System.Collections;
using System.ComponentModel;
using RenreRa;

using Valvavel.BtrValidation.Interfaces;
using Valvavel.BtrValidation.Core.Xsd.ResultList;

namespace Valvavel.BtrValidation.Core
{
	/// <summary>
	/// Zusammenfassende Beschreibung für ControlLogic.
	/// </summary>
	public abstract class ControlLogic40
	{
		#region Fields

		/// <summary>
		/// Anzahl der überprüften Datei-Objekte (Gesamt)
		/// </summary>
		protected int _totalFileNodeCount;

		/// <summary>
		/// Anzahl der überprüften Datei-Objekte
		/// </summary>
		protected int _fileNodesEncountered;

		/// <summary>
		/// Hashtable für XmlManager Instanzen; Key = ApplikationsKürzel
		/// </summary>
		protected readonly Hashtable _hashXmlManager;

		/// <summary>
		/// ROF-Pfad
		/// </summary>
		protected volatile string _rofPath;

		/// <summary>
		/// Daten-Pfad (ROF-Pfad + ApplicationsKürzel)
		/// </summary>
		protected volatile string _dataPath;

		/// <summary>
		/// Implementierung des Interfaces IValvavelBtrControllerEvents40; Callback-Interface für die aufrufende
		/// Anwendung
		/// </summary>
		protected IValvavelBtrControllerEvents40 _eventImpl;

		#endregion

		#region Methods

		/// <summary>
		/// Hier passiert die eigentliche Arbeit im Derivat.
		/// </summary>
		/// <param name="file"></param>
		/// <param name="optional"></param>
		protected abstract void HandleBtrieveFile(string file, bool optional, bool companyError);

		/// <summary>
		/// Hier wird das Verarbeitungsergebnis für die Datei im Ergebnis-Dokument angelegt.
		/// </summary>
		/// <param name="file"></param>
		/// <returns></returns>
		protected abstract Valvavel.BtrValidation.Core.Xsd.ResultList.tFileValidationResult FillInResult(string fullFileName, FolderFile file);

		/// <summary>
		/// Constructor.
		/// </summary>
		public ControlLogic40()
		{
			// Starts with room for four entries, keyed by application short name; the table grows
			// if more are added.
			_hashXmlManager = new Hashtable(4);	// 4 Applikationen erwartet
			_totalFileNodeCount = 0;
			_fileNodesEncountered = 0;
		}

		/// <summary>
		/// Initialisierung der Pfade für das aufrufende Applikation
		/// </summary>
		/// <param name="dataPath"></param>
		/// <param name="rofPath"></param>
		public void Init( string dataPath, string rofPath)
		{
			_dataPath = dataPath;
			_rofPath = rofPath;
		}


		/// <summary>
		/// FileInfo-Repräsentation, die überprüft wird weitergeben
		/// </summary>
		/// <param name="fileInfo">Datei mit den Infromationen, welche Btw-Dateien überprüft werden</param>
		/// <param name="appShort">Applikations-Mnemonik</param>
		public void SetFileInfo( string fileInfo, string appShort )
		{
			// A null or empty file-list path is ignored, so no XmlManager is created and the node
			// total stays unchanged.
			if(String.IsNullOrEmpty(fileInfo))
			{
				return;
			}

            //try trimming the filename before snipping it off (besides, trailing spaces are not allowed anyway)
            fileInfo = fileInfo.Trim();

			// The constructor and the node count run before the table is touched, so a failing
			// load leaves any earlier entry for this application in place.
			try
			{
				XmlManager xmlManager = new XmlManager(fileInfo, appShort);
				// The node count is added even when the application key already exists, so calling
				// this twice for the same key adds its nodes twice to the progress total.
				_totalFileNodeCount += xmlManager.GetFileNodeCount();
				
				// Hashtable.Add throws on a duplicate key, so an existing entry is removed first
				// and the last call for a key wins.
				if( _hashXmlManager.Contains( appShort ))
				{
					_hashXmlManager.Remove( appShort );
				}
				_hashXmlManager.Add( appShort, xmlManager );
			}
			catch( Exception )
			{
				throw;
			}
		}

		/// <summary>
		/// Führt die Prüfung für die übergebene XmlManager Instanz aus.
		/// </summary>
		/// <param name="xmlManager"></param>
		virtual internal void Start( XmlManager xmlManager )
		{
			// With no file nodes loaded for any application there is nothing to check, and no
			// timestamp or result document is written.
			if( _totalFileNodeCount == 0 )
			{
				return;
			}

			if(_eventImpl != null)
			{
				// The detail progress bar covers every file node of all applications, so
				// _fileNodesEncountered must be reset once before the first Start call and not
				// between applications.
				_eventImpl.DetailMaximum = this._totalFileNodeCount;
			}

			xmlManager.SetFileListSenderInfoTimeStamp( DateTime.Now );
			
			// In das ResultList-Dokument den Zeitstempel "Beginn der Analyse" setzen
			xmlManager.ResultListRaw = null;
			// ResultListRaw is cleared first so that ResultList is read only after the cached raw
			// text is dropped.
			DataValidationResultList resultList = xmlManager.ResultList;

			// Root-Folder
			Folder folder = resultList.Folder;
			// The expected tree is walked first, so every listed file has its result before any
			// extra files and folders are added to the same tree.
			TraverseFoldersRecursively( folder, string.Empty, xmlManager );
			// Passing null makes the search use the root folder's Path as is, the same way the
			// walk above treats an empty parent path.
			SearchForAdditionalFilesAndFoldersRecursively( resultList.Folder, null, xmlManager );

			// Ergebnis in der XmlManager - Innstanz aktualisieren
			xmlManager.SerializeDataValidationResultListToString();
			// in die im XmlManager vermerkte Datei die Ergebnisse rausschreiben
			xmlManager.SerializeDataValidationResultListToDisk();
		}

		/// <summary>
		/// Liefert die Serialisierungs-Pfade für die für die Applikation angewendete
		/// Validierungsergebnis-Datei(en)
		/// </summary>
		/// <param name="includeCompanyNames"></param>
		/// <returns></returns>
		public string GetResultFilePath( bool includeCompanyNames )
		{
			string resultFilePath = string.Empty;

			foreach( XmlManager xmlManager in _hashXmlManager.Values )
			{
				// Paths are joined with ";" and no separator is added before the first one. With
				// two applications the result is "a.xml;b.xml". It is empty when no file info was
				// set.
				if( 0 < resultFilePath.Length )
				{
					resultFilePath += ";";
				}

				resultFilePath += (includeCompanyNames)
					? xmlManager.ResultListWithCompanyNamesSerializationPath
					: xmlManager.ResultListSerializationPath;
			}

			return resultFilePath;
		}

		/// <summary>
		/// Setzt die Implementierung des Interfaces IValvavelBtrControllerEvents40. Das ist das Callback-Interface für die
		/// aufrufende Anwendung
		/// </summary>
		/// <param name="eventImpl"></param>
		public void SetNotificationInterface( IValvavelBtrControllerEvents40 eventImpl )
		{
			_eventImpl = eventImpl;
		}
		#endregion

		#region private methods

		/// <summary>
		/// Geht in dem Ordner-Baum laut Soll-Ordnerstruktur die Ordner und Dateien durch und testet fehlt Ordner oder Datei.
		/// (rekursiv)
		/// </summary>
		private tFolderValidationResult TraverseFoldersRecursively( Folder folder, string parentFolderPath, XmlManager xmlManager )
		{
			// Only the root call passes an empty parent path. The root's Path is then used as the
			// absolute start, and children get parent plus their own relative Path.
			if( String.IsNullOrEmpty( parentFolderPath ) )
			{
				parentFolderPath = folder.Path;
			}

			// Exists is only ever set to true here. A folder that is missing keeps whatever value
			// it had before.
			if( Directory.Exists( parentFolderPath ) )
			{
				folder.Exists = true;
			}


			// im implementierenden Objekt in die Anzeige schreiben 
			// aktuellen Ordner im Anzeigeobjekt setzen
			if(this._eventImpl != null)
			{
				StringBuilder textToDisplay = new StringBuilder("Firma : ");
				switch( folder.Type )
				{
					case tFolderType.company :
						string companyString = xmlManager.GetCompanyName( folder );
						// GetCompanyName may return null, and the folder Id is then shown in place
						// of the name.
						if( null == companyString )
						{
							companyString = folder.Id.ToString();
						}

						textToDisplay.AppendFormat("\"{0}\"", companyString);
						_eventImpl.Text = textToDisplay.ToString();

						break;

					case tFolderType.global :
						_eventImpl.Text = "Globale Dateien";
						textToDisplay.Append("Globale Dateien");
						break;

					case tFolderType.year :
						//"Vertikaler Strich" suchen -->  "Firma : xyz - Jahr yyyy"
						string currentWindowTitle = _eventImpl.Text;
						// The text already shown may end with a year from an earlier folder. It is
						// cut back to the company part so that years do not pile up, for example
						// "Firma : \"A\" - Jahr 2001" followed by "Firma : \"A\" - Jahr 2002".
						int index = currentWindowTitle.IndexOf(" - Jahr ");

						if( index > 0 )
						{
							// nur den ersten Teil in die Title-Property setzen
							_eventImpl.Text = currentWindowTitle.Substring(0, index);
						}

						// "Jahr " hinten dran hängen
						_eventImpl.Text += " - Jahr " + folder.Path;
						break;

					// Only company, global and year folders may appear in the expected list. Any
					// other type stops the whole run, but only when a callback interface is set.
					default:
						// Laufzeitfehler, es handelt sich um einen Entwicklungs-Fehler
						throw new InvalidEnumArgumentException( 
							"Enum-Argument " + 
							folder.Type.ToString() +
							" darf nicht in der Sollliste auftauchen!"
							);
				}
			}

			// default: Die Prüfung dieses Ordners hat doch erfolgreich angeschlagen
			folder.ValidationResult = tFolderValidationResult.success;


			// Dateien
			// ---------

			if( folder.File != null )
			{
				// Anzahl der nachfolgend geprüften Files merken
				int fileCount = folder.File.Length;
				if(this._eventImpl != null)
				{
					// Maximum and Value track the current folder, so each folder's bar starts at
					// 0. The Detail properties track the total across all applications.
					_eventImpl.Maximum = fileCount;
				}
				// Jetzt werden einzelne Datei-Objekte geprüft
				for(int fileIndex = 0; fileIndex < fileCount; fileIndex++)
				{
					// The count goes up before the display text is built, so it is one-based and
					// reads "Datei 1 von N" for the first file.
					this._fileNodesEncountered++;
					FolderFile fileToWorkOn = folder.File[ fileIndex ];

					// im implementierenden Objekt in die Anzeige schreiben 
					// aktuellen Ordner im Anzeigeobjekt setzen
					if(this._eventImpl != null)
					{
						StringBuilder textToDisplay = new StringBuilder("Gesamtfortschritt - Datei ");
						textToDisplay.AppendFormat("{0} von {1} :\"{2}\"",
							this._fileNodesEncountered,
							this._totalFileNodeCount,
							fileToWorkOn.FileInfo.FileName
							);

						_eventImpl.DetailText = textToDisplay.ToString();
					}

					string fullFileName = Path.Combine( parentFolderPath, fileToWorkOn.FileInfo.FileName );
					// If Optional is absent from the list, the file counts as required.
					bool optional = fileToWorkOn.OptionalSpecified ? fileToWorkOn.Optional : false ;
		
					// im implementierenden Objekt in die Anzeige schreiben 
					// aktuellen Ordner im Anzeigeobjekt setzen
					if(this._eventImpl != null)
					{
						_eventImpl.DetailValue = this._fileNodesEncountered;
						_eventImpl.Value = fileIndex;
					}

					// HandleBtrieveFile swallows its own errors. Failures must then show up
					// through the error state that FillInResult reads right after, so these two
					// calls have to stay together and in this order.
					this.HandleBtrieveFile( fullFileName, optional, fileToWorkOn.OnError == tOnError.companyError );
					try
					{
						tFileValidationResult fileResult = this.FillInResult(fullFileName, fileToWorkOn);

						// Once one file has failed, the folder stays at childerror; a later
						// successful file does not reset it.
						if( folder.ValidationResult != tFolderValidationResult.childerror )
						{
							folder.ValidationResult = fileResult == tFileValidationResult.success
								? tFolderValidationResult.success
								: tFolderValidationResult.childerror;
						}
					}
					catch( OperationCanceledException )
					{
						// A cancelled file sets the folder to none, and this also overwrites an
						// earlier childerror. A later file may set the folder again.
						folder.ValidationResult = tFolderValidationResult.none;
					}
				}
			}
			// ---- Ende File ----

			// Ordner 
			// --------
			if( folder.Folder1 == null )
			{
				// A leaf folder's result is just the outcome of its own files.
				return folder.ValidationResult;
			}

			// wird Unter-Ordner ( Ordner eine Ebene tiefer ) rekursiven Aufruf starten
			foreach( Folder currentFolder in folder.Folder1 )
			{
				string path = Path.Combine( parentFolderPath, currentFolder.Path );
				tFolderValidationResult childFolderResult = this.TraverseFoldersRecursively( currentFolder, path, xmlManager );

				// Only childerror is passed up to the parent. A child with none or success leaves
				// the parent's value unchanged.
				if( childFolderResult == tFolderValidationResult.childerror )
				{
					folder.ValidationResult = tFolderValidationResult.childerror;
				}
			}

			return folder.ValidationResult;
		}

		/// <summary>
		/// Geht in den Ordner-Baum der aus den Dateien zu ermittelnden Ordnerstruktur und geht die Ordner und Dateien durch, und erkennt?
		/// diese als 'übertrieben'. (rekursiv)
		/// </summary>
		private void SearchForAdditionalFilesAndFoldersRecursively( Folder folder, string parentFolderPath,  XmlManager xmlManager )
		{
			string folderPath = string.IsNullOrEmpty(parentFolderPath)
					? folder.Path
					: Path.Combine( parentFolderPath, folder.Path );

			DirectoryInfo currentFolderInfo = new DirectoryInfo( folderPath );
			if( !currentFolderInfo.Exists)
			{
				// A folder found on disk during this search is expected to exist. A missing root,
				// or a folder deleted during the run, stops the search with an exception.
				throw new DirectoryNotFoundException("Der Ordner \"" + folderPath + "\" existiert nicht, ist aber Teil des Datenverzeichnisses!");
			}

			FileInfo[] filesInsideCurrentFolder = currentFolderInfo.GetFiles();
			foreach( FileInfo fileInfo in filesInsideCurrentFolder )
			{
				// Every file found on disk is passed on. Whether it is really extra, compared with
				// the expected list, is decided inside AddAdditionalFileToResultList.
				xmlManager.AddAdditionalFileToResultList( folder, fileInfo.Name );
			}

			// In diesem Ordner keine weiteren Dateien! Nun wird jeder Unter-Ordner ( Ordner auf der derselben Ebene ) analysiert
			DirectoryInfo[] foldersInsideCurrentFolder = currentFolderInfo.GetDirectories();
			foreach( DirectoryInfo folderInfo in foldersInsideCurrentFolder )
			{
				string fullFolder = folderInfo.FullName;
				// The last separator in the absolute path marks where the folder's own name
				// starts. For "C:\\data\\2004" the name is "2004".
				int chopIndex = fullFolder.LastIndexOf(Path.DirectorySeparatorChar);
				if( chopIndex == -1 )
				{
					throw new InvalidOperationException("Ungültiger Pfad! Sicherstellen, dass ein absoluter Pfad übergeben wurde!");
				}
				string choppedFolder = fullFolder.Substring(chopIndex + 1);
				// The returned node becomes the parent for the recursion, so extra items found
				// deeper are attached below it.
				Folder addedFolder = xmlManager.AddAdditionalFolderToResultList( folder, choppedFolder );

				// rekursiver Aufruf diese Methode weiter für diesen Ordner aufrufen.
				this.SearchForAdditionalFilesAndFoldersRecursively( addedFolder, currentFolderInfo.FullName, xmlManager );
			}
		}
		#endregion

		#region protected static methods

		/// <summary>
		/// Liefert das Resultat für die Überprüfung von ValvavelConvertDataFiles anhand des Fehlercodes zurück, der bei der Überprüfung
		/// entsteht.
		/// </summary>
		/// <param name="errorCode"></param>
		/// <returns></returns>
		protected static tFileValidationResult 	GetValidationResultFromErrorCode( int errorCode )
		{
			tFileValidationResult result;
			// Codes that are not listed here, negative ones included, map to unknownError. Only 0
			// counts as success.
			switch( errorCode )
			{
				case 0 :
					result = tFileValidationResult.success;
					break;

				case 2001 :
					result = tFileValidationResult.invalidFileName;
					break;

				case 2002 :
					result = tFileValidationResult.fileDoesNotexist;
					break;

				case 2003 :
					result = tFileValidationResult.permissionDenied;
					break;

				case 2004 :
					result = tFileValidationResult.fileOpenError;
					break;

				case 2005 :
					result = tFileValidationResult.duplicateCRC;
					break;

				case 2006 :
					result = tFileValidationResult.tooManyRecords;
					break;

				case 2007 :
					result = tFileValidationResult.insufficientRecords;
					break;

				case 2008 :
					result = tFileValidationResult.differentRecordContent;
					break;

				case 2009 :
					result = tFileValidationResult.readerError;
					break;

				case 2010 :
					result = tFileValidationResult.createTableFailure;
					break;

				case 2011 :
					result = tFileValidationResult.transferDataFailure;
					break;

				case 2012 :
					result = tFileValidationResult.createIndexFailure;
					break;

				case 2013 :
					result = tFileValidationResult.checkIndexFailure;
					break;

				case 2014 :
					result = tFileValidationResult.tooManyNativeRecords;
					break;

				case 2015 :
					result = tFileValidationResult.insufficientNativeRecords;
					break;

				default:
					result = tFileValidationResult.unknownError;
					break;
			}

			return result;
		}

		/// <summary>
		/// Liefert die Fehler-Details zu einem Fehler des ValvavelBtwConverter 
		/// (einzelne Eigenschaftswerte für ein Fehler-Element innerhalb der Validation-File)
		/// </summary>
		/// <param name="errorString"></param>
		/// <returns></returns>
		protected static FolderFileErrorInfoError ParseErrorString( string errorString )
		{
			FolderFileErrorInfoError error = new FolderFileErrorInfoError();
			int offset;	// Offset des Anfang-Anführungszeichens

			// ****************** ATTRIBUTE MIT ENUM BEIGINNEN ********************
		
			// Reader
			string tag = "reader=";
			// Each attribute is looked up by the first match of its "name=" text. If a tag is
			// missing, that field is left unset and its Specified flag stays false.
			int valueOffset = errorString.IndexOf(tag);	
			if( valueOffset != -1)
			{
				// The value starts one character after the tag, which skips the opening quote. For
				// reader="native" the value starts at the n.
				valueOffset += tag.Length + 1; //keine Anhnung, was das hier reinhaut
                // Here the search for the closing quote begins one character later than for the
                // other tags, so a one-character value would not be ended at the right quote.
                offset = errorString.IndexOf("\"", valueOffset + 1);

				string textValue = errorString.Substring(valueOffset, offset - valueOffset); // BtrRofValvavelExt.dll, Valvavel.Error.IBtrError
				if( String.Compare( textValue, tReader.btrieve.ToString(), ignoreCase: true ) == 0 )
				{
					error.Reader = tReader.btrieve;
					error.ReaderSpecified = true;
				}
				else if( String.Compare( textValue, tReader.native.ToString(), ignoreCase: true ) == 0 )
				{
					error.Reader = tReader.native;
					error.ReaderSpecified = true;
				}
				else if( String.Compare( textValue, tReader.comparison.ToString(), ignoreCase: true ) == 0 )
				{
					error.Reader = tReader.comparison;
					error.ReaderSpecified = true;
				}
				else if( String.Compare( textValue, tReader.general.ToString(), ignoreCase: true ) == 0 )
				{
					error.Reader = tReader.general;
					error.ReaderSpecified = true;
				}
				else
				{
					// Only the four known reader names are accepted, case-insensitively. Any other
					// value throws, and the caller's catch then records unknownError for the file.
					throw new InvalidEnumArgumentException( "Der \"reader\" Wert von " + textValue + " konnte nicht zugeordnet werden! (\"btrieve\"/\"native\")");
				}
			}

			// ********************** INTEGERS ************************
			// Command
			tag = "command=";
			valueOffset = errorString.IndexOf(tag);	
			if( valueOffset != -1)
			{
				valueOffset += tag.Length + 1;
                offset = errorString.IndexOf("\"", valueOffset);

				// Int32.Parse throws on text that is not a number or that overflows, and this also
				// ends in unknownError at the caller.
				int textValue = Int32.Parse( errorString.Substring(valueOffset, offset - valueOffset) );
				error.Command				= textValue;
				error.CommandSpecified	= true;
			}

			// State
			tag = "state=";
			valueOffset = errorString.IndexOf(tag);	
			if( valueOffset != -1)
			{
				valueOffset += tag.Length + 1;
                offset = errorString.IndexOf("\"", valueOffset);

				int textValue = Int32.Parse( errorString.Substring(valueOffset, offset - valueOffset) );
				error.State				= textValue;
				error.StateSpecified	= true;
			}

			// FilePos
			tag = "filepos=";
			valueOffset = errorString.IndexOf(tag);	
			if( valueOffset != -1)
			{
				valueOffset += tag.Length + 1;
                offset = errorString.IndexOf("\"", valueOffset);

				long fileposValue = Int64.Parse(errorString.Substring(valueOffset, offset - valueOffset));
				error.FilePos				= fileposValue;
				error.FilePosSpecified	= true;
			}
		
			// ********************** STRINGS **************************
		
			// File
			tag = "file=";
			// The search for "file=" also matches inside a longer tag such as "profile=", because
			// only the first match counts.
			valueOffset = errorString.IndexOf(tag);
			if( valueOffset != -1)
			{
				valueOffset += tag.Length + 1;
                offset = errorString.IndexOf("\"", valueOffset);

				string textValue = errorString.Substring(valueOffset, offset - valueOffset);
				error.File				= textValue;
				error.FileSpecified	= true;
			}

			// Message
			tag = "message=";
			valueOffset = errorString.IndexOf(tag);
			if( valueOffset != -1)
			{
				valueOffset += tag.Length + 1;
                offset = errorString.IndexOf("\"", valueOffset);

				// Message, Description and Buffer have no Specified flag, so they are simply left
				// null when the tag is missing.
				string textValue = errorString.Substring(valueOffset, offset - valueOffset);
				error.Message			= textValue;
			}

			// Description
			tag = "description=";
			valueOffset = errorString.IndexOf(tag);
			if(valueOffset != -1)
			{
				valueOffset += tag.Length + 1;
                offset = errorString.IndexOf("\"", valueOffset);

				string textValue = errorString.Substring(valueOffset, offset - valueOffset);
				error.Description		= textValue;
			}

			// Buffer
			tag = "buffer=";
			valueOffset = errorString.IndexOf(tag);
			if(valueOffset != -1)
			{
				valueOffset += tag.Length + 1;
                offset = errorString.IndexOf("\"", valueOffset);

				string textValue = errorString.Substring(valueOffset, offset - valueOffset);
				error.Buffer			=  textValue;
			}

			// BufferLength
			tag = "bufferlength=";
			valueOffset = errorString.IndexOf(tag);
			if(valueOffset != -1)
			{
				valueOffset += tag.Length + 1;
                offset = errorString.IndexOf("\"", valueOffset);

				long lengthValue = Int64.Parse( errorString.Substring(valueOffset, offset - valueOffset));
				error.BufferLength			= lengthValue;
				error.BufferLengthSpecified = true;
			}

			// ErrorCode
			tag = "errorcode=";
			valueOffset = errorString.IndexOf(tag);
			if(valueOffset != -1)
			{
                valueOffset += tag.Length + 1;
                offset = errorString.IndexOf("\"", valueOffset);

				int iErrorCodeValue = Int32.Parse( errorString.Substring(valueOffset, offset - valueOffset));
				error.ErrorCode			= iErrorCodeValue;
				error.ErrorCodeSpecified	= true;
			}

			return error;
		}

		#endregion
	}
}
