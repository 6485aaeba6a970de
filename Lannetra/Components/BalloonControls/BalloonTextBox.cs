using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lannetra.Components.BalloonControls
{
    /// <summary>
    /// Password text box that opens a balloon form beside itself on focus, keeps the balloon
    /// positioned with a timer and closes it when focus leaves.
    /// </summary>
    public class BalloonTextBox : SecurePasswordTextBox
    {
        private Form _parentForm;
        private BalloonForm _balloonForm;
        private bool _parentFormActivated = false;
        private bool _assumeMFCEnvironment = false;
        private bool _parentFormMinimized = false;
        private const int _defaultBalloonFadeInTime = 150;

        // Fields used to preserve previously painted arrow styles.
        private ArrowSide _previousArrowSide = ArrowSide.Left;


        public BalloonTextBox()
        {
            InitializeComponent();

            // The fade-in time must be non-zero for the animation to run at all, so the default is
            // applied at construction.
            BalloonFadeInTime = _defaultBalloonFadeInTime; // the voodoo dll which we use for the animation does the trick only if we activate the fading time.

            // Event handler registration.
            this.Disposed += new EventHandler(PasswordChecker_Closing);
            this.GotFocus += new EventHandler(TextBox_GotFocus);
            this.LostFocus += new EventHandler(TextBox_LostFocus);
            this.TextChanged += new EventHandler(TextBoxWithBalloon_TextChanged);
            this.ParentChanged += new EventHandler(BalloonTextBox_ParentChanged);
        }
        public BalloonTextBox(Type balloonUserControlType) : this ()
        {
            this.BalloonUserControlType = balloonUserControlType;
        }

        internal BalloonUserControl Balloon { get; set; }
        protected Type BalloonUserControlType = typeof(BalloonUserControl);

        [System.ComponentModel.Category("Appearance"), System.ComponentModel.Description("The duration of the fade in animation in ms."), System.ComponentModel.DefaultValue(150)]
        public int BalloonFadeInTime { get; set; }
        [System.ComponentModel.Category("Appearance"), System.ComponentModel.Description("The Color of the background of the balloon shape.")]
        public System.Drawing.Color BalloonBackgroundColor { get; set; }
        [System.ComponentModel.Category("Appearance"), System.ComponentModel.Description("The Color of the border of the balloon shape."), System.ComponentModel.DefaultValue("194;194;194")]
        public System.Drawing.Color BalloonBorderColor { get; set; }

        bool _isOpeningBalloon = false;
        protected bool IsOpeningPopup
        {
            get { return _isOpeningBalloon; }
            set { _isOpeningBalloon = value; }
        }

        /// <summary>
        /// Ermittelt Form, auf dem der TextBoxWithBalloon liegt
        /// </summary>
        private void BalloonTextBox_ParentChanged(object sender, EventArgs e)
        {
            // FindForm is null while the box sits in a container not yet attached to a form. In
            // that case the handler hooks the parent chain so that it runs again once a form
            // appears.
            this._parentForm = this.FindForm();
            if (this._parentForm != null)
            {    //connect with its parent form if the tb is now placed directly on that form
                this._parentForm.Activated += new EventHandler(ParentForm_Activated);
                this._parentForm.Deactivate += new EventHandler(ParentForm_Deactivate);
                // The minimized state is recorded here because GotFocus turns off the animation
                // for minimized windows.
                _parentFormMinimized = this._parentForm.WindowState == FormWindowState.Minimized;
                this._assumeMFCEnvironment = false;
            }
            else
            {    //or connect with parent change of the control which tb is placed upon
                // Only three ancestor levels are watched, so a form attached higher up is never
                // found. Each call also adds another handler, so repeated reparenting fires this
                // method several times.
                if (this.Parent != null)
                {
                    this.Parent.ParentChanged += new EventHandler(BalloonTextBox_ParentChanged);
                    if (this.Parent.Parent != null)
                    {
                        this.Parent.Parent.ParentChanged += new EventHandler(BalloonTextBox_ParentChanged);
                        if (this.Parent.Parent.Parent != null)
                            this.Parent.Parent.Parent.ParentChanged += new EventHandler(BalloonTextBox_ParentChanged);
                    }
                }
            }
        }
        private void ParentForm_Activated(object sender, EventArgs e)
        {
            _parentFormActivated = true;
            if (_parentForm != null)
                _parentFormMinimized = _parentForm.WindowState == FormWindowState.Minimized;
        }
        private void ParentForm_Deactivate(object sender, EventArgs e)
        {
            if (_parentForm != null)
                _parentFormMinimized = _parentForm.WindowState == FormWindowState.Minimized;
        }
        protected virtual void TextBoxWithBalloon_TextChanged(object sender, EventArgs e)
        {
            //Recalculate password quality every time the text in the control changes
            if (!DesignMode)
                if (this.Balloon != null)
                    this.Balloon.UpdateContent(this.Text);
        }
        protected void TextBox_GotFocus(object sender, EventArgs e)
        {
            // Wenn es keine eigene Anwendung ist, also die TextBox nicht auf einer Form liegt
            // -> einen MFC aufruf annehmen
            if (this.Parent == null)
                this._assumeMFCEnvironment = true;

            // Bei Öffnung des Popups aus einem MFC mit Balloon Animation über einen Fade in Effect 
            // schlägt ein Zugriffsversuch des dll-Prozesses auf ein Parent-Fenster fehl. Denn bei
            // Ausführung aus einem MFC und dem ersten Focus wird das Popup zwar angezeigt, der Prozess
            // aber sofort beendet, so dass nur der graue Hintergrund bleibt. Man ist gezwungen 
            // auf einen weiteren Essingabeversuch zu warten.
            // Deshalb wird die Animation für den ersten Focus ausgestellt, wenn es sich um ein MFC handelt.
            // Aus anderen Anfragen geht hervor, dass auch Minimierung immer zu Crasches bei Animationen
            // führt. Deshalb auch hier ausnahme für minimierte Fenster.
            if ((!_parentFormActivated && !_assumeMFCEnvironment) || _parentFormMinimized)
            {
                this.BalloonFadeInTime = 0;
                // This flag is set so that later focuses animate normally.
                _parentFormActivated = true;
            }
            else
                this.BalloonFadeInTime = _defaultBalloonFadeInTime;

            this.OpenBalloon();
        }
        protected void TextBox_LostFocus(object sender, EventArgs e)
        {
            // Showing the balloon briefly takes focus from the box, so LostFocus during
            // OpenBalloon must not close it.
            if (!IsOpeningPopup) 
            { 
                // Focus that moves into the balloon itself keeps it open.
                if ((this._balloonForm == null) || (!this._balloonForm.ContainsFocus))
                {
                    CloseBalloon();
                    this.moveQualityMeterTimer.Enabled = false;
                }
            }
        }
        protected void PasswordChecker_Closing(object sender, EventArgs e)
            {
                CloseBalloon();
            }

        protected void OpenBalloon()
        {
            // The IsOpeningPopup guard blocks re-entrant opening from the focus events that
            // ShowBalloon triggers.
            if ((!IsOpeningPopup) && (this._balloonForm == null))
            {
                IsOpeningPopup = true;
                // The timer starts before the balloon exists. Its Tick handler dereferences
                // Balloon, so the balloon must be created before the message loop runs again.
                this.moveQualityMeterTimer.Enabled = true;

                CreateBalloon();

                // The content is filled before showing, so the first frame already reflects the
                // existing text.
                this.Balloon.UpdateContent(Text);
                ShowBalloon();

                // Since the GotFocus event is a activate the popup, we transfer the focus on our control.
                this.Focus();
                // The flag is cleared only after focus has been returned, so the LostFocus raised
                // meanwhile is ignored.
                IsOpeningPopup = false;
            }
        }
        protected virtual void ShowBalloon()
        { 
            if (this._balloonForm == null)
                CreateBalloon();

            _balloonForm.Show(this);
        }

        protected virtual void CreateBalloon()
        {
            this._balloonForm = new BalloonForm();
            // The type must derive from BalloonUserControl and have a public parameterless
            // constructor, otherwise the cast or CreateInstance throws.
            this.Balloon = (BalloonUserControl)Activator.CreateInstance(this.BalloonUserControlType);
            // FadingTime is copied at creation, so changing BalloonFadeInTime affects only the
            // next balloon.
            Balloon.FadingTime = BalloonFadeInTime;
            Balloon.Font = this.Font;
            // Color.Empty means unset, and the control's own colours are kept.
            if (BalloonBackgroundColor != Color.Empty)
                Balloon.BackColor = BalloonBackgroundColor;
            if (BalloonBorderColor != Color.Empty)
                Balloon.BorderColor = BalloonBorderColor;

            this._balloonForm.Controls.Add(this.Balloon);
            // The arrow tip is anchored in screen coordinates taken from the current ArrowSide of
            // the new balloon.
            Balloon.ArrowLocation = CalcBalloonLocation();
        }

        private void CloseBalloon()
        {
            if (this._balloonForm != null)
            {
                // Both the form and the control are disposed and nulled, so the next OpenBalloon
                // builds fresh ones.
                this._balloonForm.Close();
                this._balloonForm.Dispose(); this._balloonForm = null;
                this.Balloon.Dispose(); this.Balloon = null;
            }
        }
        /// <summary>
        /// Returns the screen point where the balloon arrow should touch the box. For
        /// ArrowSide.Left on a box 200 by 20, this is local (198, 10): right edge minus 2, vertical
        /// middle.
        /// </summary>
        protected Point CalcBalloonLocation()
        {
            Point result;
            switch (Balloon.ArrowSide)
            {
                case ArrowSide.Left:
                    result = this.PointToScreen(new System.Drawing.Point(this.Width - 2, this.Height / 2));
                    break;
                case ArrowSide.Right:
                    result = this.PointToScreen(new System.Drawing.Point(-2, this.Height / 2));
                    break;
                case ArrowSide.Top:
                    result = this.PointToScreen(new System.Drawing.Point(this.Width / 2 - 2, 0));
                    break;
                case ArrowSide.Bottom:
                    result = this.PointToScreen(new System.Drawing.Point(this.Width / 2 - 2, this.Height));
                    break;
                default:
                    result = this.PointToScreen(new System.Drawing.Point(-2 + this.Width, this.Height));
                    break;
            }
            return result;
        }
        /// <summary>
        /// Runs every 20 ms while the balloon is open, so the balloon follows the box when the form
        /// moves.
        /// </summary>
        private void MoveQualityMeterTimer_Tick(object sender, EventArgs e)
        {
            this.Balloon.ArrowLocation = CalcBalloonLocation();
            // The balloon shape is regenerated only when the arrow side changes, because redrawing
            // on every tick is unnecessary.
            if (this._previousArrowSide != this.Balloon.ArrowSide)
            {
                this.Balloon.CreateGraphicsGraph();
                _previousArrowSide = this.Balloon.ArrowSide;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The balloon and its form may already be disposed by CloseBalloon, so each is checked
            // before disposing.
            if (Balloon != null)
                if (!Balloon.IsDisposed)
                {
                    Balloon.Dispose();
                    Balloon = null;
                }

            if (_balloonForm != null)
                if (!_balloonForm.IsDisposed)
                {
                    _balloonForm.Dispose();
                    _balloonForm = null;
                }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.moveQualityMeterTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // moveQualityMeterTimer
            // 
            this.moveQualityMeterTimer.Interval = 20;
            this.moveQualityMeterTimer.Tick += new System.EventHandler(this.MoveQualityMeterTimer_Tick);
            // 
            // PasswordChecker
            // 
            this.Name = "PasswordChecker";
            this.Size = new System.Drawing.Size(367, 20);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Timer moveQualityMeterTimer;

        #endregion
    }
}
