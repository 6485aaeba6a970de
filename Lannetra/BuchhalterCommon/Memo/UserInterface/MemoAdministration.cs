/*
 * Shows the note ids and file ids of an IMemoDataProvider as two trees, with each dotted id split
 * into nested nodes. The trees let the user preview, edit or delete the entry under the selected
 * leaf. The host sets the provider, title and help file through the Set methods before the form is
 * shown, because the Shown handler fills both trees from the provider. Selection, double-click and
 * the buttons all turn the selected leaf back into its dotted id with GetIdFromNode. They then
 * call the provider or a MemoUserInterface editor and rebuild the affected tree. Loading and each
 * note or file action are skipped while no provider is set.
 */
using System;
using System.Windows.Forms;
using Lannetra.BuchhalterCommon.Memo.Interfaces;

namespace Lannetra.BuchhalterCommon.Memo.UserInterface
{
	/// <summary>
	/// Dialog zum Verwalten von Notizen und Belegen.
	/// </summary>
	public partial class MemoAdministration : Form
	{
		/// <summary>
		/// Supplies the ids and content and performs deletes; it stays null until SetDataProvider
		/// is called.
		/// </summary>
		private IMemoDataProvider _dataProvider;
		/// <summary>
		/// Passed on to each editor dialog; a null or empty value hides the help button.
		/// </summary>
		private string _helpFile;
		/// <summary>
		/// Only forwarded to the editors opened by EditNote and EditFile; the form's own caption is
		/// set to a fixed text.
		/// </summary>
		private string _titleText;

		/// <summary>
		/// Constructor.
		/// </summary>
		public MemoAdministration()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Methode von außen um den DataProvider zu setzen.
		/// </summary>
		/// <param name="dataProvider">
		/// Der zum einlesen von Notizdaten existierende DataProvider
		/// </param>
		public void SetDataProvider(IMemoDataProvider dataProvider)
		{
			_dataProvider = dataProvider;
		}

		/// <summary>
		/// Methode von außen um den Fenstertitel zu setzen.
		/// </summary>
		/// <param name="titleText">
		/// Der Fenstertitel
		/// </param>
		public void SetTitle(string titleText)
		{
			_titleText = titleText;
			Text = @"Verwaltung";
		}

		/// <summary>
		/// Methode von außen um von der Anwendung eine Hilfedatei mitzuteilen.
		/// Wird eine leere Hilfedatei mitgegeben, wird auch der Hilfebutton ausgeblendet.
		/// </summary>
		/// <param name="helpFile">Kompletter Dateiname inklusive Pfad auf die Hilfedatei.</param>
		public void SetHelpFile(string helpFile)
		{
			_helpFile = helpFile;

			// A non-empty path to a file that does not exist keeps the button visible but
			// disabled.
			if (string.IsNullOrEmpty(_helpFile))
				buttonHelp.Hide();
			else
			{
				buttonHelp.Show();
				buttonHelp.Enabled = System.IO.File.Exists(_helpFile);
			}
		}

		#region Private Helpers

		/// <summary>
		/// Event beim Anzeigen der Form
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">Parameter</param>
		private void MemoAdministration_Shown(object sender, EventArgs e)
		{
			// Both trees are filled here rather than in the constructor, so values passed to the
			// Set methods after construction are in place.
			FillTreeNote();
			FillTreeFile();
		}

		/// <summary>
		/// Splits the dotted id and walks down one level per segment, reusing a child whose key
		/// equals the segment or adding a new one; for example, "A.B" after "A.C" reuses A and adds
		/// B beside C. Every node on the path gets the full id as its tooltip, so a shared parent
		/// shows the id added last. Only the final segment is coloured and given imageId.
		/// </summary>
		private static void AddTreeItem(TreeView tree, string memoId, int imageId)
		{
			TreeNodeCollection nodes = tree.Nodes;
			string[] parts = memoId.Split('.');

			for (int i = 0; i < parts.Length; i++)
			{
				TreeNode node = null;
				if (nodes.Find(parts[i], false).Length > 0)
				{
					node = nodes.Find(parts[i], false)[0];
					nodes = node.Nodes;
				}
				else
				{
					node = nodes.Add(parts[i], parts[i]);
					nodes = node.Nodes;
				}

				if (node == null)
					continue;

				node.ToolTipText = memoId;
				if (i < parts.Length - 1)
					continue;

				node.BackColor = System.Drawing.Color.FromArgb(224, 224, 255);
				node.ForeColor = System.Drawing.Color.FromArgb(0, 0, 196);
				node.ImageIndex = imageId;
				node.SelectedImageIndex = imageId;
			}
		}

		/// <summary>
		/// Only leaf nodes map back to an id: the full path with the tree's separator turned into
		/// dots, so A\B becomes "A.B". A node with children, including one whose own id is a prefix
		/// of another id, yields an empty string, which callers treat as no selection.
		/// </summary>
		private static string GetIdFromNode(TreeNode node)
		{
			string retVal = string.Empty;
			if (node != null)
			{
				if (node.Nodes.Count == 0)
				{
					retVal = node.FullPath.Replace(node.TreeView.PathSeparator, ".");
				}
			}
			return retVal;
		}

