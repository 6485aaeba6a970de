using System;
using System.Drawing.Drawing2D;
using Lannetra.Components.AnimateControl;

namespace Lannetra.Components.BalloonControls
{
    public partial class BalloonUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = new System.ComponentModel.Container();

        public BalloonUserControl()
        {
            SetPadding();
            BorderColor = _defaultBorderColor;
            FadingTime = _defaultFadingTime;
            CornerRadius = _defaultCornerRadius;
            ArrowHeight = 10;

            InitializeComponent();

            // When parent changes, we need to change our container to fit the new parent
            ParentChanged += BalloonUserControl_ParentChanged;
        }

        public BalloonUserControl(System.ComponentModel.IContainer container)
            : this()
        {
            container.Add(this);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            VisibleChanged += BalloonUserControl_VisibleChanged;
        }
    }
}
