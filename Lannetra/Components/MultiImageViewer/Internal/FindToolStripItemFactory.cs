/*
 * Supplies the viewer toolbar with a search box and a find button. Both send the box's text to the
 * owning control's Find.
 */
using System;
using System.Windows.Forms;

namespace Lannetra.Components.MultiImageViewer.Internal
{
    internal class FindToolStripItemFactory : ToolStripItemFactory
    {
        private ToolStripTextBox _textBox;

        public FindToolStripItemFactory(ImageViewerControl control) : base(control)
        {
        }

        public override ToolStripItem[] Create()
        {
            // Each call to Create makes a new box and stores it in the field. Both handlers read
            // whichever box was created last, so Create must run before either handler fires.
            _textBox = new ToolStripTextBox();
            _textBox.KeyPress += TextBoxOnKeyPress;

            var buttonFind = CreateToolStripButton(Properties.Resources.FindButtonText,
                                                   toolStripButtonClockWise_Click,
                                                   Properties.Resources.find,
                                                   "toolStripButtonFind");
            var toolStripSeparator = new ToolStripSeparator();

            // The separator comes first in the returned order, so the search items sit apart from
            // the toolbar items before them.
            return new ToolStripItem[] {toolStripSeparator, _textBox, buttonFind};
        }

        private void TextBoxOnKeyPress(object sender, KeyPressEventArgs keyPressEventArgs)
        {
            // Only Enter, seen as a carriage-return character, starts a search. Other keys type
            // into the box as usual.
            if (keyPressEventArgs.KeyChar == '\r')
            {
                Control.Find(_textBox.Text);
            }
        }

        private void toolStripButtonClockWise_Click(object sender, EventArgs e)
        {
            Control.Find(_textBox.Text);
        }
    }
}
