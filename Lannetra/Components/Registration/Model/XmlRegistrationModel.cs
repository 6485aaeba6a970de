using System;

namespace Lannetra.Components.Registration.Model
{
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Xml.Serialization;

    /// <summary>
    /// Archives a user with every product that he registered.
    /// </summary>
    [Serializable]
    public class XmlRegistrationModel
    {
        /// <summary>
        /// Products has only a getter, so XmlSerializer fills this existing collection when
        /// reading. The field must therefore be initialised here.
        /// </summary>
        private Collection<XmlProductModel> _products = new Collection<XmlProductModel>();

        /// <summary>
        /// Gets or sets the client model.
        /// </summary>
        /// <value>
        /// The user.
        /// </value>
        public XmlClientModel ClientModel { get; set; }

        /// <summary>
        /// Gets the products.
        /// </summary>
        /// <value>
        /// The products.
        /// </value>
        public Collection<XmlProductModel> Products
        {
            get { return _products;}
        }

        /// <summary>
        /// Reads from file.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <returns>an instance of <see cref="XmlRegistrationModel"/></returns>
        public static XmlRegistrationModel ReadFromFile(string filePath)
        {
            // A missing file, an unreadable file and malformed XML all return null.
            if(!File.Exists(filePath))
            {
                return null;
            }

            try
            {
                using (var stream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(XmlRegistrationModel));
                    return serializer.Deserialize(stream) as XmlRegistrationModel;
                }
            }
            catch (IOException)
            {
                return null;
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }

        /// <summary>
        /// Writes to file.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        public void WriteToFile(string filePath)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(filePath));
                // Create truncates the old file. On any failure the partial file is deleted and a
                // failed delete is ignored, so no error reaches the caller and the earlier
                // contents may be lost.
                using (var stream = new FileStream(filePath, FileMode.Create, FileAccess.Write))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(XmlRegistrationModel));
                    serializer.Serialize(stream, this);
                }
            }
            catch (IOException)
            {
                try
                {
                    File.Delete(filePath);
                }
                catch (IOException)
                {
                    return;
                }
            }
            catch (InvalidOperationException)
            {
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
    }
}
