using System.Linq;
using System.Windows.Forms;
using Lannetra.Components.FlatComboBox;
using Xunit;

namespace Tests
{
    public class FlatComboBoxTests
    {
        [Fact]
        public void PickingAnItemShowsItAndRaisesTheChangeEvents()
        {
            using (var form = new Form())
            {
                var combo = new FlatComboBoxUserControl { Width = 130, Height = 24 };
                form.Controls.Add(combo);
                form.Show();
                combo.Items.AddRange(new object[] { "Januar", "Februar", "März" });
                int changed = 0;
                combo.SelectedIndexChanged += (s, e) => changed++;
                combo.SelectedIndex = 1;
                Assert.Equal(1, changed);
                Assert.Equal("Februar", combo.SelectedItem);
                Assert.Contains(combo.Controls.OfType<Label>(), l => l.Text == "Februar");
                Assert.NotNull(combo.Controls.OfType<Button>().Single().Image);
            }
        }
    }
}
