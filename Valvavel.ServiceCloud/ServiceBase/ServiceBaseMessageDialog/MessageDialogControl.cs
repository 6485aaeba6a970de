/*
 * A Windows Forms user control that shows a message dialog driven by a MessageDialogViewModel. It
 * has a bold name label, a state description link label, a marquee progress bar, a description
 * link label, and help, abort and proceed buttons. The label texts and link areas come from the
 * view model through one BindingSource, whose type is set at design time and whose live instance
 * is swapped in through DataSource. The proceed button's Enabled state and the progress bar's
 * visibility are not data-bound: the setter sets them, and a PropertyChanged handler keeps them in
 * step afterwards. Each click goes back to the view model.
 */
namespace Valvavel.ServiceCloud.ServiceBase.ServiceBaseMessageDialog
{
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// MessageDialogControl.
    /// </summary>
    internal class MessageDialogControl : UserControl
    {
        /// <summary>
        /// Container created in InitializeComponent that owns the BindingSource, so disposing it in
        /// Dispose also releases the binding source.
        /// </summary>
        private IContainer components;

        public MessageDialogControl()
        {
            // Builds every child control and binding; until DataSource is set, the BindingSource
            // holds only the view model type, so the designer placeholder texts stay on screen.
            InitializeComponent();
        }

        #region Dispose

