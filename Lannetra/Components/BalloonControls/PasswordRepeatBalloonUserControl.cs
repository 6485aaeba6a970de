/*
 * Balloon that reports whether the given text equals the password of another control, swapping its
 * message and icon to match.
 */
using System;
using System.Windows.Forms;
using Lannetra.Components.BalloonControls.Properties;

namespace Lannetra.Components.BalloonControls
{
    partial class PasswordRepeatBalloonUserControl : BalloonUserControl
    {
        public IPasswordControl TextboxToCheckAgainst { get; set; }
        public String ContentName { get; set; }
        public bool PasswordsAreEqual { get; set; }

        /// <summary>
        /// Does nothing while TextboxToCheckAgainst is null; otherwise it compares the strings
        /// exactly, stores the result, and puts ContentName into the message.
        /// </summary>
        public override void UpdateContent(string Text)
        {
            if (TextboxToCheckAgainst != null)
            {
                PasswordsAreEqual = TextboxToCheckAgainst.Password == Text;
                if (PasswordsAreEqual)
                {
                    passwordMatchLabel.Text = string.Format("Die {0} stimmen überein.", ContentName);
                    pictureBox1.Image = Resources.Checkmark;
                }
                else
                {
                    passwordMatchLabel.Text = string.Format("Die {0} stimmen nicht überein.", ContentName);
                    pictureBox1.Image = Resources.X_Red;
                }
            }
        }
    }
}
