/*
 * Keeps folder settings in the ILXConfig store and per-company mail settings in an XML file under
 * the history folder. Load must run first: it normalizes both paths, loads Options.xml or builds a
 * new document with an empty Options root, and records the data path, file path and guid. The mail
 * getters and setters work on an Option element matched by that guid, with a Mail child beneath
 * it, and create both when missing. Each setter marks the document dirty, and Save writes it back
 * only then.
 */
using System;
using System.IO;
using System.Xml;
using LXCONFIGURATIONLib;

namespace Tallatix.DataExchange
{
	/// <summary>
	/// Zusammenfassung für Options.
	/// </summary>
	public class Options
	{
		public Options()
		{}

		internal void Load(ILXConfig lxConfig, String dataPath, String historyFolder, Guid guid)
		{
			//Pfade auf Konformität überprüfen
			Util.NormalizePath(ref dataPath);
			Util.NormalizePath(ref historyFolder);

			// NormalizePath has already added a trailing backslash, so the file name is joined
			// directly: "C:/Hist" gives "C:\Hist\Options.xml".
			String path = historyFolder + Util.OptionsFileName;

			try
			{
				//Konfigurationsklasse
				_lxConfig = lxConfig;
				
				//XML-Dokument erstellen
				_doc = new XmlDocument();
				// With no resolver, external resources such as DTDs or entities referenced by the
				// file are not fetched while loading.
				_doc.XmlResolver = null;

				//Datei laden
				if(File.Exists(path))
				{
					_doc.Load(path);
				}
				else
				{
					//neues Dokument erstellen
					XmlDeclaration decl = _doc.CreateXmlDeclaration("1.0", "windows-1252", null);
					// The new document exists only in memory; it reaches disk only after a setter
					// sets _dirty and Save is called.
					_doc.AppendChild(decl);
				
					//neues Tag anlegen
					XmlNode nodeOption = _doc.CreateElement("Options");
					_doc.AppendChild(nodeOption);
				}
				
				_dataPath = dataPath;
				_path = path;
				_guid = guid;
			}
			catch(Exception exc)
			{
				// After a failed load the mail getters return their defaults and the setters do
				// nothing, because each one checks _doc; the exception still reaches the caller.
				_doc = null;
				throw exc;
			}
		}

		public void Save()
		{
			// Only the mail settings live in the XML; the folder setters write straight to
			// ILXConfig and need no Save.
			if(_dirty && _doc!=null)
			{
				_doc.Save(_path);
			}
		}

		public String ImportFolder
		{
			get
			{
				//Datenaustausch Master Path
				String path = _lxConfig.GetString(0, "Datacenter40/ImportFolder", _dataPath+Util.ImportFolderName);				
				// When the stored folder no longer exists, the default (data path plus
				// "Datenimport") is returned, but the stored value is left unchanged.
				if(!Directory.Exists(path))
					path = _dataPath+Util.ImportFolderName;
				
				return path;
			}			
			set
			{
				_lxConfig.SetString(0, "Datacenter40/ImportFolder", value);
			}
		}	

		public String ExportFolder
		{
			get
			{
				//Datenaustausch Master Path
				String path = _lxConfig.GetString(0, "Datacenter40/ExportFolder", _dataPath+Util.ExportFolderName);				
				if(!Directory.Exists(path))
					path = _dataPath+Util.ExportFolderName;
				
				return path;
			}
			// The value is stored as given, without checks; the getter later falls back to the
			// default if the folder is missing.
			set
			{
				_lxConfig.SetString(0, "Datacenter40/ExportFolder", value);
			}
		}

		public bool SendAsMailBHPRO
		{
			get{
				return GetSendAsMail("BHPRO");
			}
			set
			{
				SetSendAsMail("BHPRO", value);
			}
		}

		public bool SendAsMailLGPRO
		{
			get
			{
				return GetSendAsMail("LGPRO");
			}
			set
			{
				SetSendAsMail("LGPRO", value);
			}
		}

		public String MailBHPRO {
			get{
				return GetXmlMailValue("BHPRO");
			}
			set{
				SetXmlMailValue("BHPRO", value);
			}
		}
		
		public String MailLGPRO {
			get{
				return GetXmlMailValue("LGPRO");
			}
			set{
				SetXmlMailValue("LGPRO", value);
			}
		}