        /// <summary>
        /// The container is released only on an explicit Dispose(true), not during finalization,
        /// and the base call then disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this._serviceNameLabel = new System.Windows.Forms.Label();
            this._buttonAbort = new System.Windows.Forms.Button();
            this._buttonProceed = new System.Windows.Forms.Button();
            this._linkLabelToServiceDescription = new System.Windows.Forms.LinkLabel();
            this._helpButton = new System.Windows.Forms.Button();
            this._linkLabelServiceStateDescription = new System.Windows.Forms.LinkLabel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.iMessageDialogViewModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iMessageDialogViewModelBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Valvavel.ServiceCloud.ServiceBase.Resources.CommonServiceImages.icon_plusservice_32x32;
            this.pictureBox1.Location = new System.Drawing.Point(5, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this._serviceNameLabel);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new System.Drawing.Point(10, 10);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(15);
            this.panel1.Size = new System.Drawing.Size(521, 42);
            this.panel1.TabIndex = 1;
            // 
            // _serviceNameLabel
            // 
            this._serviceNameLabel.AutoSize = true;
            this._serviceNameLabel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.iMessageDialogViewModelBindingSource, "Name", true));
            this._serviceNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._serviceNameLabel.Location = new System.Drawing.Point(43, 15);
            this._serviceNameLabel.Name = "_serviceNameLabel";
            this._serviceNameLabel.Size = new System.Drawing.Size(82, 13);
            this._serviceNameLabel.TabIndex = 1;
            this._serviceNameLabel.Text = "ServiceName";
            // 
            // _buttonAbort
            // 
            this._buttonAbort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonAbort.Location = new System.Drawing.Point(371, 158);
            this._buttonAbort.Margin = new System.Windows.Forms.Padding(10);
            this._buttonAbort.Name = "_buttonAbort";
            this._buttonAbort.Size = new System.Drawing.Size(75, 23);
            this._buttonAbort.TabIndex = 2;
            this._buttonAbort.Text = "Abbrechen";
            this._buttonAbort.UseVisualStyleBackColor = true;
            this._buttonAbort.Click += new System.EventHandler(this.AbortButtonClick);
            // 
            // _buttonProceed
            // 
            this._buttonProceed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonProceed.Location = new System.Drawing.Point(456, 158);
            this._buttonProceed.Margin = new System.Windows.Forms.Padding(0, 0, 10, 10);
            this._buttonProceed.Name = "_buttonProceed";
            this._buttonProceed.Size = new System.Drawing.Size(75, 23);
            this._buttonProceed.TabIndex = 3;
            this._buttonProceed.Text = "Weiter >";
            this._buttonProceed.UseVisualStyleBackColor = true;
            this._buttonProceed.Click += new System.EventHandler(this.ProceedButtonClick);
            // 
            // _linkLabelToServiceDescription
            // 
            this._linkLabelToServiceDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._linkLabelToServiceDescription.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.iMessageDialogViewModelBindingSource, "ServiceDescription", true));
            this._linkLabelToServiceDescription.DataBindings.Add(new System.Windows.Forms.Binding("LinkArea", this.iMessageDialogViewModelBindingSource, "ServiceDescriptionLinkArea", true));
            this._linkLabelToServiceDescription.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
            this._linkLabelToServiceDescription.Location = new System.Drawing.Point(12, 131);
            this._linkLabelToServiceDescription.Margin = new System.Windows.Forms.Padding(10);
            this._linkLabelToServiceDescription.Name = "_linkLabelToServiceDescription";
            this._linkLabelToServiceDescription.Size = new System.Drawing.Size(519, 17);
            this._linkLabelToServiceDescription.TabIndex = 5;
            this._linkLabelToServiceDescription.Text = "linkToServiceDescription";
            this._linkLabelToServiceDescription.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._linkLabelToServiceDescription_LinkClicked);
            // 
            // _helpButton
            // 
            this._helpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._helpButton.AutoSize = true;
            this._helpButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this._helpButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this._helpButton.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this._helpButton.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this._helpButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._helpButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._helpButton.Image = Valvavel.ServiceCloud.ServiceBase.Resources.CommonServiceImages.icon_hilfe;
            this._helpButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._helpButton.Location = new System.Drawing.Point(0, 150);
            this._helpButton.Margin = new System.Windows.Forms.Padding(0);
            this._helpButton.Name = "_helpButton";
            this._helpButton.Padding = new System.Windows.Forms.Padding(3);
            this._helpButton.Size = new System.Drawing.Size(70, 38);
            this._helpButton.TabIndex = 8;
            this._helpButton.Text = "Hilfe";
            this._helpButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._helpButton.UseVisualStyleBackColor = true;
            this._helpButton.Click += new System.EventHandler(this._helpButton_Click);
            // 
            // _linkLabelServiceStateDescription
            // 
            this._linkLabelServiceStateDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._linkLabelServiceStateDescription.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.iMessageDialogViewModelBindingSource, "ServiceStateDescription", true));
            this._linkLabelServiceStateDescription.DataBindings.Add(new System.Windows.Forms.Binding("LinkArea", this.iMessageDialogViewModelBindingSource, "ServiceStateDescriptionLinkArea", true));
            this._linkLabelServiceStateDescription.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
            this._linkLabelServiceStateDescription.Location = new System.Drawing.Point(12, 65);
            this._linkLabelServiceStateDescription.Margin = new System.Windows.Forms.Padding(0);
            this._linkLabelServiceStateDescription.Name = "_linkLabelServiceStateDescription";
            this._linkLabelServiceStateDescription.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._linkLabelServiceStateDescription.Size = new System.Drawing.Size(521, 52);
            this._linkLabelServiceStateDescription.TabIndex = 5;
            this._linkLabelServiceStateDescription.Text = "ServiceStateDescription (LinkLabel) ........ ........... ............ ........... ........";
            this._linkLabelServiceStateDescription.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._linkLabelMessage_LinkClicked);
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(10, 87);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(521, 23);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 6;
            // 
            // iMessageDialogViewModelBindingSource
            // 
            this.iMessageDialogViewModelBindingSource.DataSource = typeof(MessageDialogViewModel);
            // 
            // MessageDialogControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this._buttonProceed);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this._buttonAbort);
            this.Controls.Add(this._linkLabelToServiceDescription);
            this.Controls.Add(this._helpButton);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this._linkLabelServiceStateDescription);
            this.Name = "MessageDialogControl";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(541, 188);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iMessageDialogViewModelBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private PictureBox pictureBox1;
        private Panel panel1;
        private Label _serviceNameLabel;
        private Button _buttonAbort;
        private Button _buttonProceed;
        private LinkLabel _linkLabelToServiceDescription;
        /// <summary>
        /// Shared by all four bindings and all five click handlers; it holds either the design-time
        /// type or the instance passed to DataSource.
        /// </summary>
        private BindingSource iMessageDialogViewModelBindingSource;
        private Button _helpButton;
        private ProgressBar progressBar1;
        private LinkLabel _linkLabelServiceStateDescription;

        #endregion

        public MessageDialogViewModel DataSource
        {
            set
            {
                // Detaches from the previous view model first, so a replaced model can no longer
                // toggle the buttons. Null clears the binding without subscribing.
                if (iMessageDialogViewModelBindingSource.DataSource is MessageDialogViewModel o)
                {
                    o.PropertyChanged -= ProceedButtonVisibility;
                }

                iMessageDialogViewModelBindingSource.DataSource = value;

                if (value != null)
                {
                    value.PropertyChanged += ProceedButtonVisibility;
                    // Needed because the handler only reacts to later changes; without these two
                    // lines the button and bar keep their designer defaults (enabled, visible)
                    // until the next notification.
                    _buttonProceed.Enabled = value.ProceedButtonVisible;
                    progressBar1.Visible = value.ProgressBarVisible;
                }
            }
        }

        /// <summary>
        /// if we are asked for this control's cancel button,
        /// return the abort button.
        /// </summary>
        public IButtonControl CancelButton
        {
            // Exposed as IButtonControl so a hosting form can use the abort button as its cancel
            // button.
            get
            {
                return _buttonAbort;
            }
        }

        /// <summary>
        /// Reacts only to these two property names. ProceedButtonVisible drives the button's
        /// Enabled state; the button stays visible.
        /// </summary>
        private void ProceedButtonVisibility(object sender, PropertyChangedEventArgs e)
        {
            var viewModel = sender as MessageDialogViewModel;

            // Names are compared as literal strings, so renaming either view model property
            // silently stops these updates.
            if (e.PropertyName == "ProceedButtonVisible" && viewModel != null)
            {
                _buttonProceed.Enabled = viewModel.ProceedButtonVisible;
            }

            if (e.PropertyName == "ProgressBarVisible" && viewModel != null)
            {
                progressBar1.Visible = viewModel.ProgressBarVisible;
            }
        }

        /// <summary>
        /// All click handlers forward to the bound view model. With no view model set, clicks do
        /// nothing.
        /// </summary>
        private void ProceedButtonClick(object sender, System.EventArgs e)
        {
            if (iMessageDialogViewModelBindingSource.DataSource is MessageDialogViewModel viewModel)
            {
                viewModel.OnProceedButtonClick(sender, e);
            }
        }

        private void AbortButtonClick(object sender, System.EventArgs e)
        {
            if (iMessageDialogViewModelBindingSource.DataSource is MessageDialogViewModel viewModel)
            {
                viewModel.OnAbortButtonClick(sender, e);
            }
        }

        private void _linkLabelToServiceDescription_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (iMessageDialogViewModelBindingSource.DataSource is MessageDialogViewModel viewModel)
            {
                viewModel.OnDescriptionLinkClick(sender, e);
            }
        }

        /// <summary>
        /// Despite its name, this handles the state description label and forwards to
        /// OnStateDescriptionLinkClick, not to the description link handler.
        /// </summary>
        private void _linkLabelMessage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (iMessageDialogViewModelBindingSource.DataSource is MessageDialogViewModel viewModel)
            {
                viewModel.OnStateDescriptionLinkClick(sender, e);
            }
        }

        /// <summary>
        /// The flat-styled help button forwards to OnHelpIconClick.
        /// </summary>
        private void _helpButton_Click(object sender, System.EventArgs e)
        {
            if (iMessageDialogViewModelBindingSource.DataSource is MessageDialogViewModel viewModel)
            {
                viewModel.OnHelpIconClick(sender, e);
            }
        }
    }
}
