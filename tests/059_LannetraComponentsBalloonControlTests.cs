using System.Linq;
using System.Windows.Forms;
using Lannetra.Components.BalloonControls;
using Lannetra.Components.BalloonControls.MarkdownLabel;
using Xunit;

namespace Tests
{
    public class BalloonControlTests
    {
        [Fact]
        public void PasswordIsRatedAndItsRepetitionCompared()
        {
            using (var form = new Form())
            {
                var password = new PasswordTextBox();
                var repeat = new PasswordRepeatTextBox { Top = 40, PasswordControlToCompareTo = password };
                form.Controls.Add(password);
                form.Controls.Add(repeat);
                form.Show();

                Assert.False(password.MinimumRequirementsMet);
                password.Text = "Sommer-2024!x";
                Assert.True(password.MinimumRequirementsMet);
                Assert.Equal("Sommer-2024!x", password.Password);

                repeat.Text = "Sommer-2024!y";
                Assert.False(repeat.PasswordsAreEqual);
                repeat.Text = "Sommer-2024!x";
                Assert.True(repeat.PasswordsAreEqual);

                password.Text = "abc";
                Assert.False(password.MinimumRequirementsMet);
                Assert.False(PasswordTextBox.AreMinimumRequirementsMet(false, ""));
            }
        }

        [Fact]
        public void MarkdownBalloonShowsTheBoxText()
        {
            using (var form = new Form())
            {
                var box = new MarkdownBalloonTextBox { Width = 200 };
                form.Controls.Add(box);
                form.Show();
                box.Focus();
                Application.DoEvents();
                box.Text = "*Hinweis* zum Feld";

                MarkdownLabel label = Application.OpenForms.OfType<BalloonForm>().Single()
                    .Controls.OfType<BalloonUserControl>().Single().Controls.OfType<MarkdownLabel>().Single();
                Assert.Contains("Hinweis zum Feld", label.Text);
                Assert.True(label.Width > 100 && label.Height > 14, "label " + label.Size);
            }
        }

        [Fact]
        public void BoxDisposedWhileItsBalloonIsOpenClosesTheBalloon()
        {
            using (var form = new Form())
            {
                var box = new MarkdownBalloonTextBox { Width = 200 };
                form.Controls.Add(box);
                form.Show();
                box.Focus();
                Application.DoEvents();
                Assert.Single(Application.OpenForms.OfType<BalloonForm>());
                System.Exception error = null;
                System.Threading.ThreadExceptionEventHandler caught = (s, e) => error = e.Exception;
                Application.ThreadException += caught;
                box.Dispose();
                Application.ThreadException -= caught;
                Assert.Null(error);
                Assert.Empty(Application.OpenForms.OfType<BalloonForm>());
            }
        }

        [Fact]
        public void MarkdownLabelShowsBoldAndItalicText()
        {
            using (var form = new Form())
            {
                var label = new MarkdownLabel { Width = 300 };
                form.Controls.Add(label);
                form.Show();
                label.MarkdownText = "# Titel\n*Fett* und _kursiv_\n- Punkt";
                Assert.Contains("Fett", label.Text);
                Assert.Contains("Punkt", label.Text);
                string rtf = new MarkdownToRtf().ToRtf(new[] { "*Fett* und _kursiv_" }, label.Font);
                Assert.Contains(@"\b", rtf);
                Assert.Contains(@"\i", rtf);
            }
        }
    }
}
