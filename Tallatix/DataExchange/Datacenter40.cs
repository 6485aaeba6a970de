/*
 * A COM-visible component that a host application first configures through SetEnvironment and then
 * uses to show a data-exchange dialog and read back its outcome. SetEnvironment pulls paths, user
 * rights, product data and a per-company allocation count from host services, creates missing
 * folders, loads Options and builds a Datatransport object. It then marks the environment as set.
 * Most public and interface members check that mark and throw ErrorCode.Environment without it.
 * After ShowDialog, the ReExport, ReImport and Import properties hand out the form's XML only for
 * the matching dialog result, and the internal ReExport and ReImport methods pass that XML's Zip
 * entry on to Datatransport.
 */
namespace Tallatix.DataExchange
{
	using System;
	using System.IO;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using System.Xml;

	/// <summary>
	/// The fixed Guid and ProgId are what COM clients use to find and create this class;
	/// ClassInterfaceType.None means no class interface is generated, so clients reach it through
	/// IDatacenter40.
	/// </summary>
	[Guid("050B5A19-4D6D-4E0E-B890-01DC673C7991"),
	ProgId("Tallatix.DataExchange.Datacenter40"),
	ClassInterface(ClassInterfaceType.None), ComVisible(true)]
	public class Datacenter40 : IDatacenter40
	{
		/// <summary>
		/// COM activation creates the object through this parameterless constructor, so all real
		/// set-up is deferred to SetEnvironment.
		/// </summary>
		public Datacenter40()
		{
                    // leer Konstruktor für COMVisible	
		}

		~Datacenter40()
		{
			// leer Destruktor für COMVisible
		}


