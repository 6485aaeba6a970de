using System;
using System.Windows.Forms;

namespace Valvavel.ServiceCloud.Services.TaxIdNumber
{
	/// <summary>
	/// Helper Class to wrap IntPtr of an Form.
	/// </summary>
	internal class WindowWrapper : IWin32Window
	{
		/// <summary>
		/// Lets a raw window handle from the host application act as a Windows Forms owner window.
		/// The handle is stored as given and never checked or released here.
		/// </summary>
		private readonly IntPtr _hwnd;

		/// <summary>
		/// Initializes a new instance of the <see cref="WindowWrapper"/> class.
		/// </summary>
		/// <param name="wndHandle">A window handle to wrap.</param>
		public WindowWrapper(IntPtr wndHandle)
		{
			this._hwnd = wndHandle;
		}

		/// <summary>
		/// Gets the handle to the window represented by the implementer.
		/// </summary>
		/// <returns>A handle to the window represented by the implementer.</returns>
		public IntPtr Handle
		{
			get
			{
				return _hwnd;
			}
		}
	}
}
