/*
 * Holds a data-validation file list parsed from XML text and turns it into a result list whose
 * folder tree mirrors it. The raw XML strings are the master copies: the FileList getter re-parses
 * _fileListRaw on every call, and the ResultList getter re-parses _resultListRaw, building it from
 * the file list the first time. During that build, company folders are recorded by Id in
 * _companyNodeHashtable. SerializeDataValidationResultListToDisk later uses that table to fill in
 * company names for the second output file. ValidateXml is static and keeps its error list and
 * node counter in static fields shared by all instances.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Collections;
using System.Collections.Generic;

using DataValidationFileList = Valvavel.BtrValidation.Core.Xsd.FileList.DataValidationFileList;
using Valvavel.BtrValidation.Core.Xsd.ResultList;

namespace Valvavel.BtrValidation.Core {
	internal class XmlManager {
		/// <summary>
		/// Reset at the start of each ValidateXml call and filled only by
		/// settings_ValidationEventHandler, which must be able to reach it from a static context.
		/// </summary>
		private static List<String> _xmlValidationErrorList;

		/// <summary>
		/// The FileList getter deserializes this text on every access, so _fileList is only the
		/// most recent parse and edits to it survive only if passed back through the FileList
		/// setter.
		/// </summary>
		private String _fileListRaw;                 // this is the raw input (if any) or the serialized output
		/// <summary>
		/// Stays null until the result list is built or assigned; the ResultList getter treats null
		/// as the signal to convert from the file list.
		/// </summary>
		private String _resultListRaw;

		/// <summary>
		/// Counts nodes returned by XmlReader.Read, not text lines, so the "line" in error messages
		/// is a node index.
		/// </summary>
		private static int _validationLine;

		private DataValidationFileList _fileList;
		private DataValidationResultList _resultList;

		/// <summary>
		/// Maps a file-list folder Id to its file-list Folder for every company folder seen during
		/// conversion; GetCompanyName reads it. Hashtable.Add throws ArgumentException if two
		/// company folders share an Id.
		/// </summary>
		private Hashtable _companyNodeHashtable;

        private readonly string _appShort;
        private readonly string _fileListSerializationPath;
        private readonly string _resultListSerializationPath;
        private readonly string _resultListWithCompanyNamesSerializationPath;

        /// <summary>
        /// Conversion takes _fileListLock and then _resultListLock; any new code that needs both
        /// should take them in that order to avoid a deadlock.
        /// </summary>
        private readonly object _fileListLock = new object();
        private readonly object _resultListLock = new object();

		/// <summary>
		/// The three paths are derived from appShort before parsing, so they are set even if
		/// parsing fails. A malformed validationInfo makes XmlSerializer throw
		/// InvalidOperationException out of the constructor.
		/// </summary>
		internal XmlManager(string validationInfo, string appShort)
        {
            _fileListSerializationPath = Paths.GetFileListSerializationFullPath(appShort);
            _resultListSerializationPath = Paths.GetSerializationFullPath(appShort, false);
            _resultListWithCompanyNamesSerializationPath = Paths.GetSerializationFullPath(appShort, true);
            _appShort = appShort;

			_companyNodeHashtable = new Hashtable(7);
			_fileListRaw = validationInfo;
			// Must run after _fileListRaw is assigned, because deserialization reads that field.
			InitializeFileList();
		}

		/// <summary>
		/// deserialize and validate fileList from _fileListRaw
		/// </summary>
		internal void InitializeFileList() {
			try
            {
                DeserializeDataValidationFileListFromString();
			} catch (Exception) {
				// A bare throw keeps the original stack trace, so this block passes every
				// exception through unchanged.
				throw;			// rethrow
			}
		}


		#region FileList methods

		/// <summary>
		/// serializes the _fileList object's data into _fileListRaw
		/// </summary>
		private void SerializeDataValidationFileListToString() {
            // Replaces _fileListRaw with the full XML of _fileList; the FileList setter relies on
            // this so later gets see the change.
            lock (_fileListLock)
            {
                XmlSerializer xSer = new XmlSerializer(typeof(DataValidationFileList));
                using (StringWriter sw = new StringWriter())
                {
                    xSer.Serialize(sw, _fileList);
                    _fileListRaw = sw.ToString();
                }
            }
		}

		/// <summary>
		/// serializes the _fileList object's data into file
		/// </summary>
		private void SerializeDataValidationFileListToDisk() {
            lock (_fileListLock)
            {
                XmlSerializer xSer = new XmlSerializer(typeof(DataValidationFileList));

                string dirName = System.IO.Path.GetDirectoryName(_fileListSerializationPath);
                if (System.IO.File.Exists(_fileListSerializationPath))
                {
                    // Clears a read-only attribute so the StreamWriter below can overwrite the
                    // existing file.
                    System.IO.File.SetAttributes(_fileListSerializationPath, System.IO.FileAttributes.Normal);
                }
                // Creating the directory first stops StreamWriter from throwing
                // DirectoryNotFoundException on a fresh install path.
                if (!System.IO.Directory.Exists(dirName))
                {
                    System.IO.Directory.CreateDirectory(dirName);
                }
                using (TextWriter tw = new StreamWriter(_fileListSerializationPath))
                {
                    xSer.Serialize(tw, _fileList);
                }
            }
		}

		/// <summary>
		/// deserializes the _fileListRaw object's data into object
		/// </summary>
		private void DeserializeDataValidationFileListFromString() {
            lock (_fileListLock)
            {
                XmlSerializer xSer = new XmlSerializer(typeof(DataValidationFileList));
                using (StringReader sr = new StringReader(_fileListRaw))
                {
                    // Each call creates a new object, so references obtained earlier no longer
                    // match _fileList.
                    _fileList = (DataValidationFileList)xSer.Deserialize(sr);
                }
            }
		}

		#endregion

		// ----------------------------------

		#region ResultList methods

		internal void SerializeDataValidationResultListToString() {
            lock (_resultListLock)
            {
                XmlSerializer xSer = new XmlSerializer(typeof(DataValidationResultList));
                using (StringWriter sw = new StringWriter())
                {
                    xSer.Serialize(sw, _resultList);
                    _resultListRaw = sw.ToString();
                }
            }
		}

		/// <summary>
		/// serializes the _resultList object's data into file
		/// writes two files: one with and one without company names
		/// </summary>
		internal void SerializeDataValidationResultListToDisk() {
            // Writes the plain result list first and the named copy second. The order matters
            // because the fill step changes the same object in memory.
            lock (_resultListLock)
            {
                XmlSerializer xSer = new XmlSerializer(typeof(DataValidationResultList));


                string dirName = System.IO.Path.GetDirectoryName(_resultListSerializationPath);
                if (System.IO.File.Exists(_resultListSerializationPath))
                {
                    System.IO.File.SetAttributes(_resultListSerializationPath, System.IO.FileAttributes.Normal);
                }
                if (!System.IO.Directory.Exists(dirName))
                {
                    System.IO.Directory.CreateDirectory(dirName);
                }
                using (TextWriter tw = new StreamWriter(_resultListSerializationPath))
                {
                    xSer.Serialize(tw, _resultList);
                }

                // The named copy goes to its own path with the same attribute handling as the
                // plain file.
                if (System.IO.File.Exists(_resultListWithCompanyNamesSerializationPath))
                {
                    System.IO.File.SetAttributes(_resultListWithCompanyNamesSerializationPath, System.IO.FileAttributes.Normal);
                }
                using (TextWriter tw = new StreamWriter(_resultListWithCompanyNamesSerializationPath))
                {
                    // fill in company names and write out serialized version
                    DataValidationResultList resList = this._resultList;       // synchronized instance
                    // This changes _resultList in place but not _resultListRaw, so the next
                    // ResultList get re-parses the raw text and the names are gone.
                    FillInCompanyNamesRecursively(resList.Folder);
                    xSer.Serialize(tw, resList);
                }
            }
		}

		/// <summary>
		/// fill in the CompanyName field for all folders containing a CompanyName field
		/// </summary>
		/// <param name="folder">a company folder that may contain a CompanyName field</param>
		private void FillInCompanyNamesRecursively(Folder folder) {
			// Names come from _companyNodeHashtable, which only a conversion fills. If the result
			// list was assigned through the setter, the table lacks those Ids and CompanyName is
			// set to null while CompanyNameSpecified is still true.
			if (folder.Type == tFolderType.company) {
				String companyName = GetCompanyName(folder);
				folder.CompanyName = companyName;
				folder.CompanyNameSpecified = true;
			}
			// Recursion continues below non-company folders too, so nested company folders at any
			// depth are reached.
			if (folder.Folder1 != null) {
				foreach (Folder f in folder.Folder1) {
					FillInCompanyNamesRecursively(f);
				}
			}
		}

		private void DeserializeDataValidationResultListFromString() {
            lock (_resultListLock)
            {
			    XmlSerializer xSer = new XmlSerializer(typeof(DataValidationResultList));
			    // _resultListRaw must be non-null here; StringReader throws ArgumentNullException
			    // on null.
			    using (StringReader sr = new StringReader(_resultListRaw))
			    {
			        _resultList = (DataValidationResultList)xSer.Deserialize(sr);
			    }
            }
		}

		#endregion

		// ------------------------

		/// <summary>
		/// convert the information in the fileList object into a resultList object
		/// </summary>
		private void ConvertFileListToResultList() {
            // Copies the file list into the separate result-list types field by field, because the
            // two generated namespaces define distinct classes. It finishes by serializing into
            // _resultListRaw so the ResultList getter can parse it.
            lock (_fileListLock)
            {
                lock (_resultListLock)
                {
                    // A fresh table each time keeps Ids from an earlier conversion from colliding
                    // in Hashtable.Add.
                    _companyNodeHashtable = new Hashtable(7);

                    // The FileList getter takes _fileListLock again on this thread; C# lock is
                    // reentrant, so this does not block.
                    DataValidationFileList fileList = this.FileList;
                    _resultList = new DataValidationResultList();

                    // SenderInfo
                    {
                        _resultList.SenderInfo = new DataValidationResultListSenderInfo();
                        _resultList.SenderInfo.Application = fileList.SenderInfo.Application;
                        _resultList.SenderInfo.ProductInfo = fileList.SenderInfo.ProductInfo;
                        _resultList.SenderInfo.Timestamp = fileList.SenderInfo.Timestamp;
                        _resultList.SenderInfo.TimestampSpecified = fileList.SenderInfo.TimestampSpecified;

                        _resultList.SenderInfo.Version = new Valvavel.BtrValidation.Core.Xsd.ResultList.Version();
                        _resultList.SenderInfo.Version.Initial = fileList.SenderInfo.Version.Initial;
                        _resultList.SenderInfo.Version.InitialSpecified = fileList.SenderInfo.Version.InitialSpecified;
                        _resultList.SenderInfo.Version.Value = fileList.SenderInfo.Version.Value;
                        _resultList.SenderInfo.Version.Year = fileList.SenderInfo.Version.Year;
                        _resultList.SenderInfo.Version.YearSpecified = fileList.SenderInfo.Version.YearSpecified;
                    }
                    // A null Versions array stays null in the result instead of becoming an empty
                    // array; mappings below are handled the same way.
                    if (fileList.Versions != null)
                    {
                        int l = fileList.Versions.Length;
                        _resultList.Versions = new Valvavel.BtrValidation.Core.Xsd.ResultList.Version[l];
                        for (int i = 0; i < l; i++)
                        {
                            _resultList.Versions[i] = new Valvavel.BtrValidation.Core.Xsd.ResultList.Version();
                            _resultList.Versions[i].Initial = fileList.Versions[i].Initial;
                            _resultList.Versions[i].InitialSpecified = fileList.Versions[i].InitialSpecified;
                            _resultList.Versions[i].Value = fileList.Versions[i].Value;
                            _resultList.Versions[i].Year = fileList.Versions[i].Year;
                            _resultList.Versions[i].YearSpecified = fileList.Versions[i].YearSpecified;
                        }
                    }
                    // mappings
                    if (fileList.mappings != null)
                    {
                        int l = fileList.mappings.Length;
                        _resultList.mappings = new Valvavel.BtrValidation.Core.Xsd.ResultList.DataValidationFileListMap[l];
                        for (int i = 0; i < l; i++)
                        {
                            _resultList.mappings[i] = new Valvavel.BtrValidation.Core.Xsd.ResultList.DataValidationFileListMap();
                            _resultList.mappings[i].btw = fileList.mappings[i].btw;
                            _resultList.mappings[i].dbs = fileList.mappings[i].dbs;
                        }
                    }

                    // folders
                    _resultList.Folder = new Folder();
                    ConvertFoldersRecursively(fileList.Folder, _resultList.Folder);

                    // Without this, _resultListRaw would still be null and the getter's
                    // deserialization right after the conversion would throw.
                    SerializeDataValidationResultListToString();
                }
            }
		}

		/// <summary>
		/// convert the information in a short xml from a folder object into the folder object in long xml
		/// </summary>
		/// <param name="fileListFolder">shart dmv folder element</param>
		/// <param name="resultListFolder">long dmv folder element</param>
		private void ConvertFoldersRecursively(Valvavel.BtrValidation.Core.Xsd.FileList.Folder fileListFolder, Folder resultListFolder) {
			// The casts map enums by numeric value, so they depend on matching member order:
			// tAction (validate, copy) and tOnError agree in both namespaces. The result
			// tFolderType adds additional only at the end, so a converted folder is never typed
			// additional.
			resultListFolder.Action = (Valvavel.BtrValidation.Core.Xsd.ResultList.tAction)fileListFolder.Action;
			resultListFolder.Active = fileListFolder.Active;
			resultListFolder.ActiveSpecified = fileListFolder.ActiveSpecified;
			resultListFolder.Additional = false;	// false, since it is in the file list
			resultListFolder.Guid = fileListFolder.Guid;
			resultListFolder.Id = fileListFolder.Id;
			resultListFolder.IdSpecified = fileListFolder.IdSpecified;
			resultListFolder.LastAccess = fileListFolder.LastAccess;
			resultListFolder.LastAccessSpecified = fileListFolder.LastAccessSpecified;
			resultListFolder.Optional = fileListFolder.Optional;
			resultListFolder.OptionalSpecified = fileListFolder.OptionalSpecified;
			resultListFolder.Path = fileListFolder.Path;
			resultListFolder.Sample = fileListFolder.Sample;
			resultListFolder.SampleSpecified = fileListFolder.SampleSpecified;
			resultListFolder.Type = (Valvavel.BtrValidation.Core.Xsd.ResultList.tFolderType)fileListFolder.Type;
			if ( resultListFolder.Type == Valvavel.BtrValidation.Core.Xsd.ResultList.tFolderType.company ) {
				// Keyed by the file-list Id, which equals the result folder's Id copied above;
				// GetCompanyName depends on that equality.
				_companyNodeHashtable.Add( fileListFolder.Id, fileListFolder );
			}
			resultListFolder.Version = fileListFolder.Version;

			if (fileListFolder.AdditionalInfo != null) {
				resultListFolder.AdditionalInfo = new Valvavel.BtrValidation.Core.Xsd.ResultList.FolderAdditionalInfo();
				if (fileListFolder.AdditionalInfo.Any != null) {
					// Only the array is new; the XmlElement objects are the same references as in
					// the file list.
					resultListFolder.AdditionalInfo.Any = new System.Xml.XmlElement[fileListFolder.AdditionalInfo.Any.Length];
					for (int i = 0; i < fileListFolder.AdditionalInfo.Any.Length; i++) {
						resultListFolder.AdditionalInfo.Any[i] = fileListFolder.AdditionalInfo.Any[i];
					}
				}
			}
			
			// Converted folders always get a File array, empty when the file list has none, so
			// later code can read File.Length without a null check.
			int nofFile = 0;
			if (fileListFolder.File != null) {
				nofFile = fileListFolder.File.Length;
			}
			resultListFolder.File = new FolderFile[nofFile];
			for (int i = 0 ; i < nofFile ; i++) {
				resultListFolder.File[i] = new FolderFile();
				resultListFolder.File[i].Additional = false;
				if (fileListFolder.File != null) {
					resultListFolder.File[i].Optional = fileListFolder.File[i].Optional;
					resultListFolder.File[i].OptionalSpecified = fileListFolder.File[i].OptionalSpecified;
					resultListFolder.File[i].OnError = (Valvavel.BtrValidation.Core.Xsd.ResultList.tOnError)fileListFolder.File[i].OnError;

					resultListFolder.File[i].FileInfo = new FolderFileFileInfo();
					// The text content of the file-list File element becomes the result FileName.
					resultListFolder.File[i].FileInfo.FileName = fileListFolder.File[i].Value;
				}
			}

			// Leaf folders keep Folder1 null, unlike File.
			if (fileListFolder.Folder1 == null)
				return;

			int nofFolder = fileListFolder.Folder1.Length;
			resultListFolder.Folder1 = new Folder[nofFolder];
			for (int i = 0 ; i < nofFolder ; i++) {
				resultListFolder.Folder1[i] = new Folder();
				ConvertFoldersRecursively(fileListFolder.Folder1[i], resultListFolder.Folder1[i]);
			}
		}

		#region miscellaneous helper functions

		/// <summary>
		/// set current time in TimeStamp field of the file list
		/// </summary>
		/// <param name="timeStamp">current time</param>
		internal void SetFileListSenderInfoTimeStamp(DateTime timeStamp) {
			// The getter returns a freshly parsed copy, so the timestamp only persists because the
			// setter below re-serializes it into _fileListRaw.
			var dvFileList = FileList;
			
			dvFileList.SenderInfo.Timestamp = timeStamp;
			dvFileList.SenderInfo.TimestampSpecified = true;

			FileList = dvFileList;		// trigger serialization
		}

		/// <summary>
		/// validate a text against an xsd
		/// </summary>
		/// <param name="text">xml content</param>
		/// <param name="xsdPath">path to xsd</param>
		internal static void ValidateXml(String text, String xsdPath) {
			_xmlValidationErrorList = new List<String>();
			_validationLine = 0;

			// With no schema file, the method returns without any validation and throws nothing.
			if (!File.Exists(xsdPath)) {
				return;
			}

			StringReader sr = new StringReader(text);

			XmlReaderSettings settings = new XmlReaderSettings();
			settings.ValidationType = System.Xml.ValidationType.Schema;
			// Warnings are reported to the handler, but the handler keeps only errors, so warnings
			// never cause a throw.
			settings.ValidationFlags = 
				System.Xml.Schema.XmlSchemaValidationFlags.ReportValidationWarnings;
			settings.ValidationEventHandler += 
				new System.Xml.Schema.ValidationEventHandler(settings_ValidationEventHandler);
			settings.Schemas.Add("", xsdPath);
			XmlReader reader = XmlReader.Create(sr, settings);

			// -- Loop through the XML.
			try {
				// Validation happens as the document is read, so the whole text must be consumed.
				// Malformed XML throws XmlException directly from Read and skips the error list.
				while(reader.Read())
				{
					_validationLine += 1;
				}
			} finally {
				reader.Close();
			}
			
			// Messages are joined with newlines and no trailing newline; for errors "A" and "B"
			// the message is "A", a newline, then "B".
			if (_xmlValidationErrorList.Count > 0) {
				String[] errors = _xmlValidationErrorList.ToArray();
                String errorMessage = "";
                for (int i = 0; i < errors.Length - 1; i++)
                {
                    errorMessage += errors[i] + Environment.NewLine;
                }
                errorMessage += errors[errors.Length - 1];

				throw new XmlException(errorMessage);		// let somebody handle this	
			}
		}

		static void settings_ValidationEventHandler(object sender, ValidationEventArgs e) {
			// Only Error severity is recorded; Warning events are dropped.
			if (e.Severity == System.Xml.Schema.XmlSeverityType.Error) {
				_xmlValidationErrorList.Add("XmlValidation Error in line " + _validationLine + ": " + e.Message);
			}
		}

		/// <summary>
		/// return the number of nodes in the file list
		/// </summary>
		/// <returns>number of nodes (-1 on error)</returns>
		internal int GetFileNodeCount() {
			// Parses _fileListRaw again rather than using _fileList. Any failure, including a null
			// raw string, returns -1, which callers must tell apart from a real count of 0.
			try {
				XmlDocument xDoc = new XmlDocument();
				StringReader sr = new StringReader( _fileListRaw );
				XmlReader reader = XmlReader.Create( sr );
				xDoc.Load(reader);

				// XPath with no prefix matches File elements at any depth, but only those in no
				// namespace.
				var nodes = xDoc.SelectNodes("//File");

				return nodes.Count;

			} catch (Exception) {
				return -1;
			}
		}

		/// <summary>
		/// return the number of company nodes in the file list
		/// </summary>
		/// <returns>number of company nodes (-1 on error)</returns>
		internal int GetCompanyNodeCount() {
			try {
				XmlDocument xDoc = new XmlDocument();
				StringReader sr = new StringReader( _fileListRaw );
				XmlReader reader = XmlReader.Create( sr );
				xDoc.Load(reader);

				// Counts Folder elements whose Type attribute is exactly company; the XPath
				// comparison is case-sensitive.
				var nodes = xDoc.SelectNodes("//Folder[@Type='company']");

				return nodes.Count;
			} catch (Exception) {
				return -1;
			}
		}

		/// <summary>
		/// return the company name of folder in _companyNodeHashtable matching the parameter
		/// </summary>
		/// <param name="companyFolder">element from Result file tree</param>
		/// <returns>company name (null if not available)</returns>
		internal String GetCompanyName(Folder companyFolder) {
			String companyName = null;
			// The Hashtable indexer returns null for a missing key, so an unknown Id yields null
			// instead of throwing.
			Valvavel.BtrValidation.Core.Xsd.FileList.Folder fileListFolder = (Valvavel.BtrValidation.Core.Xsd.FileList.Folder)_companyNodeHashtable[companyFolder.Id];
			if (fileListFolder != null)
				if (fileListFolder.CompanyNameSpecified)
				    companyName = fileListFolder.CompanyName;
			return companyName;
		}

		/// <summary>
		/// add a folder to the result list
		/// </summary>
		/// <param name="folder">parent node in the result list to add the folders to</param>
		/// <param name="fullPath">full path to directory to be added</param>
		internal void AddAdditionalFileToResultList(Folder folder, String fullPath) {
			// Only the last path segment is stored; for a path ending in "b.btw" the entry's
			// FileName is "b.btw".
			String fileName = Path.GetFileName(fullPath);

			if (folder.File == null) {
				folder.File = new FolderFile[0];
			} else {
				// search for existing file (only if btw)
				if (Path.GetExtension(fileName).ToLower() == ".btw") {
					foreach (FolderFile ff in folder.File) {
						if (String.Compare(ff.FileInfo.FileName, fileName, true) == 0) {
							return;		// already existing
						}
					}
				}
			}
			// Arrays cannot grow, so each addition copies the existing entries into a new array
			// one longer and puts the new file last.
			FolderFile[] old = folder.File;
			folder.File = new FolderFile[old.Length + 1];
			old.CopyTo(folder.File, 0);
			FolderFile file = new FolderFile();
			file.FileInfo = new FolderFileFileInfo();
			file.FileInfo.FileName = fileName;
			file.FileInfo.Exists = true;
			// Additional true with AdditionalSpecified marks the entry as found on disk rather
			// than listed in the file list.
			file.Additional = true;
			file.AdditionalSpecified = true;
			file.Optional = false;
			file.OptionalSpecified = false;
			folder.File[folder.File.Length - 1] = file;
		}

		/// <summary>
		/// add a folder to the parent node and return the new element
		/// </summary>
		/// <param name="parentFolder">parent node in the result list to add the folders to</param>
		/// <param name="folderPath">path to directory to be added</param>
		/// <returns>the folder element</returns>
		internal Folder AddAdditionalFolderToResultList(Folder parentFolder, String folderPath) {
			// The new folder is built before the duplicate check and is discarded if a match is
			// found.
			Folder folder = new Folder();
			folder.Type = tFolderType.additional;
			folder.Path = folderPath;
			folder.Additional = true;
			folder.AdditionalSpecified = true;
			folder.Exists = true;
			folder.OptionalSpecified = false;
			folder.LastAccessSpecified = false;
			folder.SampleSpecified = false;
			if (parentFolder.Folder1 == null) {
				parentFolder.Folder1 = new Folder[0];
			} else {
				foreach (var fol in parentFolder.Folder1) {
					// Paths are compared case-insensitively, and the existing folder is returned
					// so callers can keep adding children to it.
					if (String.Compare(fol.Path, folderPath, true) == 0) {
						return fol;		// already existing
					}
				}
			}
			Folder[] old = parentFolder.Folder1;
			parentFolder.Folder1 = new Folder[old.Length + 1];
			old.CopyTo(parentFolder.Folder1, 0);
			parentFolder.Folder1[parentFolder.Folder1.Length - 1] = folder;
			return folder;
		}

		#endregion

		#region property accessors

		internal String ResultListRaw {
			// Setting this bypasses _resultList; the next ResultList get parses the new text, and
			// setting null makes that get rebuild from the file list.
			get { return _resultListRaw; }
			set { _resultListRaw = value; }
		}

		internal DataValidationFileList FileList {
			// Every get returns a new instance, so two gets in a row give distinct objects.
			get { DeserializeDataValidationFileListFromString(); return _fileList; }
			set { _fileList = value; SerializeDataValidationFileListToString(); }
		}

		internal DataValidationResultList ResultList {
			get {
				// Conversion runs only once per null raw string; after that, edits to a returned
				// object are lost on the next get unless passed back through the setter.
				if (_resultListRaw == null)
					ConvertFileListToResultList();
				DeserializeDataValidationResultListFromString(); 
				return _resultList;
			}
			// Serializing immediately keeps _resultListRaw in step, since the getter reads from
			// it.
			set { _resultList = value; SerializeDataValidationResultListToString(); }
		}

        internal String AppShort
        {
            get { return _appShort; }
        }

        internal String FileListSerializationPath
        {
            get { return _fileListSerializationPath; }
        }

        internal String ResultListSerializationPath
        {
            get { return _resultListSerializationPath; }
        }

        internal String ResultListWithCompanyNamesSerializationPath
        {
            get { return _resultListWithCompanyNamesSerializationPath; }
        }

		#endregion
	}

	// -------------------------------------------

	/// <summary>
	/// index for items in file list, maintained in symetrical order
	/// </summary>
	internal enum FileListItems {
		/// <summary>
		/// Each member has an explicit value from 0 to 7, so the numbers do not depend on
		/// declaration order; a new member needs an unused value.
		/// </summary>
		SenderInfo = 0,
		SenderInfoTimeStamp = 1,
		SenderInfoProductInfo = 2,
		SenderInfoVersion = 3,
		SenderInfoApplication = 4,
		Versions = 5,
		VersionsVersion = 6,
		VersionsVersionYear = 7,
	};
}
