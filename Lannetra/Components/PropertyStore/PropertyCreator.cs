/*
 * Reads and writes one XML document per property in a file named <name>.ps, and leaves the
 * document content to PropertyDocument. Each operation opens the file, works on it and closes it
 * inside a loop driven by Retry. A sharing violation repeats the attempt after a short random
 * pause. A parse failure is retried, and on the last attempts it leads to deleting or rebuilding
 * the file or to an exception. Other I/O or access errors end with null or false, mostly after a
 * logged warning. Writers lock the file exclusively, and readers share it only with other readers.
 */
using System;
using System.Configuration;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using Valvavel.Core.Diagnostics.Logging;

namespace Lannetra.Components.PropertyStore
{
	#region PropertyCreator

	internal static class PropertyCreator
	{
		#region Nested Types

		private enum HResult
		{
			ERROR_SHARING_VIOLATION = unchecked((int)0x80070020)
		}

		#endregion

		#region Fields

		/// <summary>
		/// Pause after opening each file, read from the PropertyStore.Debug.Delay app setting; a
		/// missing or non-numeric value leaves 0, which disables the pause.
		/// </summary>
		private static readonly int DebugDelayInMilliseconds;
		private static readonly Logger ValvavelLogger;

		#endregion

		#region Constructors

		static PropertyCreator()
		{
			ValvavelLogger = LogManager.GetCurrentClassLogger();
			int.TryParse(ConfigurationManager.AppSettings["PropertyStore.Debug.Delay"], out DebugDelayInMilliseconds);
		}

		#endregion

		#region PropertyCreate

		/// <summary>
		/// Writes a new file holding the given value and returns a Property for it. With
		/// FileMode.CreateNew, an existing file raises an IOException that is not a sharing
		/// violation, so it is logged and null is returned.
		/// </summary>
		internal static Property Create(string path, string name, PropertyValue value)
		{
			Retry retry = new Retry();

			do
			{
				try
				{
					string propertyFileName = Path.Combine(path, name + ".ps");
					using (FileStream stream = new FileStream(propertyFileName, FileMode.CreateNew, FileAccess.Write, FileShare.None))
					{
						DebugDelay();

						XDocument document = PropertyDocument.CreateEmptyDocument(value.PropertyType);
						PropertyDocument.CreateProperty(document, value);
						byte[] buffer = new UnicodeEncoding().GetBytes(document.ToString());

						stream.Write(buffer, 0, buffer.Length);
						stream.SetLength(buffer.Length);
					}

					return new Property(propertyFileName, value.PropertyType, name);
				}
				catch (IOException exception)
				{
					if (IsSharingViolation(exception))
					{
						// continue in a do-while goes to the while test, so Retry still pauses and
						// counts the attempt.
						continue;
					}
					ValvavelLogger.Warn(Category.Generic, exception, "IOException on create property: " + exception.Message);
					break;
				}
				catch (System.Security.SecurityException exception)
				{
					ValvavelLogger.Warn(Category.Generic, exception, "SecurityException on create property: " + exception.Message);
					break;
				}
				catch (UnauthorizedAccessException exception)
				{
					ValvavelLogger.Warn(Category.Generic, exception, "UnauthorizedAccessException on create property: " + exception.Message);
					break;
				}
				catch (XmlException exception)
				{
					ValvavelLogger.Warn(Category.Generic, exception, "XmlException on load or create load property: " + exception.Message);
					// On the 15th and 16th attempts the unreadable file is deleted, so the next
					// CreateNew can start afresh.
					if (retry.IsNextToLastRetry())
					{
						FileInfo file = new FileInfo(Path.Combine(path, name + ".ps"));
						Delete(file);
					}
					continue;
				}

			} while (retry);

			return null;
		}

		/// <summary>
		/// Opens an existing file for reading and returns a Property typed from its document; a
		/// missing file raises a FileNotFoundException, which is logged, and null is returned.
		/// </summary>
		internal static Property Load(string path, string name)
		{
			Retry retry = new Retry();

			do
			{
				try
				{
					string propertyFileName = Path.Combine(path, name + ".ps");
					using (FileStream stream = new FileStream(propertyFileName, FileMode.Open, FileAccess.Read, FileShare.Read))
					{
						DebugDelay();
						Type type = PropertyDocument.GetTypeFromDocument(XDocument.Load(stream));
						return new Property(propertyFileName, type, name);
					}
				}
				catch (IOException exception)
				{
					if (IsSharingViolation(exception))
					{
						continue;
					}
					ValvavelLogger.Warn(Category.Generic, exception, "IOException on load property: " + exception.Message);
					break;
				}
				catch (System.Security.SecurityException exception)
				{
					ValvavelLogger.Warn(Category.Generic, exception, "SecurityException on load property: " + exception.Message);
					break;
				}
				catch (UnauthorizedAccessException exception)
				{
					ValvavelLogger.Warn(Category.Generic, exception, "UnauthorizedAccessException on load property: " + exception.Message);
					break;
				}
				catch (XmlException exception)
				{
					ValvavelLogger.Warn(Category.Generic, exception, "XmlException on load or create load property: " + exception.Message);
					// Persistent bad XML is not deleted here: the 15th failed parse throws,
					// wrapped with the file path.
					if (retry.IsNextToLastRetry())
					{
						throw new Exception("Unable to load ps file '" + Path.Combine(path, name + ".ps") + "': " + exception.Message, exception);
					}
				}

			} while (retry);

			return null;
		}

