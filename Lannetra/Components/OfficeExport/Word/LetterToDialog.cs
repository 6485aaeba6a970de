using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Diagnostics.CodeAnalysis;
using System.IO;

namespace Lannetra.Components.OfficeExport.Word
{
    /// <summary>
    /// Steuert den Ablauf des Briefdialogs.
    /// </summary>
    public partial class LetterToDialog : Form
    {
        #region Construction

        /// <summary>
        /// Initialisiert eine neue Instanz des <see cref="LetterToDialog"/>-Dialogs.
        /// </summary>
        /// <param name="subject">Betreff des Briefs.</param>
        /// <param name="templateFilePath">Dokumentvorlage für die Briefvorschau.</param>
        /// <param name="defaultTemplateFilePath">Standard-Dokumentvorlage für die Briefvorschau.</param>
        /// <param name="resultFilePath">Zieldatei für die Briefmischung.</param>
        public LetterToDialog(string subject, string templateFilePath, string defaultTemplateFilePath, string resultFilePath)
        {
            // The properties hold the values passed in until a successful save replaces them;
            // Cancel leaves them as they were.
            Subject = subject;
            TemplateFilePath = templateFilePath;
            DefaultTemplateFilePath = defaultTemplateFilePath;
            ResultFilePath = resultFilePath;
            InitializeComponent();
            // Whitespace counts as no default template. The Standard button is then hidden and the
            // narrower width is used.
            if (string.IsNullOrWhiteSpace(DefaultTemplateFilePath))
            {
                this.btnStandard.Visible = false;
                this.Width = _formWidthWithoutStandardButton;
            }
            else
            {
                this.btnStandard.Visible = true;
                this.Width = _formWidthWithStandardButton;
            }
        }

        /// <summary>
        /// Skaliert das Formular und passt die Formularbreiten an.
        /// </summary>
        /// <param name="factor">Der Skalierungsfaktor.</param>
        /// <param name="specified">Die zu skalierenden Grenzen.</param>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            // The form is scaled by its font, so both stored widths get the same horizontal factor
            // as the controls. Otherwise a later width switch would undo the scaling. For example,
            // a factor of 1.25 turns 671 into 838 (the cast truncates 838.75) and 568 into 710.
            _formWidthWithStandardButton = (int)(_formWidthWithStandardButton * factor.Width);
            _formWidthWithoutStandardButton = (int)(_formWidthWithoutStandardButton * factor.Width);
        }

        /// <summary>
        /// Ermittelt ob der Pfad eine Word-Vorlage (dotx) ist.
        /// </summary>
        /// <param name="path">zu überprüfender Pfad</param>
        /// <returns><c>true</c>, wenn der Pfad die Erweiterung .dotx hat.</returns>
        static bool IsDotxDocument(string path)
        {
            return !string.IsNullOrEmpty(path) && string.Compare(Path.GetExtension(path), ".dotx", StringComparison.OrdinalIgnoreCase) == 0;
        }

