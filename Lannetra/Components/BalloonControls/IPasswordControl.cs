/*
 * Declares a COM-visible dual interface exposing the password text, the control's window handle, a
 * float quality score and a minimum-requirements flag.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Lannetra.Components.BalloonControls{
    [Guid("FC573077-5CA1-4CBC-9D41-7E9DED164A3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
	public interface IPasswordControl{

		string Password { get; }
		IntPtr GetMyHandle();

		float Quality { get; }
		bool MinimumRequirementsMet { get; }
	}
}