		private void FillTreeNote()
		{
			if (_dataProvider != null)
			{
				var idList = _dataProvider.IdListNote();
				// The tree is cleared only once a provider exists, so without one the tree keeps
				// its current nodes.
				treeNote.Nodes.Clear();
				foreach (string memoId in idList)
				{
					AddTreeItem(treeNote, memoId, 0);
				}
			}
			treeNote.ExpandAll();

			// Rebuilding drops the selection, so the preview is cleared to match.
			FillInfoNote(string.Empty);
		}

		private void FillInfoNote(string noteId)
		{
			if (!string.IsNullOrEmpty(noteId) && _dataProvider != null)
			{
				var noteData = _dataProvider.GetNoteData(noteId);
				var note = noteData.Content;
				textNote.Text = note;
			}
			else
			{
				textNote.Text = string.Empty;
			}
		}

		private void treeNote_AfterSelect(object sender, TreeViewEventArgs e)
		{
			string noteId = GetIdFromNode(treeNote.SelectedNode);
			FillInfoNote(noteId);
		}

		private void FillTreeFile()
		{
			if (_dataProvider != null)
			{
				var idList = _dataProvider.IdListFile();
				treeFile.Nodes.Clear();
				foreach (string memoId in idList)
				{
					AddTreeItem(treeFile, memoId, 2);
				}
			}
			treeFile.ExpandAll();

			FillInfoFile(string.Empty);
		}

		private void FillInfoFile(string fileId)
		{
			if (!string.IsNullOrEmpty(fileId) && _dataProvider != null)
			{
				var fileDataList = _dataProvider.GetFileData(fileId);
				// Entries are numbered from 1, each on its own line; two entries "x" and "y" give
				// Beleg1:'x' and Beleg2:'y'.
				string preview = "";
				int i = 0;

				foreach (FileData fileData in fileDataList)
				{
					preview += string.Format(System.Globalization.CultureInfo.CurrentCulture, "Beleg{1}:'{0}'",
						fileData.Content, ++i) + Environment.NewLine;
				}

				textFile.Text = preview;
			}
			else
				textFile.Text = string.Empty;
		}

		private void treeFile_AfterSelect(object sender, TreeViewEventArgs e)
		{
			string fileId = GetIdFromNode(treeFile.SelectedNode);
			FillInfoFile(fileId);
		}

		private void buttonDeleteNote_Click(object sender, EventArgs e)
		{
			string noteId = GetIdFromNode(treeNote.SelectedNode);
			if (!string.IsNullOrEmpty(noteId) && _dataProvider != null)
			{
				_dataProvider.DeleteNote(noteId);
				// Rebuilding after the delete removes the entry from the tree and clears the
				// preview.
				FillTreeNote();
			}
		}

		private void EditNote()
		{
			string noteId = GetIdFromNode(treeNote.SelectedNode);
			if (!string.IsNullOrEmpty(noteId) && _dataProvider != null)
			{
				// The editor gets the same help file and title as this form, and the tree is
				// rebuilt afterwards so changed ids appear.
				var memoUserInterface = new MemoUserInterface();
				memoUserInterface.SetHelpFile(_helpFile);
				memoUserInterface.EditNote(_dataProvider, _titleText, noteId);
				FillTreeNote();
			}
		}

		private void buttonEditNote_Click(object sender, EventArgs e)
		{
			EditNote();
		}

		private void treeNote_DoubleClick(object sender, EventArgs e)
		{
			EditNote();
		}

		private void buttonDeleteFile_Click(object sender, EventArgs e)
		{
			string fileId = GetIdFromNode(treeFile.SelectedNode);
			if (!string.IsNullOrEmpty(fileId) && _dataProvider != null)
			{
				_dataProvider.DeleteFiles(fileId);
				FillTreeFile();
			}
		}

		private void EditFile()
		{
			string fileId = GetIdFromNode(treeFile.SelectedNode);
			if (!string.IsNullOrEmpty(fileId) && _dataProvider != null)
			{
				var memoUserInterface = new MemoUserInterface();
				memoUserInterface.SetHelpFile(_helpFile);
				memoUserInterface.EditFile(_dataProvider, _titleText, fileId, true, true);
				FillTreeFile();
			}
		}

		private void buttonEditFile_Click(object sender, EventArgs e)
		{
			EditFile();
		}

		private void treeFile_DoubleClick(object sender, EventArgs e)
		{
			EditFile();
		}

		private void buttonReload_Click(object sender, EventArgs e)
		{
			FillTreeNote();
			FillTreeFile();
		}

		private void buttonEnd_Click(object sender, EventArgs e)
		{
			// Closing with OK reports success to a caller that opened the form with ShowDialog.
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Anzeigen der Hilfe anhand der vorgegebenen Daten.
		/// </summary>
		private void CallHelp()
		{
			// Help is only shown when a help file has been set.
			if (!string.IsNullOrEmpty(_helpFile))
			{
				LxHhlp10.ILXHelp2 hlp = new LxHhlp10.LXHelpClass();
				hlp.CallHelp(0, _helpFile, 15, 4456512);
			}
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{
			CallHelp();
		}

		private void buttonHelp_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			CallHelp();
		}
		#endregion
	}
}
