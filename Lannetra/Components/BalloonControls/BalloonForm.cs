using System.ComponentModel;
using System.Windows.Forms;

namespace Lannetra.Components.BalloonControls
{
	public partial class BalloonForm : Form
	{
		/// <summary>
		/// The default fade out duration in milliseconds.
		/// </summary>
		private const int _defaultFadeOutDuration = 50;

		private const int WM_LBUTTONDOWN = 0x0201;
		private const int WM_NCLBUTTONDOWN = 0x00A1;
		private const int WM_MOUSEACTIVATE = 0x0021;
		private const int MA_NOACTIVATEANDEAT = 0x0004;

		private const int CS_DROPSHADOW = 0x00020000;
		private const int WS_EX_TRANSPARENT = 0x20;
		private const int WS_EX_TOOLWINDOW = 0x80;
		private const int WS_EX_LAYERED = 0x80000;
		private const int WS_EX_NOACTIVATE = 0x08000000;

		public BalloonForm()
		{
			InitializeComponent();
			// Matches the DefaultValue attribute so the designer does not write out the value 50.
			FadeOutDuration = _defaultFadeOutDuration;
		}

		/// <summary>
		/// When this Property is true the Form will throw the Windows default shadow.
		/// </summary>
		[Category("Appearance")]
		[Description("When this Property is true the Form will throw the Windows default shadow.")]
		public bool CastShadow
		{
			get;
			set;
		}

		/// <summary>
		/// When this Property is set to false the Form will not be activated when clicked on.
		/// </summary>
		[Category("Behaviour")]
		[Description("When this Property is set to false the Form will not be activated when clicked on.")]
		public bool Activatable
		{
			get;
			set;
		}

		/// <summary>
		/// The duration of the fade out animation in ms.
		/// </summary>
		[Category("Appearance")]
		[Description("The duration of the fade out animation in ms.")]
		[DefaultValue(_defaultFadeOutDuration)]
		public int FadeOutDuration
		{
			get;
			set;
		}

		/// <summary>
		/// This little snippet is to disable the form activation per mouse click.
		/// </summary>
		/// <param name="m">The original message sent by Windows.</param>
		protected override void WndProc(ref Message m)
		{
			//If we allow activation per Mouse, just continue with the message as usual.
			if ((m.Msg != WM_MOUSEACTIVATE) || (Activatable))
			{
				base.WndProc(ref m);
			}
			else //Else just eat this message. The Form will not activate.
			{
				// Returning MA_NOACTIVATEANDEAT keeps the window inactive and discards the mouse
				// message, so the click itself never reaches the form.
				m.Result = (System.IntPtr)MA_NOACTIVATEANDEAT;
			}
		}

		/// <summary>
		/// Adds the drop shadow and the no-activate style to the window as configured.
		/// </summary>
		/// <returns>Creates a CreateParams struct for every window that is created.</returns>
		protected override CreateParams CreateParams
		{
			get {
				CreateParams param = base.CreateParams;

				if (CastShadow)
				{
					// CreateParams is read only when the window handle is created, so later
					// changes to CastShadow or Activatable take effect only after the handle is
					// recreated.
					param.ClassStyle = param.ClassStyle | CS_DROPSHADOW;
				}

				if (!Activatable)
				{
					// This style stops activation by any means, not only by mouse, which WndProc
					// covers.
					param.ExStyle = param.ExStyle | WS_EX_NOACTIVATE;
				}

				return param;
			}
		}

		/// <summary>
		/// Fade Out on close.
		/// </summary>
		/// <param name="e">A <see cref="CancelEventArgs"/> that describes a cancel flag.</param>
		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing(e);
			// The base call comes first so Closing handlers can cancel; a cancelled close is not
			// faded out.
			if (!e.Cancel)
			{
				AnimateControl.AnimateControl.Animate(this, FadeOutDuration, AnimateControl.AnimateControl.AnimationType.FadeOut);
			}
		}
	}
}
