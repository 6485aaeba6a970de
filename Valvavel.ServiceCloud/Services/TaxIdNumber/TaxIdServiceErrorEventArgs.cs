using System;

namespace Valvavel.ServiceCloud.Services.TaxIdNumber
{
	/// <summary>
	/// Represents the errorlist (unknown error, cancel error, .....) that can occure.
	/// </summary>
	public enum ErrorCode
	{
		/// <summary>
		/// The operation has been completed successful.
		/// </summary>
		None = 0,

		/// <summary>
		/// An unknown error has occurred.
		/// </summary>
		UnknownError,


		/// <summary>
		/// The service has been called in offline state.
		/// </summary>
		Offline,

		/// <summary>
		/// We cannot connect to the service HCEE 2.0.
		/// </summary>
		ConnectFailure,

		/// <summary>
		/// The request has been exceeds its timeout threshold.
		/// </summary>
		Timeout,

		/// <summary>
		/// The service is expired.
		/// </summary>
		ServiceExpired,

		/// <summary>
		/// The service is in grace period.
		/// </summary>
		ServiceGracePeriod,

		/// <summary>
		/// The service has no registered account.
		/// </summary>
		ServiceNoAccount
	}

	/// <summary>
	/// Specify the argument of an error event.
	/// </summary>
	public class ErrorEventArgs : EventArgs
	{
		private ErrorCode _error;
		/// <summary>
		/// Starts as an empty string, so ErrorDescription is not null unless a caller sets it to
		/// null.
		/// </summary>
		private string _errorDescription = string.Empty;

		/// <summary>
		/// Initializes a new instance of the <see cref="ErrorEventArgs"/> class.
		/// </summary>
		/// <param name="error"></param>
		internal ErrorEventArgs(ErrorCode error)
		{
			Error = error;
		}

		/// <summary>
		/// Gets or sets the error.
		/// </summary>
		/// <value>The error.</value>
		public ErrorCode Error
		{
			get
			{
				return _error;
			}
			set
			{
				_error = value;
			}
		}

		/// <summary>
		/// Gets or sets the error descirption.
		/// </summary>
		/// <value>The error description.</value>
		public string ErrorDescription
		{
			get
			{
				return _errorDescription;
			}
			set
			{
				_errorDescription = value;
			}
		}
	}
}
