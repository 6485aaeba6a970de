namespace Lannetra.Components.Elster.Objects {

	#region Using Directives

	using System;
	using Lannetra.Components.Elster.Interfaces;

	#endregion // Using Directives

	/// <summary>
	/// Represents a single COS certificate.
	/// </summary>
	public class Certificate : ICertificate {

		#region Properties

		/// <summary>
		/// Gets the issue date of the certificate.
		/// </summary>
		/// <value>
		/// A <see cref="DateTime" /> value representing the date when the certificate was issued.
		/// </value>
		public DateTime IssueDate { get; internal set; }

		/// <summary>
		/// Gets the valid until date of the certificate.
		/// </summary>
		/// <value>
		/// A <see cref="DateTime" /> value representing the date until the certificate is valid.
		/// </value>
		public DateTime ValidUntil { get; internal set; }

		/// <summary>
		/// Gets the MD5 encoded public key of the certificate.
		/// </summary>
		/// <value>
		/// A <see cref="string" /> value representing the certificate public key in MD5 encoding.
		/// </value>
		public string PublicKeyMd5 { get; internal set; }

		/// <summary>
		/// Gets the SHA1 encoded public key of the certificate.
		/// </summary>
		/// <value>
		/// A <see cref="string" /> value representing the certificate public key in SHA1 encoding.
		/// </value>
		public string PublicKeySha1 { get; internal set; }

		/// <summary>
		/// Gets the type of the identification.
		/// </summary>
		/// <value>
		/// A <see cref="IdentificationType" /> representing the identification type.
		/// </value>
		public IdentificationType IdentType { get; internal set; }

		/// <summary>
		/// Gets the validation state for this certificate.
		/// </summary>
		/// <value>
		/// A <see cref="CertificateValidationDateState"/> representing the validation state for this certificate.
		/// </value>
		public CertificateValidationDateState ValidationDateState { get; internal set; }

		/// <summary>
		/// Gets a value indicating whether this instance is a test certificate.
		/// </summary>
		/// <value>
		/// A <see cref="bool"/> value determining if this is a test certificate or not.
		/// </value>
		public bool TestUse { get; internal set; }

		#endregion // Properties

	}

}
