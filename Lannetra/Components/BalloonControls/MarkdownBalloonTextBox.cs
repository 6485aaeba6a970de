/*
 * A balloon text box whose balloon is a markdown balloon control; every change to Text is copied
 * into that balloon's MarkdownText, and showing the balloon first fills it with a fixed sample
 * text.
 */
using System;
using System.Windows.Forms;

namespace Lannetra.Components.BalloonControls
{
	public class MarkdownBalloonTextBox : BalloonTextBox
	{
		private System.ComponentModel.IContainer components = null;

		public MarkdownBalloonTextBox()
		{
			InitializeComponent();
			BalloonUserControlType = typeof(MarkdownBalloonUserControl);
			TextChanged += MarkdownBalloonTextBox_TextChanged;
		}

		private void MarkdownBalloonTextBox_TextChanged(object sender, EventArgs e)
		{
			// The as-cast yields null when no balloon exists or it is of another type, and the
			// text is then not copied.
			var b = Balloon as MarkdownBalloonUserControl;
			if (b != null)
			{
				b.MarkdownText = Text;
			}
		}

		protected override void ShowBalloon()
		{
			base.ShowBalloon();
			var b = Balloon as MarkdownBalloonUserControl;
			if (b != null)
			{
				b.MarkdownText = "Beispiel-Text: *Fett* _kursiv_ \n#Titel";
				b.Visible = true;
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

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.ResumeLayout(false);
		}
	}
}
