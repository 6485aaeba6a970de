/*
 * Exposes a COM-visible callback object with a fixed CLSID and ProgId, through which a hosting
 * page or native client calls back into the portal window. Every member forwards its arguments
 * unchanged to the PortalWindowForm given at construction and returns that form's result. The
 * object holds no state of its own besides that form reference, so all behaviour and validation
 * belong to the form.
 */
using System;
using System.Runtime.InteropServices;

namespace Tallatix.Common.UI.PortalWindow
{
	/// <summary>
	/// ClassInterfaceType.None suppresses the generated class interface, so COM clients see only
	/// the IApplicationCallback40 members through the default interface named below.
	/// </summary>
	[ComVisible(true)]
	[Guid("C70E7F6E-2778-453F-978E-8E77BF430A29")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof(IApplicationCallback40))]
	[ProgId("Tallatix.Common.UI.ApplicationCallback40")]
	public class ApplicationCallback40 : IApplicationCallback40
	{
		/// <summary>
		/// Target of every forwarded call; set only by the constructor that takes a form, and never
		/// replaced afterwards.
		/// </summary>
		PortalWindowForm _portalWindowForm;

		/// <summary>
		/// COM activation through the ProgId needs a public parameterless constructor; this one
		/// leaves the form field unset.
		/// </summary>
		public ApplicationCallback40()
		{

		}

		public ApplicationCallback40(PortalWindowForm portalWindowForm)
		{
			_portalWindowForm = portalWindowForm;
		}


		#region IApplicationCallback40 Members

		public void OpenExternalUrl(string url)
		{
			_portalWindowForm.OpenExternalUrl(url);
		}

		public void OpenDetails(string urlDetails, string urlOpen)
		{
			_portalWindowForm.OpenDetails(urlDetails, urlOpen);
		}

		public void OpenBusinessPortal(string url)
		{
			_portalWindowForm.OpenBusinessPortal(url);
		}

		public void DoClose()
		{
			_portalWindowForm.DoClose();
		}

		public void InvokeAppAction(string command)
		{
			_portalWindowForm.InvokeAppAction(command);
		}

		public object GetHip()
		{
			return _portalWindowForm.GetHip();
		}

		/// <summary>
		/// The Int32 flag is passed through as is; how it is read is decided by the form.
		/// </summary>
		public void RefreshPage(Int32 lCheckOnlineState)
		{
			_portalWindowForm.RefreshPage(lCheckOnlineState);
		}

		/// <summary>
		/// The index argument is handed to the form untouched, as in the three portal-window
		/// methods that follow.
		/// </summary>
		public void OpenPortalWindowIDesk(string haufeindex)
		{
			_portalWindowForm.OpenPortalWindowIDesk(haufeindex);
		}

		public void OpenPortalWindowFAQ(string haufeindex)
		{
			_portalWindowForm.OpenPortalWindowFAQ(haufeindex);
		}

		public void OpenPortalWindowTopThema(string haufeindex)
		{
			_portalWindowForm.OpenPortalWindowTopThema(haufeindex);
		}

		public void OpenPortalWindowService(string haufeindex)
		{
			_portalWindowForm.OpenPortalWindowService(haufeindex);
		}

		public void ShowOfflineHelp()
		{
			_portalWindowForm.ShowOfflineHelp();
		}

		public void ShowAdviceClicked(bool userWantsOfflineHelp)
		{
			_portalWindowForm.ShowAdviceClicked(userWantsOfflineHelp);
		}

		public void SetDialogHeight(int contentHeight, int desiredHeight)
		{
			_portalWindowForm.SetDialogHeight(contentHeight, desiredHeight);
		}

		public void HideHelpAndNewsClicked(Boolean hideHelpAndNews)
		{
			_portalWindowForm.HideHelpAndNewsClicked(hideHelpAndNews);
		}

		public Boolean IsMarkedAsRead()
		{
			return _portalWindowForm.IsMarkedAsRead();
		}

		public Boolean IsViewMode()
		{
			return _portalWindowForm.IsViewMode();
		}

		public string GetToken()
		{
			return _portalWindowForm.GetToken();
		}

		public void SetToken(string token)
		{
			_portalWindowForm.SetToken(token);
		}

		/// <summary>
		/// Returns whatever object the form resolves for the service name, with no conversion here.
		/// </summary>
		public object GetIDispatchService(string service)
		{
			return _portalWindowForm.GetIDispatchService(service);
		}

		public void BusinessPlatformLogout()
		{
			_portalWindowForm.BusinessPlatformLogout();
		}

		#endregion
	}
}
