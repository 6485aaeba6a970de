/*
 * Passes false to the base NotifyDefault whatever the argument, so the button never shows default
 * styling.
 */
using System.Windows.Forms;

namespace Lannetra.Components.FlatComboBox
{
    internal class FlatComboBoxDropdownButton : Button
    {
        public override void NotifyDefault(bool value)
        {
            base.NotifyDefault(false);
        }
    }
}
