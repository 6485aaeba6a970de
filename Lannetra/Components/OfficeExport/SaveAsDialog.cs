using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Lannetra.Components.OfficeExport
{
	/// <summary>
	/// Asks where the Excel file goes: the path in a text box, a browse button, OK, Cancel and, with
	/// context help on, a help button that opens the given page of the CHM help.
	/// </summary>
	public class SaveAsDialog : Form
	{
		private readonly TextBox _pathTextBox;
		private readonly string _chmHelpFile;
		private readonly string _chmHelpPage;

		public SaveAsDialog(string filePath, string chmHelpFile, string chmHelpPage, int chmHelpCommand, int chmHelpData,
			int chmHelpProductLine, int chmHelpProductVariant, bool chmHelpIsDemo, bool enableContextHelp)
		{
			_chmHelpFile = chmHelpFile;
			_chmHelpPage = chmHelpPage;

			Text = "Speichern unter";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			ClientSize = new Size(460, 90);

			var label = new Label { Text = "Datei:", Location = new Point(10, 14), AutoSize = true };
			_pathTextBox = new TextBox { Text = filePath ?? string.Empty, Location = new Point(60, 10), Width = 350 };
			var browseButton = new Button { Image = Resource.lupe, Text = Resource.lupe == null ? "..." : string.Empty, Location = new Point(418, 8), Size = new Size(32, 24) };
			browseButton.Click += BrowseButtonClick;
			var okButton = new Button { Text = "Speichern", DialogResult = DialogResult.OK, Location = new Point(250, 52), Size = new Size(95, 26) };
			var cancelButton = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(355, 52), Size = new Size(95, 26) };
			Controls.AddRange(new Control[] { label, _pathTextBox, browseButton, okButton, cancelButton });
			AcceptButton = okButton;
			CancelButton = cancelButton;

			if (enableContextHelp && !string.IsNullOrEmpty(chmHelpFile))
			{
				var helpButton = new Button { Image = Resource.help, Text = Resource.help == null ? "?" : string.Empty, Location = new Point(10, 52), Size = new Size(32, 26) };
				helpButton.Click += (sender, e) => ShowHelp();
				Controls.Add(helpButton);
				HelpRequested += (sender, e) => { ShowHelp(); e.Handled = true; };
			}
		}

		/// <summary>
		/// The path as confirmed by the user.
		/// </summary>
		public string FilePath
		{
			get { return _pathTextBox.Text; }
		}

		private void ShowHelp()
		{
			Help.ShowHelp(this, _chmHelpFile, HelpNavigator.Topic, _chmHelpPage);
		}

		private void BrowseButtonClick(object sender, EventArgs e)
		{
			using (var dialog = new SaveFileDialog())
			{
				dialog.Filter = "Excel-Arbeitsmappe (*.xlsx)|*.xlsx";
				dialog.DefaultExt = "xlsx";
				if (!string.IsNullOrEmpty(FilePath))
				{
					dialog.FileName = Path.GetFileName(FilePath);
					var directory = Path.GetDirectoryName(FilePath);
					if (!string.IsNullOrEmpty(directory) && Directory.Exists(directory))
						dialog.InitialDirectory = directory;
				}
				if (dialog.ShowDialog(this) == DialogResult.OK)
					_pathTextBox.Text = dialog.FileName;
			}
		}
	}
}
