namespace Lannetra.Components.Elster.Objects {

	#region Using Directives

	using Lannetra.Components.Elster.Interfaces;

	#endregion // Using Directives

	/// <summary>
	/// Provides informations about a COS certificate with associated encryption certificate.
	/// </summary>
	public class CertificateCharacteristics : ICertificateCharacteristics {

		#region Properties

		/// <summary>
		/// Gets the ICertificate object containing information about the signature certificate.
		/// </summary>
		/// <value>
		/// A <see cref="ICertificate" /> object representing the signature certificate.
		/// </value>
		public ICertificate SignatureCertificate { get; internal set; }


		/// <summary>
		/// Gets the ICertificate object containing information about the encryption certificate.
		/// </summary>
		/// <value>
		/// A <see cref="ICertificate" /> object representing the encryption certificate.
		/// </value>
		public ICertificate EncodingCertificate { get; internal set; }

		/// <summary>
		/// Gets the type of the certificate.
		/// </summary>
		/// <value>
		/// A <see cref="CertificateType" /> representing the type of the certificate.
		/// </value>
		/// <seealso cref="CertificateType" />
		public CertificateType Type { get; internal set; }

		/// <summary>
		/// Gets the path to the certificate.
		/// </summary>
		/// <value>
		/// A <see cref="string" /> representing the path to the certificate file.
		/// </value>
		public string CertificatePath { get; internal set; }

		/// <summary>
		/// Gets the name of the certificate.
		/// </summary>
		/// <value>
		/// A <see cref="string" /> representing the name of the certificate.
		/// </value>
		public string CertificateName { get; internal set; }

		#endregion // Properties

	}

}