		#region Interface members
		/// <summary>
		/// Must be called before ShowDialog and the guarded properties; any failure is rethrown to
		/// the COM caller after the host application reference is released in the finally block.
		/// </summary>
		void IDatacenter40.SetEnvironment(
			[In, MarshalAs(UnmanagedType.Interface)] object frameworkApplication,
			[In] string companyGuid,
			[In] string programId)
		{
			Framework.IApplication app = null;
			try
			{
				// Membervariablen löschen
				// -------------------------------------------------
				// alle Membervariablen wieder initialisieren
				// für den Fall, dass SetEnvironment mehrfach pro
				// Programminstanz aufgerufen wird, was nicht vorgesehen
				// aber unbenomm ist
				this._datatransport = null;
				this._options = null;
				this._historyFolder = string.Empty;
				this._companyGuid = System.Guid.Empty;
				this._programId = string.Empty;
				this._isSTBModeBH = false;
				this._isSTBModeLG = false;
				// The flag is cleared here and set again only after every check has passed, so a
				// failure anywhere in between leaves all guarded members throwing
				// ErrorCode.Environment.
				this._bSetEnvironment = false;
				this._hasRightExport = 0;
				this._hasRightImport = 0;
				this._hasAllocation = 0;

				// Parameterprüfung
				// -------------------------------------------------
				if (frameworkApplication == null)
				{
					// A null host object is rejected before any service is queried.
					throw new ErrorInfoException(ErrorCode.NoIApplication);
				}

				app = frameworkApplication as Framework.IApplication;

				// Pfade für die Umgebung besorgen
				// -------------------------------------------------
                                // Datenpfad besorgen
				string dataPath = (string)app.GetParam(
					Framework.eAppParam.apGroup);

				// Aktiven Firmenpfad besorgen
				// Firmenpfad besorgen
				// Datenbahnkzugriff für eine Firma durchführen
                                LXBASELib.ILXDBManager dbManager = null;
				// If the host offers no DBManager, companyPath stays empty and the rights and
				// allocation counters stay 0, so HasRightImport and HasRightExport both return
				// false and ShowDialog only shows the no-rights warning.
				dbManager = (LXBASELib.ILXDBManager)app.GetService("DBManager");
				string companyPath = "";

				if (dbManager != null)
				{

					companyPath = dbManager.ActiveCompanyPath;
					Util.NormalizePath(ref companyPath);
					
					// Any nonzero value returned here counts as granted in HasRightImport and
					// HasRightExport.
					this._hasRightImport = dbManager.GetRightValue(1015);
					this._hasRightExport = dbManager.GetRightValue(1016);

					//IF Programm Lohn: hasAllocation prüfen		
					try
					{	

						//Datenbank
						LXBASELib.ILXDatabase3 db = (LXBASELib.ILXDatabase3)dbManager.GlobalDatabase;
						
                                                #region Test for dropped InfoTable
						// Without a global database the allocation count keeps its reset value of
						// 0, so HasAllocation returns false.
						if (db != null)
						{
							string szSource = programId;
							// The upper-cased program ID is compared. "TALLATIX MITARBEITER" is
							// looked up under the stored source ID "TALLATIX MI". Every other ID
							// is queried with its original casing.
							if (string.Compare(programId.ToUpper(), "TALLATIX MITARBEITER") == 0)
							{
								szSource = "TALLATIX MI";
							}
							// Counts the rows linking the active company to the source program ID;
							// single quotes are doubled so the ID stays inside the SQL string
							// literal, e.g. O'X becomes 'O''X'.
							string query = String.Format("SELECT COUNT(lID_Firma) AS Count FROM LXG_FIRMAGUIDS WHERE lID_Firma = {0} AND szSourceProgramID = '{1}'", dbManager.ActiveCompanyID, szSource.Replace("'", "''"));
							// Any exception in this block, including a failed cast of the result
							// to int, is swallowed by the empty catch below and leaves
							// _hasAllocation at 0.
							this._hasAllocation = (int)db.Select1Field(query);

							System.Runtime.InteropServices.Marshal.ReleaseComObject(db);
							db = null;
						}
						#endregion

					}
					catch (Exception)
					{
					}

					// The manager is released only when it really is a COM object, and the local
					// is cleared either way.
					if (System.Runtime.InteropServices.Marshal.IsComObject(dbManager))
						System.Runtime.InteropServices.Marshal.ReleaseComObject(dbManager);
					dbManager = null;
				}

				// Hilfedatei ermitteln
				string helpFile = "LXDAC.chm";
				// The host's help folder is normalized before the fixed file name is appended with
				// Path.Combine.
				this._helpFile = (string)app.GetParam(Framework.eAppParam.apHelp);
				Util.NormalizePath(ref this._helpFile);
				this._helpFile = Path.Combine(this._helpFile, helpFile);

				// Produktlinie, Produktvariante und Demoversion ermitteln für Hilfeaufruf
				this._productLine = (int)app.GetParam(Framework.eAppParam.apProductLine);
				this._productVariant = (int)app.GetParam(Framework.eAppParam.apProductVariant);
				this._demoVersion = (int)app.GetParam(Framework.eAppParam.apDemoVersion);

				// STB-Mode ermitteln
				bool bIsSTBModeBH = String.Compare(programId.ToUpper(), "BHPRO") == 0
					|| String.Compare(programId.ToUpper(), "BHSTD") == 0
					|| String.Compare(programId.ToUpper(), "QBW") == 0
					|| String.Compare(programId.ToUpper(), "BE") == 0;
				// IDs are compared upper-cased: BHPRO, BHSTD, QBW and BE set BH mode, LGPRO and
				// TALLATIX MITARBEITER set LG mode, and any other ID leaves both false, which
				// makes ReImport fall back to the LG target folder.
				bool bIsSTBModeLG = String.Compare(programId.ToUpper(), "LGPRO") == 0
					|| String.Compare(programId.ToUpper(), "TALLATIX MITARBEITER") == 0;

				// LXConfig erzeugen
				LXCONFIGURATIONLib.ILXConfig lxConfig =
					(LXCONFIGURATIONLib.ILXConfig)app.GetService("Registry");

				// Die in Registry abgelegten Pfade sind nicht alle bereinigt
				Util.NormalizePath(ref dataPath);

				// Prüfung Datenpfad
				if (!Directory.Exists(dataPath))
				{
					// Unlike the history, export and import folders, the data path is never
					// created; a missing one aborts set-up.
					throw new ErrorInfoException(ErrorCode.PathNotFound, dataPath);
				}

				// Historieordnerpfad
				string historyFolder = companyPath + Util.HistoryFolderName;

				// Prüfung Historiepfad
				if (!Directory.Exists(historyFolder))
				{
					// The history path is plain string concatenation; with an empty companyPath it
					// is just the folder name and therefore relative to the working directory.
					Directory.CreateDirectory(historyFolder);
				}

				// Programm/Firmen-Kennzeichen
				Guid companyGuidInternal = System.Guid.Empty;
				try
				{
					// A null or empty company ID leaves Guid.Empty, and a malformed one is
					// reported as InvalidGuidFormat rather than as a FormatException.
					if ((companyGuid != null) && (companyGuid.Length != 0))
					{
						companyGuidInternal = new Guid(companyGuid);
					}
				}
				catch (FormatException)
				{
					throw new ErrorInfoException(ErrorCode.InvalidGuidFormat);
				}

				// Einstellungen
				this._options = new Options();
				// Options read their stored values from the host's registry service, using the
				// data path, history folder and company Guid.
				this._options.Load(lxConfig, dataPath, historyFolder, companyGuidInternal);

				// Prüfung und Anpassung Exportordner
				if (!System.IO.Directory.Exists(this._options.ExportFolder))
				{
					// Only an IOException triggers the fallback below; other exceptions, such as
					// UnauthorizedAccessException, propagate and abort SetEnvironment.
					try
					{
						System.IO.Directory.CreateDirectory(this._options.ExportFolder);
					}
					catch (IOException)
					{
						// The fallback folder is assigned but not created here, so ExportFolder
						// may name a folder that does not exist.
						this._options.ExportFolder = dataPath + DataExchange.Util.ExportFolderName;
					}

				}	

				// Prüfung und Anpassung Importordner
				if (!System.IO.Directory.Exists(this._options.ImportFolder))
				{
					try
					{
						System.IO.Directory.CreateDirectory(this._options.ImportFolder);
					}
					catch (IOException)
					{
						// As for the export folder, the fallback is assigned without being
						// created.
						this._options.ImportFolder = dataPath + DataExchange.Util.ImportFolderName;
					}
				}	

				// Datatransport initialisieren
				this._datatransport = new Datatransport.DatatransportClass();
				// The transport object is always created, but it receives an environment only when
				// a company ID was passed, so callers of the Datatransport property may get an
				// unconfigured instance.
				if ((companyGuid != null) && (companyGuid.Length != 0))
				{
					// nur, wenn ein Firmenkennzeichen angegeben ist
					// wird eine Umgebung in Datatransport erzeugt
					this._datatransport.SetEnvironment(
						historyFolder, companyGuid, programId);
				}

				// Werte in Datacenter-Membervariablen ablegen
				this._historyFolder = historyFolder;
				// Stores the parsed Guid, which is Guid.Empty when no company ID was given.
				this._companyGuid = companyGuidInternal;
				this._programId = programId;
				this._isSTBModeBH = bIsSTBModeBH;
				this._isSTBModeLG = bIsSTBModeLG;

				// kennzeichnen, dass die Umgebung gesetzt ist
				this._bSetEnvironment = true;

				// Pfad für Import von BH-Daten anpassen
				_dataPathToBHDaten = dataPath;
				// Plain concatenation onto the normalized data path; a failed creation is ignored
				// below because ReImport creates the folder again before use.
				_dataPathToBHDaten += "BHDaten";

				try
				{
					if (!System.IO.Directory.Exists(_dataPathToBHDaten))
					{
						System.IO.Directory.CreateDirectory(_dataPathToBHDaten);
					}
				}
				catch (IOException)
				{}

				// Pfad für Import von Lohngehaltsdaten anpassen
				_dataPathToLGDaten = companyPath;
				// With an empty companyPath this becomes the relative path LG\Data.
				_dataPathToLGDaten += @"LG\Data";

				try
				{
					if (!System.IO.Directory.Exists(_dataPathToLGDaten))
					{
						System.IO.Directory.CreateDirectory(_dataPathToLGDaten);
					}
				}
				catch (IOException)
				{}
			}
			catch (Exception e)
			{
				throw e;
			}
			finally
			{
				// Runs on success and on failure, so the host reference taken in this call is
				// never kept past it.
				Datacenter40.ReleaseComObject(ref app);
			}
		}

