using System.Linq;
using System.Windows.Forms;
using Tallatix.Common.UI.ABCControl;
using Xunit;

namespace Tests
{
    public class ABCControlTests
    {
        [Fact]
        public void PickingALetterSelectsItUnlessTheHostCancels()
        {
            using (var form = new Form())
            {
                var abc = new ABCControl40();
                form.Controls.Add(abc);
                foreach (string letter in new[] { "#", "A", "B", "C" })
                    abc.AddSelectorItem(new SelectorItem40 { Text = letter, Enabled = true });
                abc.Initialize(200, true, true);
                form.Show();
                int changed = -2;
                abc.SelectionChangedEvent += i => changed = i;
                var buttons = abc.Controls.OfType<SelectorControlPanel>().Single().Cast<SelectorButton>().ToList();
                Assert.Equal(8, buttons.Count);

                buttons.Single(b => b.Text == "B").PerformClick();
                Assert.Equal(2, changed);
                Assert.True(buttons.Single(b => b.Text == "B").IsSelected);

                buttons.Single(b => b.NavigationType == NavigationType.Last).PerformClick();
                Assert.Equal(3, abc.SelectedItem);

                abc.SelectionChangingEvent += (int i, ref bool cancel) => cancel = i == 0;
                buttons.Single(b => b.Text == "#").PerformClick();
                Assert.Equal(3, abc.SelectedItem);

                abc.ShowNonAlphaSelector = false;
                Assert.False(buttons.Single(b => b.Text == "#").Visible);
                Assert.True(abc.CalculateDimensionForWidth(200).Width > 0);
            }
        }
    }
}
