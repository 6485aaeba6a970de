namespace Lannetra.Components.Registration.Wizard
{
	/// <summary>
	/// The result the webbrowser sends
	/// </summary>
	public enum RegistrationResult
	{
		/// <summary>
		/// Unknown result
		/// </summary>
		Unknown,
			/// <summary>
			/// Registered
			/// </summary>
			Success,
			/// <summary>
			/// product already registered
			/// </summary>
			Declined,
			/// <summary>
			/// Later pressed
			/// </summary>
			Later,
			/// <summary>
			/// User pressed Cancel
			/// </summary>
			Canceled,
			/// <summary>
			/// ocx returned error
			/// </summary>
			Error,
      /// <summary>
      /// A internal error from the Registration Portal
      /// </summary>
      ErrorWeb,
	}
}
