using System;
using System.IO;

using Valvavel.BtrValidation.Core.Xsd.ResultList;	// Code-Stellen, die auf Ressourcen zugreifen
using Valvavel.BtrValidation.Interfaces;
using RenreRa;

namespace Valvavel.BtrValidation.Core
{
	/// <summary>
	/// Die Klasse implementiert die Prüfung von Datendateien mit 3-Ebenen Ordner-Struktur
	/// die von ValvavelBtwConverter behandelbar sind.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.Guid("D53DCA1A-8A8D-4CA4-8C24-9B4DEB972907")]
	[System.Runtime.InteropServices.ProgId("Valvavel.BtrValidation.Core.ControlLogic40")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class BtrValidation40 : ControlLogic40, Valvavel.BtrValidation.Interfaces.IValvavelBtrValidation40, Valvavel.BtrValidation.Interfaces.IValvavelBtrControlLogic40
	{
		#region Local variables

		/// <summary>
		/// COM-Objekt, das die Überprüfung ausführt
		/// </summary>
		private RenreRa.ConverterManaged _btrValidator;

		#endregion

		/// <summary>
		/// COM-Konstruktor. Die COM-Registrierung nutzt diese Methode, um eine Instanz der Klasse zu erzeugen.
		/// </summary>
		public BtrValidation40()
		{
			// The validator is created here for the first run. StartBtrieveValidation disposes it
			// at the end and creates a new one on the next call.
			_btrValidator = new ConverterManaged();
		}

		#region Methods

		/// <summary>
		/// Starts the Btrieve validation, which has to be initialised first through proper calls of methods defined
		/// in the interface.(see also http://support.microsoft.com/kb/828736/de)
		/// </summary>
		public void StartBtrieveValidation()
		{
			// ConverterManaged initialisieren
			if( this._btrValidator == null )
			{
				this._btrValidator = new ConverterManaged();
			}

			// Konvertierungs-Engine setzen
			this._btrValidator.SetConversionEngine( 3 );
			this._fileNodesEncountered = 0;

			foreach( XmlManager xmlManager in this._hashXmlManager.Values )
			{
				// A single validator serves every application, so its state carries over from one
				// application's files to the next. The result of each file is read right after it
				// is handled.
				this.Start( xmlManager );
			}

			// BtrValidator Ref aufheben
			if( this._btrValidator != null )
			{
				this._btrValidator.Dispose();
				this._btrValidator = null;
			}
		}

		#endregion

		#region protected methods (impl. Basisklasse)

		/// <summary>
		/// Hier passiert die eigentliche Arbeit im Derivat.
		/// </summary>
		/// <param name="filePath"></param>
		/// <param name="optional"></param>
		protected override void HandleBtrieveFile(string filePath, bool optional, bool companyError)
		{
			try
			{
				// Exceptions are ignored, and the outcome is read afterwards through FillInResult.
				this._btrValidator.Validate( filePath, optional );
			}
			catch( Exception )
			{
			}
		}

		/// <summary>
		/// Ergebnislisten-Information anlegen.
		/// </summary>
		protected override tFileValidationResult FillInResult(string fullFileName, FolderFile file)
		{
			tFileValidationResult fileResult;

			try
			{
				// Exists records whether the file is on disk, apart from the validator's error
				// code.
				file.FileInfo.Exists			= File.Exists( fullFileName );

				// FileErrors.
				file.ErrorInfo					= new FolderFileErrorInfo();
				file.ErrorInfo.ErrorCount		= this._btrValidator.GetErrorCount();
				file.ErrorInfo.ErrorCountSpecified = true;
				file.ErrorInfo.ErrorCode		= this._btrValidator.GetErrorCode();
				file.ErrorInfo.ErrorCodeSpecified = true;

				// Umwandlung vom manuell oder automatisch nicht als Datendatei erkannten,
				// nicht existenten Dateien in vom ErrorCode abgeleitetes Ergebnis
				int errorCode = file.ErrorInfo.ErrorCode;
				fileResult	= ControlLogic40.GetValidationResultFromErrorCode( errorCode );

				file.ErrorInfo.ValidationResult = fileResult;
				file.ErrorInfo.ValidationResultSpecified = true;

				// Errors speichern, falls vorhanden.
				string[] errorList = this._btrValidator.GetErrorList();
				// There is one parsed error element per string the validator returns. A single
				// malformed string sends the whole file to unknownError.
				file.ErrorInfo.Error = new FolderFileErrorInfoError[ errorList.Length ];
				for( int i=0; i < errorList.Length; i++ )
				{
					FolderFileErrorInfoError error = ControlLogic40.ParseErrorString( errorList[ i ] );
					file.ErrorInfo.Error[ i ] = error;
				}
			}

			catch( Exception )
			{
				fileResult = tFileValidationResult.unknownError; // etwas unspezifischer, aber wurscht
				// The fallback is wrapped in its own try, so a failure while recording
				// unknownError does not stop the folder walk.
				try
				{
					if( file.ErrorInfo == null )
					{
						file.ErrorInfo = new FolderFileErrorInfo();
						file.ErrorInfo.ErrorCount = 1;
						file.ErrorInfo.ErrorCountSpecified = true;
					}

					file.ErrorInfo.ValidationResult = fileResult;
					file.ErrorInfo.ValidationResultSpecified = true;
				}
				catch
				{}
			}

			return fileResult;
		}

		#endregion
	}
}
