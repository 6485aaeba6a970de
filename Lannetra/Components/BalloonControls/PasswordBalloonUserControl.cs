/*
 * Shows a checklist of password rules inside a balloon. Each UpdateContent call scores the text
 * and then refreshes a coloured progress bar and a tick or cross icon for each of four rules:
 * length, letters, digits and special characters. The name properties and the obligatory flag
 * rebuild the heading text and show or hide the length row. Callers must set the public
 * passwordQuality field before the first UpdateContent call, because that call goes straight to
 * its Calculate method.
 */
using System;

namespace Lannetra.Components.BalloonControls
{
    internal class PasswordBalloonUserControl : BalloonUserControl
    {
        public PasswordBalloonUserControl()
        {
            InitializeComponent();
        }

        public PasswordBalloonUserControl(System.ComponentModel.IContainer container): this()
        {
            container.Add(this);
        }

        public PasswordQuality passwordQuality;
        string _passwordName = "Passwort";
        public string PasswordName
        {
            get { return _passwordName; }
            set { 
                // The labels are rebuilt only when the name really changes, so setting the same
                // value again costs nothing.
                if (_passwordName != value)
                { 
                    _passwordName = value;
                    AdoptTextChanges();
                }
           }
        }
        string _passwordNamePlural = "Passwörter";
        public string PasswordNamePlural
        {
            get
            {
                return _passwordNamePlural;
            }
            set
            {
                if (_passwordNamePlural != value)
                {
                    _passwordNamePlural = value;
                    AdoptTextChanges();
                }
            }
        }

        bool _minimumQualityOligatory = false;
        public bool MinimumQualityObligatory
        {
            get
            {
                return _minimumQualityOligatory; 
            }
            set
            {
                _minimumQualityOligatory = value;
                // Unlike the name setters, this one rebuilds the labels on every assignment, even
                // when the value is unchanged.
                AdoptTextChanges();
            }
        }
        private void AdoptTextChanges()
        {
            if (MinimumQualityObligatory)
            {
                // In the format, {0} is the singular name, {1} a line break and {2} the plural
                // name. The length rule is written into this heading, so the separate length row
                // is hidden below to avoid showing the rule twice.
                this.descriptionLabel1.Text = string.Format("{2}er müssen eine Mindestlänge von{1}8 Zeichen haben.{1}Das {0} muss mindestens zwei der{1}folgenden drei Anforderungen erfüllen:", _passwordName, "\r\n", _passwordNamePlural);
                this.minimumLengthLabel.Visible = false;
                this.minimumLengthPictureBox.Visible = false;
            }
            else
            {
                minimumLengthLabel.Visible = true;
                minimumLengthPictureBox.Visible = true;
                this.descriptionLabel1.Text = string.Format("Bitte beachten Sie folgende Grundregeln{1}für die Wahl eines sicheren {0}s:", _passwordName, "\r\n");
            }
        }

        public override void UpdateContent(string Text)
        {
            // The Text parameter hides the control's own Text property, so the password passed in
            // is scored and not the balloon's caption.
            passwordQuality.Calculate(Text);
            this.UpdateQuality(this.passwordQuality);
        }

        private void UpdateQuality(PasswordQuality wordQuality)
        {
            // The bar is never drawn below 20, so a score of 5 still shows as 20. This matches the
            // designer's starting value of 20F.
            this.coloredProgressBar1.Value = Math.Max(20f, wordQuality.Quality());
            this.coloredProgressBar1.BarColor = wordQuality.QualityColor;

            this.minimumLengthLabel.Text = string.Format("Mindestens {0} Zeichen", wordQuality.MinLength);
            // The test uses >=, so a password exactly as long as MinLength passes: 8 characters
            // against a MinLength of 8 shows a tick.
            this.minimumLengthPictureBox.Image = CheckedImage(wordQuality.Length>=wordQuality.MinLength);
            // One row covers both cases, so text with only lower-case letters, or only capitals,
            // already earns the tick.
            this.lettersContainedPictureBox.Image = CheckedImage(wordQuality.LowerCaseLetters.Contained || wordQuality.CapitalLetters.Contained);
            this.digitsContainedPictureBox.Image = CheckedImage(wordQuality.Digits.Contained);
            this.specialCharactersContainedPictureBox.Image = CheckedImage(wordQuality.SpecialCharacters.Contained);
        }
        System.Drawing.Image CheckedImage(bool condition)
        {
            return condition ? Properties.Resources.Checkmark : Properties.Resources.X_Red;
        }

