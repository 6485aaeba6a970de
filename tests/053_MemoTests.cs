using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Lannetra.Buchhalter.Memo.ComWrapper;
using Lannetra.BuchhalterCommon.Memo.DataProvider;
using Lannetra.BuchhalterCommon.Memo.Interfaces;
using Xunit;

namespace Tests
{
    public class MemoTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        private readonly string _database;
        private readonly MemoComWrapper _wrapper = new MemoComWrapper();

        public MemoTests()
        {
            _database = Path.Combine(_dir, "db");
            Directory.CreateDirectory(_dir);
            // No template: the schema updates create the tables of a new database.
            _wrapper.SetPath(_database, Path.Combine(_dir, "template"));
        }

        public void Dispose()
        {
            _wrapper.Dispose();
            Directory.Delete(_dir, true);
        }

        /// <summary>Runs the dialog step once the next modal window is open, then goes on.</summary>
        private static void WhenDialogOpens(Action<Form> step)
        {
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (form == null)
                    return;
                Application.Idle -= idle;
                step(form);
            };
            Application.Idle += idle;
        }

        private static void Click(Form form, string button)
        {
            ((Button)form.Controls.Find(button, true).Single()).PerformClick();
        }

        private string NewFile(string name, string content)
        {
            var path = Path.Combine(_dir, name);
            File.WriteAllText(path, content);
            return path;
        }

        [Fact]
        public void NoteIsWrittenInTheEditorAndReadBack()
        {
            var id = _wrapper.CreateIdBooking(2024, 17, 1);
            Assert.False(_wrapper.ExistsNote(id));
            WhenDialogOpens(form =>
            {
                form.Controls.Find("textNote", true).Single().Text = "Rückfrage beim Lieferanten";
                Click(form, "buttonOk");
            });
            Assert.True(_wrapper.EditNote(id));
            Assert.True(_wrapper.ExistsNote(id));
            Assert.Equal("Rückfrage beim Lieferanten", _wrapper.GetNoteInfo(id));
            Assert.Equal(1, _wrapper.CountNotes());
        }

        [Fact]
        public void FilesAreAttachedListedOpenedAndDeleted()
        {
            var id = _wrapper.CreateIdBooking(2024, 18, 1);
            Assert.True(_wrapper.AddFile(id, NewFile("Rechnung.pdf", "%PDF rechnung")));
            Assert.True(_wrapper.AddFile(id, NewFile("Lieferschein.txt", "lieferschein")));
            Assert.True(_wrapper.ExistsFile(id));

            var stored = _wrapper.GetFileInfo(id).Split('|');
            Assert.Equal(2, stored.Length);
            Assert.All(stored, path => Assert.StartsWith(Path.Combine(_database, "MemoStorage"), path));
            Assert.Equal("%PDF rechnung", File.ReadAllText(stored[0]));

            var restored = Path.Combine(_dir, "restored");
            Assert.True(_wrapper.RestoreFilesToFolder(id, restored));
            Assert.Equal("lieferschein", File.ReadAllText(Path.Combine(restored, "Lieferschein.txt")));

            _wrapper.Delete(id);
            Assert.False(_wrapper.ExistsFile(id));
            Assert.All(stored, path => Assert.False(File.Exists(path)));
        }

        [Fact]
        public void RecordLockedByOneUserRefusesAnother()
        {
            var id = _wrapper.CreateIdBooking(2024, 19, 1);
            using (var first = new MemoDataProvider())
            using (var second = new MemoDataProvider())
            {
                first.Connect(_database, _dir);
                second.Connect(_database, _dir);
                first.SetLocked(id);
                Assert.True(second.IsLocked(id));

                // The editor refuses with a message and stays closed.
                WhenDialogOpens(form => form.Close());
                Assert.False(_wrapper.EditNote(id));
                Assert.False(_wrapper.ExistsNote(id));

                first.FreeLocked(id);
                Assert.False(second.IsLocked(id));
            }
        }

        [Fact]
        public void MemosAreCopiedToAnotherRecord()
        {
            var from = _wrapper.CreateIdBooking(2024, 20, 1);
            var to = _wrapper.CreateIdBooking(2024, 21, 1);
            using (var provider = new MemoDataProvider())
            {
                provider.Connect(_database, _dir);
                provider.SetNoteData(from, new NoteData { Id = from, Content = "Skonto abgezogen" });
            }
            _wrapper.AddFile(from, NewFile("Beleg.png", "png"));

            _wrapper.Copy(from, to);
            Assert.Equal("Skonto abgezogen", _wrapper.GetNoteInfo(to));
            var copied = _wrapper.GetFileInfo(to);
            Assert.NotEqual(_wrapper.GetFileInfo(from), copied);
            Assert.Equal("png", File.ReadAllText(copied));
            Assert.Equal("Skonto abgezogen", _wrapper.GetNoteInfo(from));
        }

        [Fact]
        public void MemosAreMovedToAnotherRecord()
        {
            var from = _wrapper.CreateIdBooking(2024, 23, 1);
            var to = _wrapper.CreateIdBooking(2025, 3, 1);
            using (var provider = new MemoDataProvider())
            {
                provider.Connect(_database, _dir);
                provider.SetNoteData(from, new NoteData { Id = from, Content = "Umgebucht" });
            }
            _wrapper.AddFile(from, NewFile("Kassenbon.txt", "bon"));

            _wrapper.Move(from, to);
            Assert.False(_wrapper.ExistsNote(from));
            Assert.False(_wrapper.ExistsFile(from));
            Assert.Equal("Umgebucht", _wrapper.GetNoteInfo(to));
            Assert.Equal("bon", File.ReadAllText(_wrapper.GetFileInfo(to)));
        }

        [Fact]
        public void MovedFilesAreFoundThroughTheCache()
        {
            var from = _wrapper.CreateIdBooking(2024, 24, 1);
            var to = _wrapper.CreateIdBooking(2025, 4, 1);
            _wrapper.AddFile(from, NewFile("Quittung.pdf", "q"));
            _wrapper.UseCaching(true);

            _wrapper.Move(from, to);
            Assert.True(_wrapper.ExistsFile(to));
            Assert.False(_wrapper.ExistsFile(from));
        }

        [Fact]
        public void AdministrationDialogListsTheRecords()
        {
            var id = _wrapper.CreateIdBooking(2024, 22, 1);
            _wrapper.AddFile(id, NewFile("Quittung.txt", "quittung"));
            string[] fileTree = null;
            WhenDialogOpens(form =>
            {
                var tree = (TreeView)form.Controls.Find("treeFile", true).Single();
                fileTree = Flatten(tree.Nodes).Select(n => n.FullPath).ToArray();
                Click(form, "buttonEnd");
            });
            _wrapper.Administration();
            Assert.Contains(id.Replace(".", "\\"), fileTree);
        }

        private static System.Collections.Generic.IEnumerable<TreeNode> Flatten(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Flatten(n.Nodes)));
        }
    }
}