        /// <summary>
        /// Ersetzt die Erweiterung eines Dateinamens.
        /// </summary>
        /// <param name="path">Dateiname mit Verzeichnis und Erweiterung.</param>
        /// <param name="unique">Bestimmt, ob bei vorhandenem Dateinamen eine fortlaufende Nummer hinzugefügt werden soll.</param>
        /// <returns>Bereinigte Datei.</returns>
        string AdjustExtension(string path, bool unique = false)
        {
            try
            {
                // The extension comes from the template currently shown, not from the path
                // argument. A .dotx template gives .docx; anything else, including .dot or no
                // template, gives .doc.
                string extension = IsDotxDocument(lnkTemplateFilePath.Text) ? ".docx" : ".doc";

                FileInfo info = new FileInfo(Path.ChangeExtension(path, extension));

                if (unique)
                {
                    int counter = 0;
                    // Holds the folder, base name and extension, so numbered names are built from
                    // the adjusted name.
                    var tokens = new[] {info.DirectoryName, Path.GetFileNameWithoutExtension(info.Name), info.Extension};

                    // The counter is pre-incremented, so the first candidate is "(1)". For
                    // example, if C:\Out\Brief.docx exists, C:\Out\Brief (1).docx is tried next,
                    // then Brief (2).docx, until a name is free.
                    while (info.Exists)
                    {
                        info = new FileInfo(string.Format(CultureInfo.InvariantCulture, "{0}\\{1} ({2}){3}", tokens[0], tokens[1], ++counter, tokens[2]));
                    }
                }

                return info.FullName;
            }
            catch (ArgumentException)
            {
                // Der Pfad ist ungültig; er wird unverändert zurückgegeben.
                return path;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Ruft den Betreff des Briefs ab.
        /// </summary>
        /// <value>
        /// Der Betreff des Briefs.
        /// </value>
        public string Subject { get; private set; }

        /// <summary>
        /// Ruft die Dokumentvorlage für die Briefvorschau ab.
        /// </summary>
        /// <value>
        /// Die Dokumentvorlage für die Briefvorschau.
        /// </value>
        public string TemplateFilePath { get; private set; }

        /// <summary>
        /// Ruft die Standard-Dokumentvorlage für die Briefvorschau ab.
        /// </summary>
        /// <value>
        /// Die Standard-Dokumentvorlage für die Briefvorschau.
        /// </value>
        public string DefaultTemplateFilePath { get; private set; }

        /// <summary>
        /// Ruft die Zieldatei für die Briefvorschau ab.
        /// </summary>
        /// <value>
        /// Die Zieldatei für die Briefmischung.
        /// </value>
        public string ResultFilePath { get; private set; }

        /// <summary>
        /// Ruft ab oder legt fest, ob der Betreff angegeben werden muss.
        /// </summary>
        /// <value>
        /// <c>true</c> falls der Betreff ein Pflichtfeld ist, andernfalls <c>false</c>.
        /// </value>
        public bool SubjectMandatory { get; set; }

        /// <summary>
        /// Ruft ab oder legt fest, ob die Schaltfläche zum Auswählen des Speicherpfads angezeigt wird.
        /// </summary>
        /// <value>
        /// <c>true</c>, wenn der Speicherpfad ausgewählt werden kann, andernfalls <c>false</c>.
        /// </value>
        public bool ShowMagnifierButton { get; set; }

        /// <summary>
        /// Ruft ab oder legt fest, ob die kontextbezogene Hilfe verwendet wird.
        /// </summary>
        /// <value>
        /// <c>true</c>, wenn die kontextbezogene Hilfe verwendet wird, andernfalls <c>false</c>.
        /// </value>
        public bool ContextHelp { get; set; }

        /// <summary>
        /// Ruft ab oder legt fest, welche Hilfedatei beim Klicken auf das Hilfe-Symbol angezeigt werden soll.
        /// </summary>
        /// <value>
        /// Die anzuzeigende Hilfedatei.
        /// </value>
        public string ChmHelpFile { get; set; }

        /// <summary>
        /// Ruft ab oder legt fest, welche Seite aus der Hilfedatei beim Klicken auf das Hilfe-Symbol angezeigt wird.
        /// </summary>
        /// <value>
        /// Die anzuzeigende Seite aus der Hilfedatei.
        /// </value>
        public string ChmHelpPage { get; set; }

        /// <summary>
        /// Ruft ab oder legt fest, welche Kommandonummer beim Klicken auf das Hilfe-Symbol an die Hilfe übergeben werden soll.
        /// </summary>
        /// <value>
        /// Die an die Hilfe gesendete Kommandonummer.
        /// </value>
        public int ChmHelpCommand { get; set; }

        /// <summary>
        /// Ruft ab oder legt fest, welches Datenwort beim Klicken auf das Hilfe-Symbol an die Hilfe übergeben werden soll.
        /// </summary>
        /// <value>
        /// Das an die Hilfe gesendete Datenwort.
        /// </value>
        public int ChmHelpData { get; set; }

        /// <summary>
        /// Ruft ab oder legt fest, welche Produktlinie beim Klicken auf das Hilfe-Symbol an die Hilfe übergeben werden soll.
        /// </summary>
        /// <value>
        /// Die an die Hilfe gesendete Produktlinie.
        /// </value>
        public int ChmHelpProductLine { get; set; }

        /// <summary>
        /// Ruft ab oder legt fest, welche Produktvariante beim Klicken auf das Hilfe-Symbol an die Hilfe übergeben werden soll.
        /// </summary>
        /// <value>
        /// Die an die Hilfe gesendete Produktvariante.
        /// </value>
        public int ChmHelpProductVariant { get; set; }

        /// <summary>
        /// Ruft ab oder legt fest, ob das Programm in einer Demoversion gestartet wird bzw. worden ist.
        /// </summary>
        /// <value>
        /// <c>true</c>, wenn das Programm in einer Demoversion gestartet wird bzw. worden ist, andernfalls <c>false</c>.
        /// </value>
        public bool ChmHelpIsDemo { get; set; }
        /// <summary>
        /// Outer form widths in unscaled pixels. ScaleControl rescales them before they are used
        /// for the window width.
        /// </summary>
        private int _formWidthWithoutStandardButton = 568;
        private int _formWidthWithStandardButton = 671;
        #endregion

        #region Methods

        /// <summary>
        /// Ermittelt beim Laden des Formulars die Dokumentvorlage und den Zielpfad.
        /// </summary>
        /// <param name="sender">Das Ereignisobjekt.</param>
        /// <param name="e">Ein <see cref="EventArgs"/>, das die Ereignisdaten enthält.</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void LetterToDialog_Load(object sender, EventArgs e)
        {
            btnResultFilePath.Visible = ShowMagnifierButton;
            btnHelp.Visible = !string.IsNullOrEmpty(ChmHelpFile);
            txtSubject.Text = Subject;
            // This must be set before AdjustExtension on the next line, because AdjustExtension
            // reads the template from this label.
            lnkTemplateFilePath.Text = TemplateFilePath;
            // The unique flag avoids suggesting a file that already exists when the dialog opens.
            lnkResultFilePath.Text = AdjustExtension(ResultFilePath, true);

            if (ContextHelp)
            {
                try
                {
                    // Sends Word and file-association status as 1/0 to the context help component
                    // and registers the dialog with it. Any failure is ignored so the dialog still
                    // opens without that component.
                    dynamic helper = Activator.CreateInstance(Type.GetTypeFromProgID("Tallatix.LXContextHelpManager"));
                    helper.SetApplicationValue("DataCompare.OfficeExport.HasDocAssociation", FileAssociations.HasAssociatedApplication(".doc", false) ? 1 : 0);
                    helper.SetApplicationValue("DataCompare.OfficeExport.HasDocxAssociation", FileAssociations.HasAssociatedApplication(".docx", false) ? 1 : 0);
                    helper.SetApplicationValue("DataCompare.OfficeExport.WordInstalled", FxWord.IsWordInstalled() ? 1 : 0);
                    helper.RegisterDialog(this.Handle, "OfficeExport.BriefAn");
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Der Anwender kann den Zielpfad der Dokumentvorlage interaktiv ändern.
        /// </summary>
        /// <param name="sender">Das Ereignisobjekt.</param>
        /// <param name="e">Ein <see cref="EventArgs"/>, das die Ereignisdaten enthält.</param>
        private void btnResultFilePath_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                bool isDotx = IsDotxDocument(this.lnkTemplateFilePath.Text);

                dlg.Title = "Dateiname";
                // The single filter follows the template type, so the chosen file gets the
                // matching extension.
                dlg.Filter = isDotx ? "Word-Dokument|*.docx" : "Word 97-2003-Dokument|*.doc";
                dlg.FilterIndex = 1;
                dlg.CheckPathExists = true;
                dlg.AddExtension = true;
                dlg.RestoreDirectory = true;

                if (!string.IsNullOrEmpty(this.ResultFilePath))
                {
                    // The start name is built from the ResultFilePath property, not from the label
                    // text, so a file picked earlier in this session is not the starting point.
                    string adjustedPath = AdjustExtension(ResultFilePath, true);
                    dlg.InitialDirectory = Path.GetDirectoryName(adjustedPath);
                    dlg.FileName = Path.GetFileName(adjustedPath);
                }

                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    this.lnkResultFilePath.Text = dlg.FileName;
                }
            }
        }

        /// <summary>
        /// Der Anwender kann den Pfad der Dokumentvorlage interaktiv ändern.
        /// </summary>
        /// <param name="sender">Das Ereignisobjekt.</param>
        /// <param name="e">Ein <see cref="EventArgs"/>, das die Ereignisdaten enthält.</param>
        private void btnTemplateFilePath_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Title = "Dokumentvorlage";
                dlg.Filter = "Word-Vorlage|*.dotx|Word 97-2003 Vorlage|*.dot";
                dlg.FilterIndex = 1;
                dlg.CheckPathExists = true;
                dlg.RestoreDirectory = true;

                if (!string.IsNullOrEmpty(this.TemplateFilePath))
                {
                    dlg.InitialDirectory = Path.GetDirectoryName(this.TemplateFilePath);
                    dlg.FileName = Path.GetFileName(this.TemplateFilePath);
                }

                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    this.lnkTemplateFilePath.Text = dlg.FileName;
                    // The extension is only switched here, with no numbering. An existing file is
                    // handled by the overwrite prompt on save.
                    this.lnkResultFilePath.Text = AdjustExtension(lnkResultFilePath.Text);
                }
            }
        }

        /// <summary>
        /// Der Anwender kann den Ablauf des Briefdialogs interaktiv steuern.
        /// </summary>
        /// <param name="sender">Das Ereignisobjekt.</param>
        /// <param name="e">Ein <see cref="EventArgs"/>, das die Ereignisdaten enthält.</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The values are read from the controls. They are copied to the properties only after
            // every check has passed.
            string subject = this.txtSubject.Text;
            string templateFilePath = this.lnkTemplateFilePath.Text;
            string resultFilePath = this.lnkResultFilePath.Text;

            try
            {
                // The subject is only required while the text box is enabled. A subject of only
                // spaces passes this check.
                if (this.SubjectMandatory && this.txtSubject.Enabled && string.IsNullOrEmpty(subject))
                {
                    MessageBox.Show(string.Format(CultureInfo.CurrentCulture, "Bitte geben Sie einen Betreff an."), Resource.InfoCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Save has DialogResult.OK in the designer, so the click would close the
                    // dialog. Setting None keeps it open, and every failure branch below does the
                    // same.
                    this.DialogResult = DialogResult.None;
                    return;
                }

                if (!File.Exists(templateFilePath))
                {
                    MessageBox.Show(string.Format(CultureInfo.CurrentCulture, "Die Dokumentvorlage '{0}' ist nicht vorhanden.", templateFilePath), Resource.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // GetDirectoryName returns null for a root path such as "C:\" or for a null path.
                if (Path.GetDirectoryName(resultFilePath) == null)
                {
                    MessageBox.Show(string.Format(CultureInfo.InvariantCulture, "Das Verzeichnis der Ausgabedatei '{0}' ist ungultig.", resultFilePath), Resource.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // The folder is created before the overwrite question. It stays if the user then
                // cancels.
                if (!Directory.Exists(Path.GetDirectoryName(resultFilePath)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(resultFilePath));
                }

                if (File.Exists(resultFilePath))
                {
                    if (MessageBox.Show(string.Format(CultureInfo.CurrentCulture, "Die Datei '{0}' ist bereits vorhanden.{1}{1}Möchten Sie die Datei überschreiben?", resultFilePath, Environment.NewLine), Resource.InfoCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    {
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                }

                // Hinweis: Fehlende Microsoft-Word-Installation zunächst anzeigen...
                if (string.Compare(Path.GetExtension(templateFilePath), ".dot", StringComparison.OrdinalIgnoreCase) == 0 ||
                    string.Compare(Path.GetExtension(templateFilePath), ".doc", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    if (!FxWord.IsWordInstalled())
                    {
                        MessageBox.Show(string.Format(CultureInfo.CurrentCulture, "Microsoft Word ist nicht installiert.{0}{0}Für Dokumentvorlagen mit der Erweiterung .doc oder .dot muss Microsoft Word installiert sein.", Environment.NewLine), Resource.InfoCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                }
            }
            catch (UnauthorizedAccessException)
            {
                MessageBox.Show(string.Format(CultureInfo.CurrentCulture, "Sie haben nicht die erforderlichen Rechte, um die Datei '{0}' zu speichern.", resultFilePath), Resource.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }
            catch (PathTooLongException)
            {
                MessageBox.Show(string.Format(CultureInfo.CurrentCulture, "Der Pfad für die Ausgabedatei '{0}' ist zu lang.", resultFilePath), Resource.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }
            catch (DirectoryNotFoundException)
            {
                MessageBox.Show(string.Format(CultureInfo.CurrentCulture, "Der Pfad für die Ausgabedatei '{0}' ist ungültig.", resultFilePath), Resource.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }
            catch (IOException)
            {
                MessageBox.Show(string.Format(CultureInfo.CurrentCulture, "Der Pfad für die Ausgabedatei '{0}' enthält ungültige Zeichen.", resultFilePath), Resource.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }
            catch (Exception)
            {
                MessageBox.Show(string.Format(CultureInfo.CurrentCulture, "Unbekannter Fehler beim Erstellen der Datei '{0}'.", resultFilePath), Resource.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }

            // This is reached only when no check returned early, so the properties always hold
            // validated values after OK.
            this.Subject = subject;
            this.TemplateFilePath = templateFilePath;
            this.ResultFilePath = resultFilePath;
        }

        /// <summary>
        /// Stellt die Standard-Dokumentvorlage wieder her.
        /// </summary>
        /// <param name="sender">Das Ereignisobjekt.</param>
        /// <param name="e">Ein <see cref="EventArgs"/>, das die Ereignisdaten enthält.</param>
        private void btnStandard_Click(object sender, EventArgs e)
        {
            // The template label is set first because AdjustExtension picks the extension from it.
            this.lnkTemplateFilePath.Text = this.DefaultTemplateFilePath;
            // The output path is rebuilt from the ResultFilePath property, so an output file
            // chosen in this session is discarded.
            this.lnkResultFilePath.Text = AdjustExtension(this.ResultFilePath, true);
        }

        /// <summary>
        /// Öffnet die Hilfedatei.
        /// </summary>
        /// <param name="sender">Das Ereignisobjekt.</param>
        /// <param name="e">Ein <see cref="EventArgs"/>, das die Ereignisdaten enthält.</param>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        /// <summary>
        /// Öffnet die Hilfedatei
        /// </summary>
        /// <param name="sender">Das Ereignisobjekt.</param>
        /// <param name="hlpevent">Ein <see cref="HelpEventArgs"/>, das die Ereignisdaten enthält.</param>
        private void LetterToDialog_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Marking the F1 request handled stops it from being passed on to the parent form.
            hlpevent.Handled = true;
            ShowHelp();
        }

        /// <summary>
        /// Öffnet die Hilfedatei
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void ShowHelp()
        {
            if (!string.IsNullOrEmpty(ChmHelpFile))
            {
                try
                {
                    // A command of 0 means no command. With neither a command nor a page, the file
                    // is opened through the standard Help class.
                    if (ChmHelpCommand == default(int) && string.IsNullOrEmpty(ChmHelpPage))
                    {
                        Help.ShowHelp(this, ChmHelpFile);
                    }
                    else
                    {
                        dynamic control = Activator.CreateInstance(Type.GetTypeFromProgID("Tallatix.LXHelp"));

                        // A command number takes precedence over a page name when both are set.
                        if (ChmHelpCommand != default(int))
                        {
                            control.CallHelpEx(this.Handle, ChmHelpFile, ChmHelpCommand, ChmHelpData, ChmHelpProductLine, ChmHelpProductVariant, ChmHelpIsDemo);
                        }
                        else if (!string.IsNullOrEmpty(ChmHelpPage))
                        {
                            control.CallHelpPage(this.Handle, ChmHelpFile, ChmHelpPage, ChmHelpProductLine, ChmHelpProductVariant, ChmHelpIsDemo);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Öffnet den übergeordneten Ordner der Datei im Explorer.
        /// </summary>
        /// <param name="sender">Das Ereignisobjekt.</param>
        /// <param name="e">Ein <see cref="EventArgs"/>, das die Ereignisdaten enthält.</param>
        private void lnkFilePath_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Both path labels share this handler, so the path is taken from whichever label
            // raised the click.
            LinkLabel control = sender as LinkLabel;

            if (control != null)
            {
                Shell.OpenExplorer(control.Text);
            }
        }

        #endregion
    }
}