		/// <summary>
		/// Creates the file if it is absent and, under one exclusive open, either reads the stored
		/// type or writes the default value, so two callers cannot both find the file empty and
		/// write competing defaults.
		/// </summary>
		internal static Property LoadOrCreate(string path, string name, PropertyValue value)
		{
			Retry retry = new Retry();

			do
			{
				try
				{
					string propertyFileName = Path.Combine(path, name + ".ps");
					using (FileStream stream = new FileStream(propertyFileName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None))
					{
						DebugDelay();

						Type type;
						// An empty file was either just created or left empty; in both cases the
						// supplied value sets the type.
						if (stream.Length > 0)
						{
							type = PropertyDocument.GetTypeFromDocument(XDocument.Load(stream));
						}
						else
						{
							type = value.PropertyType;

							XDocument document = PropertyDocument.CreateEmptyDocument(value.PropertyType);
							PropertyDocument.CreateProperty(document, value);
							byte[] buffer = new UnicodeEncoding().GetBytes(document.ToString());

							stream.Write(buffer, 0, buffer.Length);
							stream.SetLength(buffer.Length);
						}
						return new Property(propertyFileName, type, name);
					}
				}
				catch (IOException exception)
				{
					if (IsSharingViolation(exception))
					{
						continue;
					}
					ValvavelLogger.Warn(Category.Generic, exception, "IOException on load or create property: " + exception.Message);
					break;
				}
				catch (System.Security.SecurityException exception)
				{
					ValvavelLogger.Warn(Category.Generic, exception, "SecurityException on load or create property: " + exception.Message);
					break;
				}
				catch (UnauthorizedAccessException exception)
				{
					ValvavelLogger.Warn(Category.Generic, exception, "UnauthorizedAccessException on load or create load property: " + exception.Message);
					break;
				}
				catch (XmlException exception)
				{
					ValvavelLogger.Warn(Category.Generic, exception, "XmlException on load or create load property: " + exception.Message);
					// Deleting on the 15th attempt lets the 16th attempt recreate the file empty
					// and write the default; a failure on the 16th attempt ends with null.
					if (retry.IsNextToLastRetry())
					{
						FileInfo file = new FileInfo(Path.Combine(path, name + ".ps"));
						Delete(file);
					}
				}
			} while (retry);

			return null;
		}

		/// <summary>
		/// Returns true once FileInfo.Delete completes, including for a file that is already gone,
		/// since that call does not throw for a missing file.
		/// </summary>
		internal static bool Delete(FileInfo fileInfo)
		{
			Retry retry = new Retry();

			do
			{
				try
				{
					fileInfo.Delete();
					return true;
				}
				catch (IOException exception)
				{
					if (IsSharingViolation(exception))
					{
						continue;
					}
					ValvavelLogger.Warn(Category.Generic, exception, "IOException on delete property: " + exception.Message);
					break;
				}
				catch (System.Security.SecurityException exception)
				{
					ValvavelLogger.Warn(Category.Generic, exception, "SecurityException on delete property: " + exception.Message);
					break;
				}
				catch (UnauthorizedAccessException exception)
				{
					ValvavelLogger.Warn(Category.Generic, exception, "UnauthorizedAccessException on delete property: " + exception.Message);
					break;
				}

			} while (retry);
			return false;
		}

		#endregion

		#region Set and Get Value

