using System.Threading;
using System.Windows.Forms;

namespace Lannetra.Components.AnimateControl
{
    /// <summary>
    /// Shows or hides a control with a fade over the given time: forms step their opacity, other
    /// controls are shown or hidden at the end.
    /// </summary>
    public static class AnimateControl
    {
        private const int Steps = 10;

        public enum AnimationType
        {
            FadeIn,
            FadeOut
        }

        public static void Animate(Control control, int milliseconds, AnimationType animationType)
        {
            if (control == null)
            {
                return;
            }

            bool fadeIn = animationType == AnimationType.FadeIn;
            var form = control as Form;
            if (form != null && milliseconds > 0)
            {
                for (int step = 0; step <= Steps; step++)
                {
                    form.Opacity = fadeIn ? (double)step / Steps : 1.0 - (double)step / Steps;
                    form.Update();
                    Thread.Sleep(milliseconds / Steps);
                }
            }

            control.Visible = fadeIn;
            if (form != null)
            {
                form.Opacity = 1.0;
            }
        }
    }
}
