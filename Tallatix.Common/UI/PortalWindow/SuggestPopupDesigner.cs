/*
 * Builds a borderless, topmost suggestion popup with no taskbar entry. Its only content is an
 * owner-drawn SuggestPopupList with variable item heights, docked inside a single-bordered panel.
 * StartPosition is Manual, so the popup appears wherever code places it. list is a public field,
 * so code outside this form can reach it.
 */
using System.Windows.Forms;

namespace Tallatix.Common.UI.PortalWindow
{
  partial class SuggestPopup
  {
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Form" /> and its child controls and optionally releases the managed resources.
    /// </summary>
    /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    #region Vom Windows Form-Designer generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this._contentPanel = new System.Windows.Forms.Panel();
      this.list = new Tallatix.Common.UI.PortalWindow.SuggestPopupList();
      this._contentPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // _contentPanel
      // 
      this._contentPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this._contentPanel.Controls.Add(this.list);
      this._contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this._contentPanel.Location = new System.Drawing.Point(0, 0);
      this._contentPanel.Margin = new System.Windows.Forms.Padding(0);
      this._contentPanel.Name = "_contentPanel";
      this._contentPanel.Size = new System.Drawing.Size(211, 197);
      this._contentPanel.TabIndex = 2;
      // 
      // list
      // 
      this.list.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.list.Dock = System.Windows.Forms.DockStyle.Fill;
      this.list.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
      this.list.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.list.ForeColor = System.Drawing.Color.MediumBlue;
      this.list.FormattingEnabled = true;
      this.list.HitsMaxWidth = 0F;
      this.list.ItemHeight = 20;
      this.list.Location = new System.Drawing.Point(0, 0);
      this.list.Margin = new System.Windows.Forms.Padding(0);
      this.list.Name = "list";
      this.list.Size = new System.Drawing.Size(209, 195);
      this.list.TabIndex = 0;
      // 
      // SuggestPopup
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.ClientSize = new System.Drawing.Size(211, 197);
      this.Controls.Add(this._contentPanel);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "SuggestPopup";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "SuggestPopup";
      this.TopMost = true;
      this._contentPanel.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    public SuggestPopupList list;
    private System.Windows.Forms.Panel _contentPanel;
  }
}