		/// <summary>
		/// Loads, updates and rewrites the document over one exclusive handle, so no other reader
		/// or writer sees a half-written file.
		/// </summary>
		internal static bool SetValue(FileInfo fileInfo, PropertyValue value)
		{
			Retry retry = new Retry();

			do
			{
				try
				{
					using (FileStream stream = new FileStream(fileInfo.FullName, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
					{
						DebugDelay();

						XDocument document = XDocument.Load(stream);
						PropertyDocument.CreateProperty(document, value);

						// Load has moved the position, so the stream is rewound first; SetLength
						// then drops leftover bytes, e.g. a 400-byte file rewritten with 300 bytes
						// loses its last 100.
						stream.Position = 0;
						byte[] buffer = new UnicodeEncoding().GetBytes(document.ToString());
						stream.Write(buffer, 0, buffer.Length);
						stream.SetLength(buffer.Length);
					}
				}
				catch (IOException exception)
				{
					if (IsSharingViolation(exception))
					{
						continue;
					}
					return false;
				}
				catch (System.Security.SecurityException exception)
				{
					ValvavelLogger.Warn(Category.Generic, exception, "SecurityException on set property: " + exception.Message);
					return false;
				}
				catch (UnauthorizedAccessException exception)
				{
					ValvavelLogger.Warn(Category.Generic, exception, "UnauthorizedAccessException on set property: " + exception.Message);
					return false;
				}
				catch (XmlException exception)
				{
					ValvavelLogger.Warn(Category.Generic, exception, "XmlException on load or create load property: " + exception.Message);
					// From the 15th attempt a corrupt file is deleted and rebuilt by LoadOrCreate
					// with this value; removing three characters strips ".ps", so "Speed.ps"
					// becomes "Speed".
					if (retry.IsNextToLastRetry())
					{
						Delete(fileInfo);
						LoadOrCreate(fileInfo.Directory.FullName, fileInfo.Name.Remove(fileInfo.Name.Length - 3), value);
					}
					continue;
				}
				// Reached only when the write raised no exception; every catch either returns or
				// continues to the while test.
				return true;
			} while (retry);

			return false;
		}

		/// <summary>
		/// Reads under a shared lock and returns the plain value at xpath or, with aggregate set,
		/// the aggregated value; bad XML throws on the 15th attempt, as in Load.
		/// </summary>
		internal static PropertyValue GetValue(FileInfo fileInfo, string xpath, bool aggregate = false)
		{
			Retry retry = new Retry();

			do
			{
				try
				{
					using (FileStream stream = new FileStream(fileInfo.FullName, FileMode.Open, FileAccess.Read, FileShare.Read))
					{
						DebugDelay();
						XDocument document = XDocument.Load(stream);
						return aggregate
							? PropertyDocument.ReadAggregatedProperty(document, xpath)
							: PropertyDocument.ReadProperty(document, xpath);
					}
				}
				catch (IOException exception)
				{
					if (IsSharingViolation(exception))
					{
						continue;
					}
					ValvavelLogger.Warn(Category.Generic, exception, "IOException on get property: " + exception.Message);
					break;
				}
				catch (System.Security.SecurityException exception)
				{
					ValvavelLogger.Warn(Category.Generic, exception, "SecurityException on get property: " + exception.Message);
					break;
				}
				catch (UnauthorizedAccessException exception)
				{
					ValvavelLogger.Warn(Category.Generic, exception, "UnauthorizedAccessException on get property: " + exception.Message);
					break;
				}
				catch (XmlException exception)
				{
					ValvavelLogger.Warn(Category.Generic, exception, "XmlException on load or create load property: " + exception.Message);
					if (retry.IsNextToLastRetry())
					{
						throw new Exception("Unable to load ps file '" + fileInfo.FullName + "': " + exception.Message, exception);
					}
				}

			} while (retry);

			return null;
		}

		#endregion

		#region Helper

		/// <summary>
		/// This is the only IOException that the loops treat as transient and retry.
		/// </summary>
		private static bool IsSharingViolation(IOException e)
		{
			if (Marshal.GetHRForException(e) == (int)HResult.ERROR_SHARING_VIOLATION)
			{
				return true;
			}
			return false;
		}

		private static void DebugDelay()
		{
			if (DebugDelayInMilliseconds > 0)
			{
				Thread.Sleep(DebugDelayInMilliseconds);
			}
		}

		#endregion

		#region Nested Types

		/// <summary>
		/// Used as a while condition, an instance sleeps 8 to 79 ms, counts the finished attempt
		/// and allows another while fewer than 16 have run; the first attempt has no pause.
		/// </summary>
		internal class Retry
		{
			private const int MaxRetry = 16;
			private const int MaxDelay = 80;
			private int _count;

			#region Overrides

			public static implicit operator bool(Retry retry)
			{
				Thread.Sleep(new Random().Next(8, MaxDelay));
				return (++retry._count < MaxRetry);
			}

			#endregion

			public bool IsNextToLastRetry()
			{
				// _count equals the number of finished attempts, so this is true when it is 14 or
				// 15, i.e. during the 15th and 16th attempts.
				return (_count + 2 >= MaxRetry);
			}
		}

		#endregion
	}

	#endregion

	#region PropertyNamespaces

	internal static class PropertyNamespaces
	{
		#region Fields

		public static readonly XNamespace NsPs = "urn:lannetra-tallatix-de:ps";
		public static readonly XNamespace NsDt = "urn:schemas-microsoft-com:datatypes:dt";

		#endregion
	}

	#endregion
}