		/// <summary>
		/// Returns the form's result unchanged; the caller must then read the property that matches
		/// it (ReExport, ReImport or Import), because those throw for any other result.
		/// </summary>
		ShowDialogResult IDatacenter40.ShowDialog(IntPtr windowHandleParent)
		{
			if (!this._bSetEnvironment)
			{
				// umgebung nicht gesetzt
				// Abbau
				throw new ErrorInfoException(ErrorCode.Environment);
			}

			// With neither right granted, no form is created and Cancel is returned; the escaped
			// "\\n" sequences in the resource text are turned into real line breaks.
			if (!this.HasRightImport && !this.HasRightExport)
			{
				MessageBox.Show(string.Format(global::DataExchange.Properties.Resources.NoRightsMessage, global::DataExchange.Properties.Resources.RightDataImport, global::DataExchange.Properties.Resources.RightDataExport).Replace("\\n", "\n"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return DataExchange.ShowDialogResult.Cancel;
			}

			HistoryCollection history = new HistoryCollection(this);
			ImportCollection import = new ImportCollection(this);

			// The form is kept in _mainForm because the result properties and the internal
			// ReExport and ReImport methods read from it after the dialog closes.
			this._mainForm = MainForm.CreateMainForm(this, history, import);
			// The host window handle is wrapped so the dialog is modal to the caller's window.
			this._mainForm.ShowDialog(new HWND(windowHandleParent));

			// Rückgabe des Ergebnisses
			ShowDialogResult result = this._mainForm.ShowDialogResult;
			// Every case is a no-op; the work for each result has already been done in the form,
			// or is left to the caller.
			switch (result)
			{
				case ShowDialogResult.Cancel:	// nichts zu tun
					break;
				case ShowDialogResult.ReImport:
					// ReImport-Attribut wurde gesetzt
					// nichts mehr zu tun
					break;
				case ShowDialogResult.ReExport:
					// nichts zu tun
					break;
				case ShowDialogResult.Import:
					// Import-Attribut wurde gesetzt
					// nichts mehr zu tun
					break;
				case ShowDialogResult.Export:
					// nichts mehr zu tun
					break;
				case ShowDialogResult.OK:
					// eine Aktion, bis jetzt ohne Bedeutung
					// für Tallatix --> nichts zu tun
					break;
				case ShowDialogResult.Deallocate:
					// Aufhebung der Verknüpfung, wurde im Form durchgeführt
					// nichts mehr zu tun
					break;
			}
			return result;
		}

		string IDatacenter40.ReExport
		{
			get
			{
				// Only valid after a dialog that ended with ReExport; otherwise InvalidProperty
				// names this property.
				if (this._mainForm.ShowDialogResult == ShowDialogResult.ReExport)
				{
					return this._mainForm.ReExport.OuterXml;
				}
				else
				{
					// falscher Aufruf
					throw new ErrorInfoException(ErrorCode.InvalidProperty, "ReExport");
				}
			}
		}

		string IDatacenter40.ReImport
		{
			get
			{
				if (this._mainForm.ShowDialogResult == ShowDialogResult.ReImport)
				{
					// A ReImport result without XML yields an empty string instead of an
					// exception.
					if (this._mainForm.ReImport == null)
					{
						// Rückgabe String ist ein leerer String bug #199
						return string.Empty;
					}
					return this._mainForm.ReImport.OuterXml;
				}
				else
				{
					// falscher Aufruf
					throw new ErrorInfoException(ErrorCode.InvalidProperty, "ReImport");
				}
			}
		}

		string IDatacenter40.Import
		{
			get
			{
				if (this._mainForm.ShowDialogResult == ShowDialogResult.Import)
				{
					// An Import result without XML yields an empty string instead of an exception.
					if (this._mainForm.Import == null)
					{
						// Rückgabe String ist ein leerer String bug #199
						return string.Empty;
					}
					return this._mainForm.Import.OuterXml;
				}
				else
				{
					// falscher Aufruf
					throw new ErrorInfoException(ErrorCode.InvalidProperty, "Import");
				}
			}
		}

		string IDatacenter40.ExportFolder
		{
			get
			{
				if (!this._bSetEnvironment)
				{
					// Umgebung nicht gesetzt
					throw new ErrorInfoException(ErrorCode.Environment);
				}
				// May be the fallback folder chosen in SetEnvironment when the configured one
				// could not be created.
				return this.Options.ExportFolder;
			}
		}

		string IDatacenter40.ImportFolder
		{
			get
			{
				if (!this._bSetEnvironment)
				{
					// Umgebung nicht gesetzt
					throw new ErrorInfoException(ErrorCode.Environment);
				}
				return this.Options.ImportFolder;
			}
		}

		bool IDatacenter40.SendAsMail
		{
			get
			{
				// The program ID is upper-cased first, so "bhstd" selects SendAsMailBHPRO; IDs
				// outside both groups return false.
				switch (this.ProgramId.ToUpper())
				{
					case "BHPRO":
						return this.Options.SendAsMailBHPRO;
					case "BHSTD":
						return this.Options.SendAsMailBHPRO;
					case "QBW":
						return this.Options.SendAsMailBHPRO;
					case "BE":
						return this.Options.SendAsMailBHPRO;

					case "LGPRO":
						return this.Options.SendAsMailLGPRO;
					case "TALLATIX MITARBEITER":
						return this.Options.SendAsMailLGPRO;
				}
				return false;
			}
		}

		string IDatacenter40.GetMailAddress(string id)
		{
			// Matched case-sensitively, unlike SendAsMail: "bhpro" falls through and returns an
			// empty string.
			switch (id)
			{
				case "BHPRO":
					{
						return this.Options.MailBHPRO;
					}
				case "BHSTD":
					{
						return this.Options.MailBHPRO;
					}
				case "QBW":
					{
						return this.Options.MailBHPRO;
					}
				case "BE":
					{
						return this.Options.MailBHPRO;
					}

				case "LGPRO":
					{
						return this.Options.MailLGPRO;
					}
				case "TALLATIX MITARBEITER":
					{
						return this.Options.MailLGPRO;
					}
			}
			return string.Empty;
		}

		/// <summary>
		/// Exposed as object for COM clients; it has no environment set when SetEnvironment got an
		/// empty company ID.
		/// </summary>
		object IDatacenter40.Datatransport
		{
			get
			{
				if (!this._bSetEnvironment)
				{
					// Umgebung nicht gesetzt
					throw new ErrorInfoException(ErrorCode.Environment);
				}
				return this._datatransport;
			}
		}
		#endregion


		#region Internal members
		internal void CallHelp()
		{
			try
			{
				// A new help COM object is created for each call and passed the help file path and
				// product data stored by SetEnvironment.
				LxHhlp10.ILXHelp2 helper = new LxHhlp10.LXHelpClass();

				if (helper != null)
				{
					helper.CallHelpEx(
						0,
						this.HelpFile,
						0,
						0,
						(LxHhlp10.eProductLine)this.ProductLine,
						(LxHhlp10.eProductVariant)this.ProductVariant,
						this.DemoVersion);

					if (System.Runtime.InteropServices.Marshal.IsComObject(helper))
						System.Runtime.InteropServices.Marshal.ReleaseComObject(helper);

				}
			}
			catch (COMException)
			{
				// eventuelle Fehler ruhig schlucken
			}
		}


		internal bool ReExport()
		{
			// Reading the interface property means this throws InvalidProperty unless the dialog
			// ended with ReExport.
			string reExportedData = ((IDatacenter40)this).ReExport;

			XmlDocument rs4File = new XmlDocument();
			rs4File.LoadXml(reExportedData);

			// Both XPath queries search the whole document and take the first match.
			XmlNode sourceProgramId = rs4File.DocumentElement.SelectSingleNode("//SourceProgramID");
			XmlNode zipFile = rs4File.DocumentElement.SelectSingleNode("//Zip");

			// Only exact BHPRO and LGPRO values are handled; any other source ID falls through and
			// returns true without sending or copying anything.
			switch (sourceProgramId.InnerText)
			{
				// Export zu BHPRO
				case "BHPRO": 

					if (_options.SendAsMailBHPRO == true)
					{
						if (_options.MailBHPRO == null || _options.MailBHPRO.Length == 0)
						{
							MessageBox.Show("Bitte geben Sie in den Einstellungen eine gültige eMail Adresse an.", DataExchange.Util.Title);
							// A missing address stops the export with false; a failed send below
							// is only reported, and the method still returns true.
							return false;
						}

						try
						{
							// Daten als Mail versenden
							_datatransport.ReExportToMail(zipFile.InnerText, _options.MailBHPRO);

							// Information an Benutzer
							MessageBox.Show("Daten wurden an " + _options.MailBHPRO + " gesendet.", DataExchange.Util.Title);
						}
						catch (Exception e)
						{
							MessageBox.Show("Es ist ein Fehler beim Versenden der Daten aufgetreten. " + e.Message, DataExchange.Util.Title);
						}
					}
					else
					{
						// Daten in Ablageverzeichnis erzeugen
						_datatransport.ReExportToFile(zipFile.InnerText, _options.ExportFolder);

						// Information an Benutzer
						MessageBox.Show("Daten wurden in den Ordner " + _options.ExportFolder + " kopiert.", DataExchange.Util.Title);
					}
					break;

				// Export zu LGPRO
				case "LGPRO": 
	
					if( _options.SendAsMailLGPRO == true)
					{
						if (_options.MailLGPRO == null || _options.MailLGPRO.Length == 0)
						{
							MessageBox.Show("Bitte geben Sie in den Einstellungen eine gültige eMail Adresse an.", DataExchange.Util.Title);
							// Same rule as for BHPRO: an empty address returns false before
							// anything is sent.
							return false;
						}

						try
						{
							// Daten als Mail versenden
							_datatransport.ReExportToMail(zipFile.InnerText, _options.MailLGPRO);

							// Information an Benutzer
							MessageBox.Show("Daten wurden an " + _options.MailLGPRO + " gesendet.", DataExchange.Util.Title);
						}
						catch (Exception e)
						{
							MessageBox.Show("Es ist ein Fehler beim Versenden der Daten aufgetreten. " + e.Message, DataExchange.Util.Title);
						}
					}
					else
					{
						// Daten in Ablageverzeichnis erzeugen
						_datatransport.ReExportToFile(zipFile.InnerText, _options.ExportFolder);

						// Information an Benutzer
						MessageBox.Show("Daten wurden in den Ordner " + _options.ExportFolder + " kopiert.", DataExchange.Util.Title);
					}
					break;
			}
			return true;
		}


		internal bool ReImport()
		{
			try
			{
				// Throws InvalidProperty unless the dialog ended with ReImport; an empty result
				// string makes LoadXml below throw.
				string reImportData = ((IDatacenter40)this).ReImport;

				XmlDocument rs4File = new XmlDocument();
				rs4File.LoadXml(reImportData);

				XmlNode zipFile = rs4File.DocumentElement.SelectSingleNode("//Zip");

				string targetFolder;
                                // BH mode imports into the BHDaten folder; every other program ID,
                                // not only LG mode, uses the LG data folder.
                                if( _isSTBModeBH == true )
				{	
					targetFolder = _dataPathToBHDaten;
				}
                                else
				{
					targetFolder = _dataPathToLGDaten;
				}

				// Test the existence of the folder it will created when missing
				if (!Directory.Exists(targetFolder))
				{
                                 
                                   Directory.CreateDirectory(targetFolder);   
                                }

				_datatransport.ReImport(zipFile.InnerText, targetFolder); 
			}
			catch (Exception e)
			{
				throw e;
			} 
			return true;
		}
		#endregion


		#region internal Members
		internal int ProductLine
		{
			get{return this._productLine;}
		}

		internal int ProductVariant
		{
			get{return this._productVariant;}
		}

		internal int DemoVersion
		{
			get{return this._demoVersion;}
		}

		/// <summary>
		/// Unlike the COM Datatransport property, this one has no environment check and is null
		/// before SetEnvironment.
		/// </summary>
		internal Datatransport.IDatatransport Datatransport
		{
			get{return this._datatransport;}
		}

		internal Options Options
		{
			get{return this._options;}
		}

		internal string HistoryFolder
		{
			get
			{
				return this._historyFolder;
			}
		}

		internal System.Guid CompanyGuid
		{
			get
			{
				return this._companyGuid;
			}
		}

		internal string ProgramId
		{
			get{return this._programId;}
		}

		internal bool IsSTBModeBH
		{
			get{return this._isSTBModeBH;}
		}

		internal bool IsSTBModeLG
		{
			get{return this._isSTBModeLG;}
		}

		internal string HelpFile
		{
			get
			{
				return this._helpFile;
			}
			set
			{
				this._helpFile = value;
			}
		}

		/// <summary>
		/// Any nonzero row count from the LXG_FIRMAGUIDS query means allocated, e.g. a count of 2
		/// returns true.
		/// </summary>
		internal bool HasAllocation
		{
			get
			{
				if(!_bSetEnvironment)
				{
					// Umgebung nicht gesetzt
					throw new ErrorInfoException(ErrorCode.Environment);
				}

				if( this._hasAllocation == 0 )
				{
					return false;
				}

				return true;
			}
		}

		/// <summary>
		/// Releases the reference only when it is a non-null COM object, and always clears the
		/// caller's variable through ref.
		/// </summary>
		internal static void ReleaseComObject(ref Framework.IApplication frameworkApplication)
		{
			if (frameworkApplication != null && System.Runtime.InteropServices.Marshal.IsComObject(frameworkApplication))
			{
				System.Runtime.InteropServices.Marshal.ReleaseComObject(frameworkApplication);
			}
			frameworkApplication = null;
		}
		#endregion



		#region private members
		/// <summary>
		/// Set by ShowDialog; it is null until the dialog has been shown once.
		/// </summary>
		private MainForm _mainForm;

		private Datatransport.IDatatransport _datatransport;
		private Options _options;
		private string _helpFile;

		private string _historyFolder = string.Empty;
		private System.Guid _companyGuid = System.Guid.Empty;
		private string _programId = string.Empty;

		private bool _isSTBModeBH = false;
		private bool _isSTBModeLG = false;
		private bool _bSetEnvironment = false;

		/// <summary>
		/// Raw values from the host's right lookup; 0 means not granted, and they stay 0 when no
		/// DBManager was available.
		/// </summary>
		private int _hasRightExport = 0;
		private int _hasRightImport = 0;
		/// <summary>
		/// Row count from the allocation query; it stays 0 when that query fails.
		/// </summary>
		private int _hasAllocation = 0;

		private int _productLine = 0;
		private int _productVariant = 0;
		private int _demoVersion = 0;

		/// <summary>
		/// Set by SetEnvironment and read by ReImport to choose the folder that receives the
		/// unpacked data.
		/// </summary>
		private string _dataPathToBHDaten = string.Empty;
		private string _dataPathToLGDaten = string.Empty;
		#endregion


		#region Public members
		/// <summary>
		/// ShowDialog uses this together with HasRightExport to decide whether the form is shown at
		/// all.
		/// </summary>
		public bool HasRightImport
		{
			get
			{
				if (!this._bSetEnvironment)
				{
					// Umgebung nicht gesetzt
					throw new ErrorInfoException(ErrorCode.Environment);
				}

				if (this._hasRightImport == 0)
				{
					return false;
				}
				
				return true;
			}
		}

		/// <summary>
		/// A value of 0 from the host's right lookup means export is not granted.
		/// </summary>
		public bool HasRightExport
		{
			get
			{
				if (!this._bSetEnvironment)
				{
					// Umgebung nicht gesetzt
					throw new ErrorInfoException(ErrorCode.Environment);
				}

				if (this._hasRightExport == 0)
				{
					return false;
				}
				
				return true;
			}
		}
		#endregion

	}
}
