using Valvavel.ServiceCloud.Services.TaxIdNumber.Contracts;

namespace Valvavel.ServiceCloud.Services.TaxIdNumber.Model
{
	/// <summary>
	/// Implements functionality of a <see cref="ILegalForm"/>
	/// </summary>
	public class LegalForm : ILegalForm
	{
		/// <summary>
		/// Plain data holder with no validation. Name and DisplayName may hold a placeholder while
		/// LegalFormValue stays empty, so callers should store LegalFormValue and show DisplayName.
		/// </summary>
		private string _name;

		private string _extendedName;

		private string _displayName;

		private string _legalFormValue;

		/// <summary>
		/// Initializes a new instance of the <see cref="LegalForm"/> class.
		/// </summary>
		public LegalForm(string name, string extendedName, string displayName, string legalFormValue)
		{
			Name = name;
			ExtendedName = extendedName;
			DisplayName = displayName;
			LegalFormValue = legalFormValue;
		}

		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>The name.</value>
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}

		/// <summary>
		/// Gets or sets the extended name.
		/// </summary>
		/// <value>The extended name.</value>
		public string ExtendedName
		{
			get
			{
				return _extendedName;
			}
			set
			{
				_extendedName = value;
			}
		}

		/// <summary>
		/// Gets or sets the display name.
		/// </summary>
		/// <value>The display name.</value>
		public string DisplayName
		{
			get
			{
				return _displayName;
			}
			set
			{
				_displayName = value;
			}
		}

		/// <summary>
		/// Gets or sets the legal form value.
		/// </summary>
		/// <value>The legal form value.</value>
		public string LegalFormValue
		{
			get
			{
				return _legalFormValue;
			}
			set
			{
				_legalFormValue = value;
			}
		}
	}
}
