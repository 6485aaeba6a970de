/*
 * Serves COM hosts as the entry point to the portal window and manages a single reusable
 * PortalWindowForm. GetCurrentWindowForm creates that form on demand, recycles it once it is
 * closing or disposed, and gives each new form the stored context help manager.
 * SetContextHelpManager should therefore be called before windows are opened, and passing null
 * disposes everything. Most public methods catch exceptions and report them through ShowException,
 * which picks the developer or customer dialog from the help manager's debug flag.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Tallatix.Common.Exceptions;
using Tallatix.Common.Exceptions.Presentation;

namespace Tallatix.Common.UI.PortalWindow
{
	[ComVisible(true)]
	[Guid("1E6927EE-59FC-413F-9A9F-32430062302D")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof(IPortalWindow40))]
	[ProgId("Tallatix.Common.UI.PortalWindow40")]
	public class PortalWindowImplementation40 : IPortalWindow40, IDisposable
	{
		/// <summary>
		/// The shared non-modal form; null until first needed and again after CloseWindow or
		/// Dispose.
		/// </summary>
		PortalWindowForm _portalWindowForm;
		LxContextHelpManagerLib.ILXContextHelpManager _contextHelpManager;

		public PortalWindowImplementation40()
		{

		}

		/// <summary>
		/// A closing form gets its exit tick run directly and is disposed, then a fresh form is
		/// built; callers should not keep an older reference. DoEvents processes pending window
		/// messages before the new form is returned.
		/// </summary>
		private PortalWindowForm GetCurrentWindowForm()
		{
			if (_portalWindowForm != null)
			{
				if (_portalWindowForm.IsClosing)
				{
					_portalWindowForm.ExitTimerTick(null, null);
					_portalWindowForm.Dispose();
					_portalWindowForm = null;
				}
			}

			if (_portalWindowForm == null || _portalWindowForm.IsDisposed)
			{
				_portalWindowForm = new PortalWindowForm();

				if (_portalWindowForm != null)
				{
					_portalWindowForm.SetContextHelpManager(_contextHelpManager);//[5502] muss auch gesetzt werden wenn ein neues Form erzeugt wird.
					System.Windows.Forms.Application.DoEvents();
				}
			}

			return _portalWindowForm;
		}

		#region IPortalWindow40 Members

		/// <summary>
		/// The raw values are rebuilt into a Message, and the form sees it first. If the form does
		/// not consume it, a key-down message (256) for Return (13) starts the search box query and
		/// one for Escape (27) closes the window. True means the message was handled. This may
		/// create a form if none exists.
		/// </summary>
		public bool RunPreProcessControlMessage(Int64 hWnd, Int32 nMes, Int32 wPar, Int32 lPar)
		{
			bool returnvalue = false;
			Message nativeMessage = System.Windows.Forms.Message.Create(new IntPtr(hWnd), nMes, new IntPtr(wPar), new IntPtr(lPar));

			PortalWindowForm currentWindow = GetCurrentWindowForm();
			if (currentWindow != null)
			{
				if (currentWindow.PreProcessControlMessage(ref nativeMessage) == System.Windows.Forms.PreProcessControlState.MessageProcessed)
				{
					returnvalue = true;
				}
				else
				{
					if ((nativeMessage.Msg == 256) && (nativeMessage.WParam.ToInt32() == 13))//Return Taste
					{
						currentWindow.StartSearchFromSearchBox();
						returnvalue = true;
					}

					if ((nativeMessage.Msg == 256) && (nativeMessage.WParam.ToInt32() == 27))//Escape Taste
					{
						currentWindow.CloseWindowByUserAction();
						returnvalue = true;
					}
				}
			}

			return returnvalue;
		}

		/// <summary>
		/// Closing also disposes the form and clears the field, so the next open call builds a new
		/// one.
		/// </summary>
		public void CloseWindow()
		{
			try
			{
				if (_portalWindowForm == null) return;
				if (_portalWindowForm.IsDisposed) return;

				_portalWindowForm.CloseWindow();
				_portalWindowForm.Dispose();
				_portalWindowForm = null;
			}
			catch (Exception ex)
			{
				this.ShowException(ex);
			}
		}

		public void OpenBusinessPortal(Int32 hwndOwner, string urlPortal)
		{
			OpenBusinessPortalEx(hwndOwner, urlPortal, false, string.Empty);
		}

		/// <summary>
		/// Modal requests use a separate temporary form that is disposed once its call returns,
		/// leaving the shared form untouched. Non-modal requests use the shared form and return
		/// early when the owner handle is that form's own handle.
		/// </summary>
		public void OpenBusinessPortalEx(Int32 hwndOwner, string urlPortal, bool bModal, string postData)
		{
			try
			{
				if (bModal)
				{
					using (PortalWindowForm portalWindowForm = new PortalWindowForm())
					{
						portalWindowForm.SetContextHelpManager(_contextHelpManager);
						portalWindowForm.OpenBusinessPortalEx(hwndOwner, urlPortal, bModal, postData);
					}
				}
				else
				{
					PortalWindowForm portalWindowForm = GetCurrentWindowForm();
					if (portalWindowForm == null) return;

					if (portalWindowForm.Handle == new IntPtr(hwndOwner)) return;

					portalWindowForm.OpenBusinessPortalEx(hwndOwner, urlPortal, bModal, postData);
				}
			}
			catch (Exception ex)
			{
				this.ShowException(ex);
			}
		}

		/// <summary>
		/// A SilentAbortException ends the request without any dialog; other exceptions are shown.
		/// </summary>
		public void OpenHip(Int32 parentwindow, PortalWindowMode mode, string urlPortal, string urlHip, string helpItemId)
		{
			try
			{
				PortalWindowForm portalWindowForm = GetCurrentWindowForm();
				if (portalWindowForm == null) return;

				if (portalWindowForm.Handle == new IntPtr(parentwindow)) return;

				portalWindowForm.OpenHip(parentwindow, mode, urlPortal, urlHip, helpItemId);
			}
			catch (SilentAbortException)
			{
				//do nothing its a SilentAbortException
			}
			catch (System.Exception ex)
			{
				this.ShowException(ex);
			}
		}

		public void OpenSearchWindow(Int32 parentwindow, string url, PortalWindowMode mode, string searchterm)
		{
			try
			{
				PortalWindowForm portalWindowForm = GetCurrentWindowForm();
				if (portalWindowForm == null) return;

				portalWindowForm.OpenSearchWindow(parentwindow, url, mode, searchterm);
			}
			catch (Exception ex)
			{
				this.ShowException(ex);
			}
		}

		/// <summary>
		/// A non-null manager only affects forms created later, since an existing form is not
		/// updated here. Null disposes the form and releases the stored manager.
		/// </summary>
		public void SetContextHelpManager(object manager)
		{
			try
			{
				if (manager != null)
				{
					_contextHelpManager = manager as LxContextHelpManagerLib.ILXContextHelpManager;
				}
				else
				{
					Dispose();
				}
			}
			catch (Exception ex)
			{
				this.ShowException(ex);
			}
		}

		/// <summary>
		/// Returns 0 when there is no live form or when reading the handle fails.
		/// </summary>
		public Int32 GetHWnd()
		{
			try
			{
				if (_portalWindowForm == null) return 0;
				if (_portalWindowForm.IsDisposed) return 0;

				return _portalWindowForm.Handle.ToInt32();
			}
			catch (Exception ex)
			{
				this.ShowException(ex);
			}

			return 0;
		}

		public void ShowWindow(Boolean bShow)
		{
			try
			{
				if (_portalWindowForm == null) return;
				if (_portalWindowForm.IsDisposed) return;
				// Showing or hiding is skipped when the visibility already matches the request.
				if (bShow == _portalWindowForm.Visible) return;

				if (bShow)
				{
					_portalWindowForm.Show();
				}
				else
				{
					_portalWindowForm.Hide();
				}
			}
			catch (Exception ex)
			{
				this.ShowException(ex);
			}
		}

		/// <summary>
		/// Cancel is returned when no form is available or when opening the advice window throws.
		/// </summary>
		public AdviceDialogResult OpenSearchOfflineAdvice(Int32 parentwindow)
		{
			AdviceDialogResult retval = AdviceDialogResult.Cancel;

			try
			{
				PortalWindowForm portalWindowForm = GetCurrentWindowForm();
				if (portalWindowForm != null)
					retval = portalWindowForm.OpenAdviceWindow(parentwindow);
			}
			catch (Exception ex)
			{
				this.ShowException(ex);
			}

			return retval;
		}

		/// <summary>
		/// The early returns keep this from creating a form, but a closing form is still recycled
		/// by GetCurrentWindowForm before the check runs.
		/// </summary>
		public void CheckAutoCloseWindow()
		{
			try
			{
				if (_portalWindowForm == null) return;
				if (_portalWindowForm.IsDisposed) return;

				PortalWindowForm portalWindowForm = GetCurrentWindowForm();
				if (portalWindowForm != null)
				{
					portalWindowForm.CheckAutoCloseWindow();
				}
			}
			catch (Exception ex)
			{
				this.ShowException(ex);
			}
		}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// The form is disposed only on the disposing path, while the COM help manager is released
		/// on either path. The manager field is cleared afterwards, so later ShowException calls
		/// use the customer dialog.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				//Verwalteten Speicher freigeben.
				if (_portalWindowForm != null)
				{
					if (!_portalWindowForm.IsDisposed)
					{
						_portalWindowForm.Dispose();
						_portalWindowForm = null;
					}
				}
			}

			if (_contextHelpManager != null)
			{
				//Nicht verwalteten Speicher freigeben.
				try
				{
					System.Runtime.InteropServices.Marshal.ReleaseComObject(_contextHelpManager);
				}
				catch (Exception ex)
				{
					this.ShowException(ex);
				}
				_contextHelpManager = null;
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion

		#region Exception Behandlung

		/// <summary>
		/// Zeigt den übergebenen Fehler an, ist im DEBUG-Modus etwas ausführlicher.
		/// </summary>
		public void ShowException(Exception ex)
		{
			//Auf ein initialisiertes _contextHelpManager ist im vorhinein nicht zu vertrauen,
			//daher ist die DEBUG-Information ausgeblendet.
			if (_contextHelpManager == null)
			{
				ExceptionDialogs.ShowExceptionToCustomer(ex);
				return;
			}

			//Prüft, ob die Exception als DebugAusgabe behandelt wird.
			if (this._contextHelpManager.IsDebug() != 0)
			{
				ExceptionDialogs.ShowExceptionToDeveloper(ex);
			}
			else
			{
				ExceptionDialogs.ShowExceptionToCustomer(ex);
			}
		}

		#endregion

		/// <summary>
		/// The dialog opens modally with no owner and is disposed when it closes; unlike the other
		/// members, exceptions here reach the caller.
		/// </summary>
		public void OpenSettingsDialog()
		{
			using (SettingsForm settingsForm = new SettingsForm())
			{
				settingsForm.ShowDialog();
			}
		}
	}
}
