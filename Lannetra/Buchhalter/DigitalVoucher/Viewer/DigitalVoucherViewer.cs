/*
 * A WinForms user control, exposed to COM, that shows voucher files in a PDF viewer control, or a
 * centred label message when no file name is given. Before loading, each source file is copied
 * into a "temp" subfolder next to it, and the viewer loads the copy instead of the source. A
 * pipe-separated name produces several copies, which are loaded as one list. Every temp folder
 * used is remembered in a shared list. Each ShowVoucher call first resets the viewer and deletes
 * the files in those folders, so the previous voucher's copies are removed before new ones are
 * made.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Lannetra.Components.MultiImageViewer;
using Lannetra.Components.PdfViewer.V2016;

namespace Lannetra.Buchhalter.DigitalVoucher.Viewer
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("A2CC54B4-EF53-4BDE-9333-AEA14E73939A")]
    public class DigitalVoucherViewer : UserControl, IDigitalVoucherViewerInterface
    {
        private IContainer components;
        private PdfViewerControl pdfViewerControl;
        private Label lblEmptyViewer;

        /// <summary>
        /// Only ever added to, so every reset empties all temp folders this instance has used.
        /// </summary>
        private readonly IList<String> _tempFolders = new List<string>();

        public DigitalVoucherViewer()
        {
            InitializeComponent();
            InitializeComponentAdditional();
        }

        private void InitializeComponentAdditional()
        {
			this.pdfViewerControl.ReadOnlyFlagForUnsuportedFile = true;
            this.pdfViewerControl.AutoShowHideSeparators = true;
            this.pdfViewerControl.ShowToolbarElement(ButtonId.OpenFile, ButtonVisibility.Hidden);
            this.pdfViewerControl.ShowToolbarElement(ButtonId.ZoomIn,   ButtonVisibility.Hidden);
            this.pdfViewerControl.ShowToolbarElement(ButtonId.ZoomOut,  ButtonVisibility.Hidden);
        }

		/// <summary>
		/// Resetting first also deletes an earlier copy of the same file, which is then copied
		/// again below.
		/// </summary>
		public void ShowVoucher(String fileName)
		{
            ResetViewer();
			if (!string.IsNullOrEmpty(fileName))
			{
                this.pdfViewerControl.Show();
                lblEmptyViewer.Hide();
                try
                {
                    // A pipe marks a list such as "a.pdf|b.pdf", which the viewer loads starting
                    // at index 0.
                    if(fileName.Contains("|"))
                    {
                        string files = CreateTempFilesList(fileName);
                        this.pdfViewerControl.LoadFileList(files, 0);
                    }
                    else
                    {
                        string tempFile = CreateTempFile(fileName);
                        this.pdfViewerControl.Load(tempFile);
                    }
                }
                //WORKDAROUND: Otherwise exceptions should be catch so that we see the PDF Viewer
                catch (Exception ex)
                {
                    // Load failures, including a missing source in the list case, end here and
                    // leave the viewer visible.
                    Console.WriteLine(ex);
                }
            }
			else
			{
                this.pdfViewerControl.Hide();
                this.lblEmptyViewer.Show();
            }
		}

		/// <summary>
		/// The viewer is reset before the temp files are deleted; files that are still locked are
		/// skipped by CleanFolder and stay on disk.
		/// </summary>
		public void ResetViewer()
		{
			this.pdfViewerControl.ResetViewer();
            CleanFolder(_tempFolders);
        }

        /// <summary>
        /// After this call the viewer field is null, so ShowVoucher and ResetViewer must not be
        /// called again.
        /// </summary>
        public void DisposeControl()
        {
            this.pdfViewerControl.Hide();
            this.pdfViewerControl.Dispose();
            this.pdfViewerControl = null;
        }

		
        /// <summary>
        /// Keying the dictionary by source name drops duplicate names, and a copy is made only when
        /// its target is missing. The returned string is the temp paths joined by pipes, e.g.
        /// "C:\v\a.pdf|C:\v\b.pdf" gives "C:\v\temp\a.pdf|C:\v\temp\b.pdf".
        /// </summary>
        private string CreateTempFilesList(string fileFullName)
        {
            string[] files = fileFullName.Split('|'); // 2747984_1100.pdf|2721381_1000.pdf
            var filesDic = new Dictionary<string, string>();
            foreach (var file in files)
            {
                var tempFile = GetTempFileName(file);
                var tempFolder = GetTempFolder(file);

                //Ziel Temp-Datei
                filesDic[file] = tempFile;

                //Temp-Folders sind zentral (also local und central)
                if (!_tempFolders.Contains(tempFolder))
                {
                    _tempFolders.Add(tempFolder);
                }
            }

            //Pruefen, ob alle Temp-Dateien existieren
            foreach (var fileMapping in filesDic)
            {
                if (!File.Exists(fileMapping.Value))
                {
                    File.Copy(fileMapping.Key, fileMapping.Value);
                }
            }

            return string.Join("|", filesDic.Values);
        }

        /// <summary>
        /// The temp path is returned even when the source is missing and nothing was copied. An
        /// existing copy is reused rather than overwritten.
        /// </summary>
        private String CreateTempFile(String fileFullName)
        {
			//Tempfolders merken, weil sie beim Auswahl eines anderen Belegs geloescht werden sollten
			var tempFolder = GetTempFolder(fileFullName);
            if(!_tempFolders.Contains(tempFolder))
			{
                _tempFolders.Add(tempFolder);
            }
            var tempPdfFile = GetTempFileName(fileFullName);
            if (File.Exists(fileFullName) && !File.Exists(tempPdfFile)) {
                try
                {
                    File.Copy(fileFullName, tempPdfFile);
                }
                catch (DirectoryNotFoundException ex)
                {
                    Console.WriteLine(ex);
                } 
            }
            return tempPdfFile;
		}

        /// <summary>
        /// For example, "C:\v\a.pdf" maps to "C:\v\temp\a.pdf". As a side effect, this call also
        /// creates the temp folder.
        /// </summary>
        private static String GetTempFileName(String fileFullName)
        {
            var tempFolder = GetTempFolder(fileFullName);
            var originFile = Path.GetFileName(fileFullName); // 2747984_1100.pdf
            var resultFile = Path.Combine(tempFolder, originFile);//..\local\temp\2747984_1100.pdf
            return resultFile;
        }

        /// <summary>
        /// A name without a directory, such as "a.pdf", gets "" from GetDirectoryName and so yields
        /// the relative folder "temp".
        /// </summary>
        private static String GetTempFolder(String fileFullName)
        {
            var directoryName = Path.GetDirectoryName(fileFullName);
			directoryName = Path.Combine(directoryName, "temp");
            if(!Directory.Exists(directoryName))
			{
                Directory.CreateDirectory(directoryName);
            }
			return directoryName;
        }

		private static void CleanFolder(IEnumerable<string> tempFolders)
		{
            foreach (string tempFolder in tempFolders)
            {
                CleanFolder(tempFolder);
            }
        }

		/// <summary>
		/// Deletes only the files directly inside the folder, not subfolders or the folder itself.
		/// </summary>
		private static void CleanFolder(string tempFolder)
		{
            if(!Directory.Exists(tempFolder))
			{
				return;
			}

            foreach (string tempFile in Directory.GetFiles(tempFolder))
            {
                try
                {
                    // Clears a read-only attribute, because File.Delete refuses read-only files.
                    File.SetAttributes(tempFile, FileAttributes.Normal);
                    File.Delete(tempFile);
                }
                // Evtl. weil Lannetra.Buchhalter.DigitalVoucher.Viewer.Test.vshost.exe noch nicht geschlossen
                catch (UnauthorizedAccessException) { }
                // Evtl. weil DocView2012.exe aka MultiImageViewer noch nicht geschlossen
                catch (IOException) { }
            }
        }

        private void lblEmptyViewer_SizeChanged(object sender, EventArgs e)
        {
			SetLocationOfEmptyMessage();

		}

        /// <summary>
        /// With a 500x400 parent and a 147x60 label, this gives Top (400-60)/2 = 170 and Left
        /// (500-147)/2 = 176, matching the designer location.
        /// </summary>
        private void SetLocationOfEmptyMessage()
        {
            lblEmptyViewer.Top = (lblEmptyViewer.Parent.Height - lblEmptyViewer.Height) / 2;
            lblEmptyViewer.Left = (lblEmptyViewer.Parent.Width - lblEmptyViewer.Width) / 2;
        }

		public void SetEmptyMessage(String message)
		{
            // A null or empty message restores a default text, on one line unlike the designer's
            // line-broken text.
            lblEmptyViewer.Text = string.IsNullOrEmpty(message) ? "Für diese Buchung sind keine digitalen Belege vorhanden!": message;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The viewer starts hidden and the label visible, so the empty message shows until
        /// ShowVoucher loads a file.
        /// </summary>
        private void InitializeComponent()
        {
            this.pdfViewerControl = new PdfViewerControl();
            this.lblEmptyViewer = new Label();
            this.SuspendLayout();
            // 
            // pdfViewerControl
            // 
            this.pdfViewerControl.AutoShowHideSeparators = true;
            this.pdfViewerControl.BorderStyle = BorderStyle.FixedSingle;
            this.pdfViewerControl.BrowsingControlVisibilityMode = BrowsingControlsVisibility.Auto;
            this.pdfViewerControl.Dock = DockStyle.Fill;
            this.pdfViewerControl.FileToOpenIndex = 0;
            this.pdfViewerControl.Location = new Point(0, 0);
            this.pdfViewerControl.Margin = new Padding(0);
            this.pdfViewerControl.Name = "pdfViewerControl";
            this.pdfViewerControl.ReadOnlyFlagForUnsuportedFile = true;
            this.pdfViewerControl.Size = new Size(500, 400);
            this.pdfViewerControl.TabIndex = 6;
            this.pdfViewerControl.Visible = false;
            // 
            // lblEmptyViewer
            // 
            this.lblEmptyViewer.Anchor = AnchorStyles.None;
            this.lblEmptyViewer.AutoSize = true;
            this.lblEmptyViewer.Font = new Font("Microsoft Sans Serif", 12F);
            this.lblEmptyViewer.ForeColor = SystemColors.ControlLightLight;
            this.lblEmptyViewer.Location = new Point(176, 170);
            this.lblEmptyViewer.Name = "lblEmptyViewer";
            this.lblEmptyViewer.Size = new Size(147, 60);
            this.lblEmptyViewer.TabIndex = 7;
            this.lblEmptyViewer.Text = "Für diese Buchung \r\nsind keine digitalen \r\nBelege vorhanden!";
            this.lblEmptyViewer.SizeChanged += new EventHandler(this.lblEmptyViewer_SizeChanged);
            // 
            // DigitalVoucherViewer
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.DarkGray;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.lblEmptyViewer);
            this.Controls.Add(this.pdfViewerControl);
            this.Margin = new Padding(0);
            this.Name = "DigitalVoucherViewer";
            this.Size = new Size(500, 400);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
