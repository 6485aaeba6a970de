/*
 * Exposes the wait dialog to COM: each method builds the WinForms dialog, shows it modally,
 * disposes it through using, and reports whether it ended with OK.
 */
using System;
using System.Runtime.InteropServices;

namespace Lannetra.Components.PropertyStore.COM
{
	[ProgId("Lannetra.Components.PropertyStore.PropertyWaitDialog")]
	[ComVisible(true)]
	[Guid("2DFD89B0-2A3A-44F9-A92F-FB5324CC8FAE")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof(IPropertyWaitDialog))]
	public sealed class PropertyWaitDialog : IPropertyWaitDialog
	{
		#region Methodes

		bool IPropertyWaitDialog.ShowWaitDialog(string title, string hint, string propertyStoreName, string[] propertyNames)
		{
			using (Lannetra.Components.PropertyStore.PropertyWaitDialog dialog = new Lannetra.Components.PropertyStore.PropertyWaitDialog(title, hint, propertyStoreName, propertyNames))
			{
				return dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK;
			}
		}

		bool IPropertyWaitDialog.ShowWaitDialog2(string title, string hint, IProperty[] properties)
		{ 
			// Each COM property is cast with as to the internal IProperty the dialog subscribes
			// to; an element that does not implement that interface becomes null in the converted
			// array.
			Lannetra.Components.PropertyStore.IProperty[] props = Array.ConvertAll(properties, p => (p as Lannetra.Components.PropertyStore.IProperty));
			using (Lannetra.Components.PropertyStore.PropertyWaitDialog dialog = new Lannetra.Components.PropertyStore.PropertyWaitDialog(title, hint, props))
			{
				return dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK;
			}
		}

		#endregion
	}
}
