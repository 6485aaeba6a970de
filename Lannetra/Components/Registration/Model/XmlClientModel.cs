/*
 * Stores a client's contact details in XML, with each field encrypted by Windows DPAPI for the
 * current user. The ClientModel constructor turns every text field into a protected byte array.
 * The parameterless constructor lets XmlSerializer rebuild the object. WriteToFile and
 * ReadFromFile move the whole object to and from disk. Because the scope is CurrentUser, the
 * stored bytes can be decrypted only under the same Windows account that wrote them. File errors
 * are absorbed: a failed write deletes the file, and a failed read returns null.
 */
using System;

namespace Lannetra.Components.Registration.Model
{
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Xml.Serialization;
    using System.Text;
    using System.Security.Cryptography;
    using System.Globalization;

    /// <summary>
    /// User information within the xml.
    /// </summary>
    [Serializable]
    public class XmlClientModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="XmlClientModel"/> class.
        /// </summary>
        public XmlClientModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlClientModel"/> class.
        /// </summary>
        /// <param name="clientModel">The client model.</param>
        public XmlClientModel(ClientModel clientModel)
        {
            // Rejects a null model up front; individual null or empty fields are allowed and
            // become encrypted empty text.
            if (clientModel == null)
            {
                throw new ArgumentNullException("clientModel");
            }

            this.Company = Protect(clientModel.Company);
            this.FirstName = Protect(clientModel.FirstName);
            this.LastName = Protect(clientModel.LastName);
            this.Telephone = Protect(clientModel.Telephone);
            this.Address = Protect(clientModel.Address);
            this.PostalCode = Protect(clientModel.PostalCode);
            this.City = Protect(clientModel.City);
            this.Country = Protect(clientModel.Country);
            this.Salutation = Protect(clientModel.Salutation);
            this.Title = Protect(clientModel.Title);
            this.Industry = Protect(clientModel.Industry);
            this.Email = Protect(clientModel.Email);
            // Subscription is turned into text with the invariant culture so the stored value does
            // not depend on the user's locale, then protected like the other fields.
            this.Subscription = Protect(Convert.ToString(clientModel.Subscription, CultureInfo.InvariantCulture));

        }

        /// <summary>
        /// XmlSerializer writes byte arrays as base64 text, so each protected field round-trips
        /// through the XML unchanged; the same applies to every property below.
        /// </summary>
        [SuppressMessage(
            "Microsoft.Performance",
            "CA1819:PropertiesShouldNotReturnArrays",
            Justification = "Value is serialized as an array of bytes in the xml")]        
        public Byte[] Company { get; set; }
        
        [SuppressMessage(
            "Microsoft.Performance",
            "CA1819:PropertiesShouldNotReturnArrays",
            Justification = "Value is serialized as an array of bytes in the xml")]
        public Byte[] FirstName { get; set; }
        
        [SuppressMessage(
            "Microsoft.Performance",
            "CA1819:PropertiesShouldNotReturnArrays",
            Justification = "Value is serialized as an array of bytes in the xml")]
        public Byte[] LastName { get; set; }
        
        [SuppressMessage(
            "Microsoft.Performance",
            "CA1819:PropertiesShouldNotReturnArrays",
            Justification = "Value is serialized as an array of bytes in the xml")]
        public Byte[] Telephone { get; set; }
        
        [SuppressMessage(
            "Microsoft.Performance",
            "CA1819:PropertiesShouldNotReturnArrays",
            Justification = "Value is serialized as an array of bytes in the xml")]
        public Byte[] Address { get; set; }
        
        [SuppressMessage(
            "Microsoft.Performance",
            "CA1819:PropertiesShouldNotReturnArrays",
            Justification = "Value is serialized as an array of bytes in the xml")]
        public Byte[] PostalCode { get; set; }
        
        [SuppressMessage(
            "Microsoft.Performance",
            "CA1819:PropertiesShouldNotReturnArrays",
            Justification = "Value is serialized as an array of bytes in the xml")]
        public Byte[] City { get; set; }
        
        [SuppressMessage(
            "Microsoft.Performance",
            "CA1819:PropertiesShouldNotReturnArrays",
            Justification = "Value is serialized as an array of bytes in the xml")]
        public Byte[] Country { get; set; }
        
        [SuppressMessage(
            "Microsoft.Performance",
            "CA1819:PropertiesShouldNotReturnArrays",
            Justification = "Value is serialized as an array of bytes in the xml")]
        public Byte[] Salutation { get; set; }
        
        [SuppressMessage(
            "Microsoft.Performance",
            "CA1819:PropertiesShouldNotReturnArrays",
            Justification = "Value is serialized as an array of bytes in the xml")]
        public Byte[] Title { get; set; }
        
        [SuppressMessage(
            "Microsoft.Performance",
            "CA1819:PropertiesShouldNotReturnArrays",
            Justification = "Value is serialized as an array of bytes in the xml")]
        public Byte[] Industry { get; set; }
        
        [SuppressMessage(
            "Microsoft.Performance",
            "CA1819:PropertiesShouldNotReturnArrays",
            Justification = "Value is serialized as an array of bytes in the xml")]
        public Byte[] Email { get; set; }
        
        [SuppressMessage(
            "Microsoft.Performance",
            "CA1819:PropertiesShouldNotReturnArrays",
            Justification = "Value is serialized as an array of bytes in the xml")]
        public Byte[] Subscription { get; set; }


        /// <summary>
        /// Writes to file.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        public void WriteToFile(string filePath)
        {
            try
            {
                // Creates any missing folders on the path and does nothing if they already exist.
                Directory.CreateDirectory(Path.GetDirectoryName(filePath));
                // FileMode.Create truncates an existing file, so a failure partway through
                // serialization can leave a partial document.
                using (var fs = new FileStream(filePath, FileMode.Create, FileAccess.Write))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(XmlClientModel));
                    serializer.Serialize(fs, this);
                }
            }
            catch (IOException)
            {
                // Deletes that partial file so a later ReadFromFile finds no file rather than a
                // broken one. If deletion also fails, the method gives up without reporting
                // anything.
                try
                {
                    File.Delete(filePath);
                }
                catch(IOException)
                {
                    return;
                }
            }
            catch(InvalidOperationException)
            {
                // XmlSerializer reports serialization failures as InvalidOperationException, and
                // these are handled exactly like I/O errors.
                try
                {
                    File.Delete(filePath);
                }
                catch (IOException)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Reads from file.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <returns>an instance of <see cref="XmlClientModel"/></returns>
        public static XmlClientModel ReadFromFile(string filePath)
        {
            // A missing file is the normal first-run case and returns null without an exception.
            if (!File.Exists(filePath))
            {
                return null;
            }

            try
            {
                using (var fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(XmlClientModel));
                    // Malformed or mismatched XML makes Deserialize throw
                    // InvalidOperationException, which is caught below, so every failure reaches
                    // the caller as null.
                    return serializer.Deserialize(fs) as XmlClientModel;
                }
            }
            catch (IOException)
            {
                return null;
            }
            catch(InvalidOperationException)
            {
                return null;
            }
        }

        /// <summary>
        /// Turns text into a DPAPI blob. The string is encoded as UTF-16 through Encoding.Unicode,
        /// no additional entropy is supplied, and the key is tied to the current user. Null is
        /// first mapped to an empty string because GetBytes rejects null.
        /// </summary>
        private static byte[] Protect(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                text = "";
            }

            return ProtectedData.Protect(Encoding.Unicode.GetBytes(text), null, DataProtectionScope.CurrentUser);
        }
    }
}
