using System.Linq;
using System.Reflection;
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

        [Fact]
        public void ClickingAnItemInTheOpenListCommitsItAndClosesTheList()
        {
            using (var form = new Form())
            {
                var combo = new FlatComboBoxUserControl { Width = 130, Height = 24 };
                form.Controls.Add(combo);
                form.Show();
                combo.Items.AddRange(new object[] { "Januar", "Februar", "März" });
                int committed = 0, closed = 0;
                combo.SelectionChangeCommitted += (s, e) => committed++;
                combo.DropDownClosed += (s, e) => closed++;
                combo.Controls.OfType<Button>().Single().PerformClick();
                var list = (ListBox)typeof(FlatComboBoxUserControl).GetField("_myDropDownListbox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(combo);
                Assert.True(list.Visible);

                // The mouse goes down on "März", which selects it, then the click follows.
                list.SelectedIndex = 2;
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 40, 0) });
                Assert.Equal(1, committed);
                Assert.Equal(1, closed);
                Assert.Equal("März", combo.SelectedItem);
                // The list and its popup are no children of the form: closed here while the display is open.
                list.Dispose();
            }
        }
    }
}
