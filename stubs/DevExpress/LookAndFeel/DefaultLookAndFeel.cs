// Stand-in for DevExpress LookAndFeel (not served by any registry): the component that names the default skin and
// a control's own look; under Mono the controls draw with plain WinForms, so the choice is only recorded.
using System.ComponentModel;

namespace DevExpress.LookAndFeel
{
    public class ControlLookAndFeel
    {
        public LookAndFeelStyle Style { get; set; }

        public bool UseDefaultLookAndFeel { get; set; } = true;

        public string SkinName { get; set; }
    }

    public class DefaultLookAndFeel : Component
    {
        private readonly ControlLookAndFeel _lookAndFeel = new ControlLookAndFeel();

        public DefaultLookAndFeel()
        {
        }

        public DefaultLookAndFeel(IContainer container)
        {
            container.Add(this);
        }

        public ControlLookAndFeel LookAndFeel { get { return _lookAndFeel; } }
    }
}
