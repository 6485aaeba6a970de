using System;

namespace Lannetra.Components.Registration.Model
{
    using System.Xml.Serialization;

    /// <summary>
    /// Xml representation of a product.
    /// </summary>
    [Serializable]
    public class XmlProductModel
    {
        /// <summary>
        /// Gets or sets the serial number.
        /// </summary>
        /// <value>
        /// The serial number.
        /// </value>
        [XmlAttribute]
        public string SerialNumber { get; set; }

        /// <summary>
        /// Gets or sets the material number.
        /// </summary>
        /// <value>
        /// The material number.
        /// </value>
        [XmlAttribute]
        public string MaterialNumber { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="XmlProductModel"/> is registered.
        /// </summary>
        /// <value>
        ///   <c>true</c> if registered; otherwise, <c>false</c>.
        /// </value>
        [XmlAttribute]
        public bool Registered { get; set; }
    }
}
