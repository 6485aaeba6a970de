/*
 * Shows web content in a form that hosts the ActiveX WebBrowser control, either modally over a
 * native parent window or as an owned child window. OpenAdvice shows the form as is, while OpenUrl
 * starts navigation first and then shows it modally. Events raised by the page resize, move,
 * retitle or close the form. When the page opens a popup, NewWindow3 creates another instance of
 * this form, passing along the same portal window, help manager and callback, and hands back its
 * browser's Application object so the popup loads there.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

namespace Tallatix.Common.UI.PortalWindow
{
	public class OfflineSearchAdvice : Form
	{
		LxContextHelpManagerLib.ILXContextHelpManager _contextHelpManager;
		ApplicationCallback40 _applicationCallback;
		PortalWindowForm _portalWindow;

		private IContainer components;
		private AxSHDocVw.AxWebBrowser _browser;

		public OfflineSearchAdvice(PortalWindowForm portalWindow, Object contextHelpManager, object applicationCallback)
		{
			InitializeComponent();

			_portalWindow = portalWindow;
			// The as casts leave a field null rather than throwing when the object is of another
			// type.
			_contextHelpManager = contextHelpManager as LxContextHelpManagerLib.ILXContextHelpManager;
			_applicationCallback = applicationCallback as ApplicationCallback40;

			this.Text = Properties.Resources.OfflineSearchAdviceTitle;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Registers the control as a top-level browser window so that named targets from
			// script can find it.
			_browser.RegisterAsBrowser = true;
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing(e);
		}

		/// <summary>
		/// Opens the offline search advice as a modal dialog
		/// </summary>
		public void OpenAdvice(Int32 parentwindow)
		{
			// The int handle becomes an IntPtr; when no NativeWindow in this process wraps it,
			// FromHandle returns null and the dialog opens without an owner.
			this.ShowDialog(NativeWindow.FromHandle(new IntPtr(parentwindow)));
		}

		/// <summary>
		/// Opens an search advice window showing the given url
		/// </summary>
		public void OpenUrl(Int32 parentwindow, string url)
		{
			object objurl = url;

			// Navigate2 takes its URL by ref as object, hence the boxed copy; navigation starts
			// before the dialog blocks in ShowDialog.
			_browser.Navigate2(ref objurl);
			this.ShowDialog(NativeWindow.FromHandle(new IntPtr(parentwindow)));
		}

		public Object OpenNewWindow(IWin32Window parentForm)
		{
			this.Show(parentForm);
			// The Application object is the browser's automation object that NewWindow3 returns
			// through ppDisp.
			return _browser.Application;
		}

		#region IWebBrowser2 Eventhandling

		private void _browser_WindowSetHeight(object sender, AxSHDocVw.DWebBrowserEvents2_WindowSetHeightEvent e)
		{
			// The difference is the form's frame outside the browser: form 760 high, browser 720
			// high, so a page request for 500 gives a form 540 high. The width handler below works
			// the same way.
			int difference = this.Height - _browser.Height;
			this.Height = e.height + difference;

		}

		private void _browser_WindowSetLeft(object sender, AxSHDocVw.DWebBrowserEvents2_WindowSetLeftEvent e)
		{
			this.Left = e.left;
		}

		private void _browser_WindowClosing(object sender, AxSHDocVw.DWebBrowserEvents2_WindowClosingEvent e)
		{
			// Lets script-driven window.close close the whole form.
			Close();
		}

		private void _browser_WindowSetResizable(object sender, AxSHDocVw.DWebBrowserEvents2_WindowSetResizableEvent e)
		{
		}

		private void _browser_WindowSetTop(object sender, AxSHDocVw.DWebBrowserEvents2_WindowSetTopEvent e)
		{
			this.Top = e.top;
		}

		private void _browser_WindowSetWidth(object sender, AxSHDocVw.DWebBrowserEvents2_WindowSetWidthEvent e)
		{
			int difference = this.Width - _browser.Width;
			this.Width = e.width + difference;
		}

		private void _browser_TitleChange(object sender, AxSHDocVw.DWebBrowserEvents2_TitleChangeEvent e)
		{
			this.Text = e.text;
		}

		private void _browser_DocumentComplete(object sender, AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e)
		{
			try
			{
				string url = e.uRL as string;
				if (url != null)
				{
					// The blank page finishes loading as well and is skipped.
					if (url == "about:blank") return;
					try
					{
					}
					catch (Exception)
					{
					}
				}
			}
			catch (Exception exception)
			{
				_portalWindow.ShowException(exception);
			}
		}

		#endregion

		private void _browser_NewWindow3(object sender, AxSHDocVw.DWebBrowserEvents2_NewWindow3Event e)
		{
			try
			{
				if (_portalWindow == null) return;

				string line = string.Format(CultureInfo.InvariantCulture,
					"NewWindow3 occured: url: {0} flags: {1} context: {2}", e.bstrUrl, e.dwFlags, e.bstrUrlContext);

				_portalWindow.DebugOut(OutputType.Html, line);

				OfflineSearchAdvice advice = new OfflineSearchAdvice(_portalWindow, _contextHelpManager, _applicationCallback);
				Object obj = advice.OpenNewWindow(this);

				// Setting ppDisp makes the new page open in the child form's browser instead of a
				// separate browser window.
				e.ppDisp = obj;
			}
			catch (Exception exception)
			{
				_portalWindow.ShowException(exception);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Wires the browser events handled above and restores the control's saved OcxState from
		/// the form's resources.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(OfflineSearchAdvice));
			this._browser = new AxSHDocVw.AxWebBrowser();
			((ISupportInitialize)(this._browser)).BeginInit();
			this.SuspendLayout();
			// 
			// _browser
			// 
			this._browser.Dock = DockStyle.Fill;
			this._browser.Enabled = true;
			this._browser.Location = new Point(0, 0);
			this._browser.OcxState = ((AxHost.State)(resources.GetObject("_browser.OcxState")));
			this._browser.TabIndex = 2;
			this._browser.WindowSetWidth += new AxSHDocVw.DWebBrowserEvents2_WindowSetWidthEventHandler(this._browser_WindowSetWidth);
			this._browser.WindowSetTop += new AxSHDocVw.DWebBrowserEvents2_WindowSetTopEventHandler(this._browser_WindowSetTop);
			this._browser.WindowSetResizable += new AxSHDocVw.DWebBrowserEvents2_WindowSetResizableEventHandler(this._browser_WindowSetResizable);
			this._browser.TitleChange += new AxSHDocVw.DWebBrowserEvents2_TitleChangeEventHandler(this._browser_TitleChange);
			this._browser.WindowSetLeft += new AxSHDocVw.DWebBrowserEvents2_WindowSetLeftEventHandler(this._browser_WindowSetLeft);
			this._browser.WindowSetHeight += new AxSHDocVw.DWebBrowserEvents2_WindowSetHeightEventHandler(this._browser_WindowSetHeight);
			this._browser.DocumentComplete += new AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEventHandler(this._browser_DocumentComplete);
			this._browser.WindowClosing += new AxSHDocVw.DWebBrowserEvents2_WindowClosingEventHandler(this._browser_WindowClosing);
			this._browser.NewWindow3 += new AxSHDocVw.DWebBrowserEvents2_NewWindow3EventHandler(this._browser_NewWindow3);
			// 
			// OfflineSearchAdvice
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(1000, 720);
			this.Controls.Add(this._browser);
			this.Location = new Point(90, 90);
			this.Name = "OfflineSearchAdvice";
			this.StartPosition = FormStartPosition.Manual;
			((ISupportInitialize)(this._browser)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
