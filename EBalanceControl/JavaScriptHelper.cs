namespace EBalanceControl
{
    #region Usings

	using System;
    using System.IO;
	using System.Text;
	using System.Runtime.Serialization.Json;

	#endregion

	/// <summary>
	/// Stellt Methoden für die Konvertierung von Objekten von und nach Json-Formatierung zur Verfügung welche in
	/// Verbindung mit JavaScript verwendet werden.
	/// </summary>
	public static class JavaScriptHelper
	{
		/// <summary>
		/// Serialisiert ein Objekt in einen String im JSON-Format
		/// </summary>

		public static string JsonSerializer<T>(T value)
		{
			// The contract comes from the static type T, not the runtime type. An object passed as
			// a base type is written with the base contract unless known types are declared.
			var serializer = new DataContractJsonSerializer(typeof(T));
			using (var stream = new MemoryStream())
			{
				serializer.WriteObject(stream, value);
				// The output is decoded as UTF-8, the same encoding JsonDeserialize uses for
				// input. Keep both sides matched so strings round-trip.
				return Encoding.UTF8.GetString(stream.ToArray());
			}
		}

		/// <summary>
		/// Deserialisiert ein Objekt aus einem String im JSON-Format
		/// </summary>

		public static T JsonDeserialize<T>(string value)
		{
			var serializer = new DataContractJsonSerializer(typeof(T));
			// The JSON text is re-encoded as UTF-8 before reading, mirroring JsonSerializer. A
			// null value fails here, before any parsing.
			using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(value)))
			{
				return (T)serializer.ReadObject(stream);
			}
		}
	}
}
