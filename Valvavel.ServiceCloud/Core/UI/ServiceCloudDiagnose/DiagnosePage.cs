/*
 * Hosts a web browser with a combo of every Link enum value, where choosing a value shows the
 * target's address and navigates the browser to it. A separate link opens a fixed page. The page
 * stores an arbitrary Data object and passes listener registration to a ChangeRequestEvents
 * helper. Each time visibility changes, the combo is set to its second entry without navigating.
 */
namespace Valvavel.ServiceCloud.Core.UI.ServiceCloudDiagnose {
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Windows.Forms;

	/// <summary>
	///  Displays Diagnose features
	/// </summary>
	public partial class DiagnosePage : UserControl, IDiagnoseView {
		/// <summary>
		///  Ctor
		/// </summary>
		public DiagnosePage() {
			InitializeComponent();

			// Created with this page as its owner, and all listener calls made through this page
			// go to it.
			_changeRequestedEvents = new ChangeRequestEvents(this);
			FillLinkCombo();
		}

		private void FillLinkCombo() {
			// The handler is detached while the list is rebuilt, because clearing can reset the
			// selection, and casting a null SelectedItem to the Link enum would throw.
			cbLinkType.SelectedIndexChanged -= cbLinkType_SelectedIndexChanged;
			cbLinkType.Items.Clear();

			foreach (Link link in Enum.GetValues(typeof(Link))) {
				cbLinkType.Items.Add(link);
			}
			cbLinkType.SelectedIndexChanged += cbLinkType_SelectedIndexChanged;
		}

		/// <see cref="IDiagnoseView.Data" />
		public object Data {
			// The value is only stored and returned; setting it raises no event.
			get {
				return _data;
			}
			set {
				_data = value;
			}
		}

		#region ChangeRequestedEvents

		private readonly ChangeRequestEvents _changeRequestedEvents;

		/// <see cref="IDiagnoseView.RegisterListener<T>" />
		[SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification =
			"By purpose"
			)]
		public void RegisterListener<T>(string propertyName, EventHandler<PropertyChangeRequestEventArgs<T>> handler) {
			// Listeners are kept per property name by the helper.
			_changeRequestedEvents.RegisterListener(propertyName, handler);
		}

		/// <see cref="IDiagnoseView.UnregisterListener<T>" />
		[SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification =
			"By purpose"
			)]
		public void UnregisterListener<T>(string propertyName, EventHandler<PropertyChangeRequestEventArgs<T>> handler) {
			_changeRequestedEvents.UnRegisterListener(propertyName, handler);
		}

		private object _data;

		#endregion

		private void lLRoach_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			// Opens a fixed page whatever the combo shows.
			webBrowser.Navigate(@"http://203.0.113.10:8080/roach/");
		}

		private void cbLinkType_SelectedIndexChanged(object sender, EventArgs e) {
		    var selected = (Link) cbLinkType.SelectedItem;
		    LinkTarget target = new LinkTarget();
		    // The label shows the target's OriginalString, and the same target is then passed to
		    // Navigate.
		    lblLinkvalue.Text = target[selected].OriginalString;
            webBrowser.Navigate(target[selected]);
		}

		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		private void DiagnosePage_VisibleChanged(object sender, EventArgs e) {
			try {
				this.cbLinkType.SelectedIndexChanged -= this.cbLinkType_SelectedIndexChanged;
				// With the handler detached, the selection moves to the second Link value without
				// changing the label or navigating, and the handler is attached again for later
				// user choices.
				this.cbLinkType.SelectedIndex = 1;
				this.cbLinkType.SelectedIndexChanged += this.cbLinkType_SelectedIndexChanged;
			} catch {
			}
		}
	}
}