        /// <summary>
        /// The container is created together with the object and is disposed only when disposing is
        /// true.
        /// </summary>
        private System.ComponentModel.IContainer components = new System.ComponentModel.Container();
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            this.coloredProgressBar1 = new Lannetra.Components.BalloonControls.ColoredProgressBar.ColoredProgressBar();
            this.digitsContainedLabel = new System.Windows.Forms.Label();
            this.specialCharactersContainedLabel = new System.Windows.Forms.Label();
            this.lettersContainedLabel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.descriptionLabel1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.minimumLengthPictureBox = new System.Windows.Forms.PictureBox();
            this.minimumLengthLabel = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.digitsContainedPictureBox = new System.Windows.Forms.PictureBox();
            this.specialCharactersContainedPictureBox = new System.Windows.Forms.PictureBox();
            this.lettersContainedPictureBox = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.minimumLengthPictureBox)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.digitsContainedPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.specialCharactersContainedPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lettersContainedPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // coloredProgressBar1
            // 
            this.coloredProgressBar1.BackColor = System.Drawing.Color.White;
            this.coloredProgressBar1.BarColor = System.Drawing.Color.FromArgb(208, 1, 27);
            this.coloredProgressBar1.BorderColor = System.Drawing.Color.FromArgb(216, 216, 216);
            this.coloredProgressBar1.CornerRadius = -1F;
            this.coloredProgressBar1.Location = new System.Drawing.Point(6, 70);
            this.coloredProgressBar1.Margin = new System.Windows.Forms.Padding(6, 10, 6, 3);
            this.coloredProgressBar1.Name = "coloredProgressBar1";
            this.coloredProgressBar1.Size = new System.Drawing.Size(229, 10);
            this.coloredProgressBar1.TabIndex = 11;
            this.coloredProgressBar1.TabStop = false;
            this.coloredProgressBar1.Value = 20F;
            // 
            // digitsContainedLabel
            // 
            this.digitsContainedLabel.AutoSize = true;
            this.digitsContainedLabel.Location = new System.Drawing.Point(22, 21);
            this.digitsContainedLabel.Margin = new System.Windows.Forms.Padding(0);
            this.digitsContainedLabel.Name = "digitsContainedLabel";
            this.digitsContainedLabel.Size = new System.Drawing.Size(74, 14);
            this.digitsContainedLabel.TabIndex = 16;
            this.digitsContainedLabel.Text = "Ziffern (0-9)";
            // 
            // specialCharactersContainedLabel
            // 
            this.specialCharactersContainedLabel.AutoSize = true;
            this.specialCharactersContainedLabel.Location = new System.Drawing.Point(22, 42);
            this.specialCharactersContainedLabel.Margin = new System.Windows.Forms.Padding(0);
            this.specialCharactersContainedLabel.Name = "specialCharactersContainedLabel";
            this.specialCharactersContainedLabel.Size = new System.Drawing.Size(170, 14);
            this.specialCharactersContainedLabel.TabIndex = 17;
            this.specialCharactersContainedLabel.Text = "Sonderzeichen (?, $, §, /, ...)";
            // 
            // lettersContainedLabel
            // 
            this.lettersContainedLabel.AutoSize = true;
            this.lettersContainedLabel.Location = new System.Drawing.Point(21, 0);
            this.lettersContainedLabel.Margin = new System.Windows.Forms.Padding(0);
            this.lettersContainedLabel.Name = "lettersContainedLabel";
            this.lettersContainedLabel.Size = new System.Drawing.Size(127, 14);
            this.lettersContainedLabel.TabIndex = 19;
            this.lettersContainedLabel.Text = "Buchstaben (A-Z, a-z)";
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Location = new System.Drawing.Point(22, 11);
            this.panel1.Margin = new System.Windows.Forms.Padding(12, 12, 10, 12);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(1);
            this.panel1.Size = new System.Drawing.Size(243, 146);
            this.panel1.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.descriptionLabel1);
            this.flowLayoutPanel1.Controls.Add(this.panel3);
            this.flowLayoutPanel1.Controls.Add(this.panel2);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(1, 1);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(241, 144);
            this.flowLayoutPanel1.TabIndex = 0;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // descriptionLabel1
            // 
            this.descriptionLabel1.AutoSize = true;
            this.descriptionLabel1.BackColor = System.Drawing.Color.FromArgb(250,250,250);
            this.descriptionLabel1.Location = new System.Drawing.Point(3, 0);
            this.descriptionLabel1.Name = "descriptionLabel1";
            this.descriptionLabel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 12);
            this.descriptionLabel1.Size = new System.Drawing.Size(232, 40);
            this.descriptionLabel1.TabIndex = 22;
            this.descriptionLabel1.Text = "Bitte beachten Sie folgende Grundregeln\r\nfür die Wahl eines sicheren Passworts:";
            // 
            // panel3
            // 
            this.panel3.AutoSize = true;
            this.panel3.Controls.Add(this.minimumLengthPictureBox);
            this.panel3.Controls.Add(this.minimumLengthLabel);
            this.panel3.Location = new System.Drawing.Point(0, 40);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(147, 21);
            this.panel3.TabIndex = 1;
            // 
            // minimumLengthPictureBox
            // 
            this.minimumLengthPictureBox.Image = global::Lannetra.Components.BalloonControls.Properties.Resources.X_Red;
            this.minimumLengthPictureBox.Location = new System.Drawing.Point(6, 3);
            this.minimumLengthPictureBox.Margin = new System.Windows.Forms.Padding(6, 3, 3, 9);
            this.minimumLengthPictureBox.Name = "minimumLengthPictureBox";
            this.minimumLengthPictureBox.Size = new System.Drawing.Size(13, 9);
            this.minimumLengthPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.minimumLengthPictureBox.TabIndex = 20;
            this.minimumLengthPictureBox.TabStop = false;
            // 
            // minimumLengthLabel
            // 
            this.minimumLengthLabel.AutoSize = true;
            this.minimumLengthLabel.Location = new System.Drawing.Point(21, 0);
            this.minimumLengthLabel.Margin = new System.Windows.Forms.Padding(0);
            this.minimumLengthLabel.Name = "minimumLengthLabel";
            this.minimumLengthLabel.Size = new System.Drawing.Size(126, 14);
            this.minimumLengthLabel.TabIndex = 21;
            this.minimumLengthLabel.Text = "Mindestens 8 Zeichen";
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.BackColor = System.Drawing.Color.FromArgb(250,250,250);
            this.panel2.Controls.Add(this.digitsContainedLabel);
            this.panel2.Controls.Add(this.digitsContainedPictureBox);
            this.panel2.Controls.Add(this.specialCharactersContainedLabel);
            this.panel2.Controls.Add(this.coloredProgressBar1);
            this.panel2.Controls.Add(this.specialCharactersContainedPictureBox);
            this.panel2.Controls.Add(this.lettersContainedLabel);
            this.panel2.Controls.Add(this.lettersContainedPictureBox);
            this.panel2.Location = new System.Drawing.Point(0, 61);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(241, 83);
            this.panel2.TabIndex = 23;
            // 
            // digitsContainedPictureBox
            // 
            this.digitsContainedPictureBox.Image = global::Lannetra.Components.BalloonControls.Properties.Resources.X_Red;
            this.digitsContainedPictureBox.Location = new System.Drawing.Point(6, 24);
            this.digitsContainedPictureBox.Margin = new System.Windows.Forms.Padding(6, 3, 3, 9);
            this.digitsContainedPictureBox.Name = "digitsContainedPictureBox";
            this.digitsContainedPictureBox.Size = new System.Drawing.Size(13, 9);
            this.digitsContainedPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.digitsContainedPictureBox.TabIndex = 14;
            this.digitsContainedPictureBox.TabStop = false;
            // 
            // specialCharactersContainedPictureBox
            // 
            this.specialCharactersContainedPictureBox.Image = global::Lannetra.Components.BalloonControls.Properties.Resources.X_Red;
            this.specialCharactersContainedPictureBox.Location = new System.Drawing.Point(6, 45);
            this.specialCharactersContainedPictureBox.Margin = new System.Windows.Forms.Padding(6, 3, 3, 6);
            this.specialCharactersContainedPictureBox.Name = "specialCharactersContainedPictureBox";
            this.specialCharactersContainedPictureBox.Size = new System.Drawing.Size(13, 9);
            this.specialCharactersContainedPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.specialCharactersContainedPictureBox.TabIndex = 13;
            this.specialCharactersContainedPictureBox.TabStop = false;
            // 
            // lettersContainedPictureBox
            // 
            this.lettersContainedPictureBox.Image = global::Lannetra.Components.BalloonControls.Properties.Resources.X_Red;
            this.lettersContainedPictureBox.Location = new System.Drawing.Point(6, 3);
            this.lettersContainedPictureBox.Margin = new System.Windows.Forms.Padding(6, 3, 3, 9);
            this.lettersContainedPictureBox.Name = "lettersContainedPictureBox";
            this.lettersContainedPictureBox.Size = new System.Drawing.Size(13, 9);
            this.lettersContainedPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.lettersContainedPictureBox.TabIndex = 18;
            this.lettersContainedPictureBox.TabStop = false;
            // 
            // PasswordBalloonUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PasswordBalloonUserControl";
            this.Padding = new System.Windows.Forms.Padding(10, 1, 10, 1);
            this.Size = new System.Drawing.Size(285, 170);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.minimumLengthPictureBox)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.digitsContainedPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.specialCharactersContainedPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lettersContainedPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Lannetra.Components.BalloonControls.ColoredProgressBar.ColoredProgressBar coloredProgressBar1;
        private System.Windows.Forms.PictureBox specialCharactersContainedPictureBox;
        private System.Windows.Forms.PictureBox digitsContainedPictureBox;
        private System.Windows.Forms.Label digitsContainedLabel;
        private System.Windows.Forms.Label specialCharactersContainedLabel;
        private System.Windows.Forms.PictureBox lettersContainedPictureBox;
        private System.Windows.Forms.Label lettersContainedLabel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox minimumLengthPictureBox;
        private System.Windows.Forms.Label minimumLengthLabel;
        private System.Windows.Forms.Label descriptionLabel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panel3;
        #endregion
    }
}
