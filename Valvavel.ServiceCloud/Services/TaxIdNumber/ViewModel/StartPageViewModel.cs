using Valvavel.ServiceCloud.Services.TaxIdNumber.Contracts;
using Valvavel.ServiceCloud.Services.TaxIdNumber.Model;
using System;

namespace Valvavel.ServiceCloud.Services.TaxIdNumber.ViewModel
{
	/// <summary>
	/// Implements functionality of a <see cref="IStartPageViewModel"/>.
	/// </summary>
	public class StartPageViewModel : ViewModelBase, IStartPageViewModel
	{
		private const string HIDE_STARTPAGE_REGKEY = "HideStartPage";
		private const string HIDE_STARTPAGE_REGVAL_TRUE = "1";
		private const string HIDE_STARTPAGE_REGVAL_FALSE = "0";

		private bool _disableStartPage;

		#region IStartPageViewModel Members

		/// <summary>
		/// Initializes a new instance of the <see cref="StartPageViewModel"/> class.
		/// </summary>
		public StartPageViewModel()
		{
			// Only the exact string "1" hides the start page. A missing value or anything else
			// shows it.
			_disableStartPage = (Repository.ReadRegistry(HIDE_STARTPAGE_REGKEY).Equals("1") ? true : false);
		}

		/// <summary>
		/// Gets or sets a value indicating whether [disable start page].
		/// </summary>
		/// <value><c>true</c>, if start page should disapear, <c>false</c> otherwise.</value>
		public bool DisableStartPage
		{
			get
			{
				return _disableStartPage;
			}
			set
			{
				// Returning early on an unchanged value avoids a registry write and a change
				// notification.
				if (value == _disableStartPage)
				{
					return;
				}

				_disableStartPage = value;
				OnPropertyChanged("DisableStartPage");
				// The change is saved to the registry right away, so it persists even if the
				// dialog is cancelled.
				Repository.WriteRegistry(HIDE_STARTPAGE_REGKEY, _disableStartPage ? HIDE_STARTPAGE_REGVAL_TRUE : HIDE_STARTPAGE_REGVAL_FALSE);
			}
		}

		/// <summary>
		/// Gets the start page content info text.
		/// </summary>
		/// <value>The start page content info text.</value>
		public string StartPageContentInfoText
		{
			get
			{
				return Properties.Resources.StartPageContentInfoText;
			}
		}

		/// <summary>
		/// Gets the start page availability info text.
		/// </summary>
		/// <value>The start page availability info text.</value>
		public string StartPageAvailabilityInfoText
		{
			get
			{
				return Properties.Resources.StartPageAvailabilityInfoText;
			}
		}

		/// <summary>
		/// Gets the start page duration info text.
		/// </summary>
		/// <value>The start page duration info text.</value>
		public string StartPageDurationInfoText
		{
			get
			{
				return Properties.Resources.StartPageDurationInfoText;
			}
		}

		#endregion IStartPageViewModel Members
	}
}
