using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Answers the modal dialogs a call opens, in order: each answer is the text of the button to click; an answer
    /// "file:PATH" types PATH into a file dialog and saves. Made on the test's thread before the call.
    /// </summary>
    internal sealed class DialogAnswerer : IDisposable
    {
        private readonly Queue<string> _answers;
        private readonly Timer _timer = new Timer { Interval = 100 };
        private readonly HashSet<Form> _seen = new HashSet<Form>();

        public DialogAnswerer(params string[] answers)
        {
            _answers = new Queue<string>(answers);
            _timer.Tick += (sender, e) => Answer();
            _timer.Start();
        }

        public int Unanswered => _answers.Count;

        private void Answer()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !_seen.Contains(f)).ToList())
            {
                _seen.Add(form);
                if (_answers.Count == 0)
                {
                    form.Close();
                    continue;
                }
                string answer = _answers.Dequeue();
                List<Control> controls = All(form).ToList();
                try
                {
                    if (answer.StartsWith("file:", StringComparison.Ordinal))
                    {
                        controls.OfType<ComboBox>().First(c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = answer.Substring(5);
                        controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
                    }
                    else
                    {
                        controls.OfType<Button>().First(b => b.Text == answer).PerformClick();
                    }
                }
                catch (InvalidOperationException)
                {
                    // A dialog without the expected button is closed, so the test fails instead of hanging.
                    form.Close();
                }
            }
        }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child))
                    yield return grandChild;
            }
        }

        public void Dispose()
        {
            _timer.Dispose();
        }
    }
}
