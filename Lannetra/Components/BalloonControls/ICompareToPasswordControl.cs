/*
 * Declares a COM-visible dual interface exposing a read-only Password and a method that takes
 * another control's handle as a long.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Lannetra.Components.BalloonControls{
    [Guid("E419ABBD-848E-41C8-8468-2B9253329935")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
	public interface ICompareToPasswordControl{
		string Password { get; }
		void SetPasswordControlHandel(long passwordControl);
	}
}