		#region Private
		/// <summary>
		/// Reads a direct child of the root, falling back to the data path plus the default folder
		/// name when the node is absent or empty.
		/// </summary>
		private String GetXmlFolderValue(String nodeName, String defaultFolderName)
		{
			if(_doc!=null)
			{
				XmlNode node = _doc.DocumentElement.SelectSingleNode(nodeName);
				if(node!=null && node.InnerText.Length>0) return node.InnerText;
			}

			//return default folder
			return _dataPath + defaultFolderName;
		}

		private void SetXmlFolderValue(String nodeName, String value)
		{
			if(_doc!=null)
			{
				XmlNode node = _doc.DocumentElement.SelectSingleNode(nodeName);
				if(node!=null)
				{
					node.InnerText = value;
				}
				else
				{
					node = _doc.CreateElement(nodeName);
					node.InnerText = value;
					_doc.DocumentElement.PrependChild(node);
				}
				_dirty = true;
			}
		}

		private bool GetSendAsMail(String appName)
		{
			if(_doc!=null && _guid!=Guid.Empty)
			{
				// The attribute name is built from the application name, e.g. sendAsMailBHPRO on
				// Option[@guid="…"]/Mail. Only "1" counts as true, and any other value is false.
				XmlNode node = _doc.DocumentElement.SelectSingleNode("Option[@guid=\""+_guid.ToString("D")+"\"]/Mail/@sendAsMail"+appName);
				if(node!=null)
				{
					if(node.InnerText == "1")
					{
						return true;
					}
					else
					{
						return false;
					}
				}
			}

			return false;
		}

		private void SetSendAsMail(string appName, bool value)
		{
			if(_doc!=null && _guid!=Guid.Empty)
			{
				XmlNode nodeMail = CreateMailNode(_guid);
				
				XmlAttribute attribute = _doc.CreateAttribute("sendAsMail"+appName);
				if(value == false)
				{
					attribute.Value = "0";
				}
				else
				{
					attribute.Value = "1";
				}
				// XmlAttributeCollection.Append replaces an existing attribute of the same name,
				// so repeated calls keep a single attribute.
				nodeMail.Attributes.Append(attribute);

				_dirty = true;
			}
		}

		private String GetXmlMailValue(String appName)
		{
			if(_doc!=null && _guid!=Guid.Empty)
			{
				// Reads the element named after the application, e.g. Mail/LGPRO; an empty or
				// missing element gives "".
				XmlNode node = _doc.DocumentElement.SelectSingleNode("Option[@guid=\""+_guid.ToString("D")+"\"]/Mail/"+appName);
				if(node!=null && node.InnerText.Length>0) return node.InnerText;
			}

			return "";
		}

		private void SetXmlMailValue(String appName, String value)
		{
			if(_doc!=null && _guid!=Guid.Empty)
			{
				XmlNode nodeMail = CreateMailNode(_guid);

				XmlNode node = nodeMail.SelectSingleNode(appName);
				if(node != null)
				{
					node.InnerText = value;
				}
				else
				{
					node = _doc.CreateElement(appName);
					node.InnerText = value;
					nodeMail.AppendChild(node);
				}

				_dirty = true;
			}
		}

		/// <summary>
		/// Returns the Option element whose guid attribute matches, appending one to the root if
		/// needed; an empty guid gives null.
		/// </summary>
		private XmlNode CreateOptionNode(Guid guid)
		{
			if(_doc!=null && guid!=Guid.Empty)
			{
				//Option-Knoten erstellen falls er nicht existiert
				XmlNode node = _doc.DocumentElement.SelectSingleNode("Option[@guid=\""+guid.ToString("D")+"\"]");
				if(node == null)
				{
					node = _doc.CreateElement("Option");

					XmlAttribute attribute = _doc.CreateAttribute("guid");
					attribute.Value = guid.ToString("D");
					node.Attributes.Append(attribute);
					
					_doc.DocumentElement.AppendChild(node);
				}

				return node;
			}
			
			return null;
		}

		private XmlNode CreateMailNode(Guid guid)
		{
			if(_doc!=null && _guid!=Guid.Empty)
			{
				XmlNode nodeOption = CreateOptionNode(guid);

				//Mail-Knoten erstellen falls er nicht existiert
				XmlNode node = nodeOption.SelectSingleNode("Mail");
				if(node == null)
				{
					node = _doc.CreateElement("Mail");
					nodeOption.AppendChild(node);
				}

				return node;
			}

			return null;
		}

		private XmlDocument _doc;
		private ILXConfig _lxConfig;

		private String _dataPath = String.Empty;
		private String _path = String.Empty;
		private Guid _guid = Guid.Empty;

		private bool _dirty;

		#endregion
	}
}
