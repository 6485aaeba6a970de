/*
 * Loads image bytes from the action into a picture box control.
 */
using System;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.ServiceModel.DataContracts;
using System.IO;
using System.Drawing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.Service.Native {
    class ChangeImageActionInvoker : EditActionBaseInvoker {
        protected override void ControlInvoke(XRControl control, EditActionBase editAction) {
            ChangeImageAction changeImageAction = (ChangeImageAction)editAction;
            XRPictureBox pictureBox = control as XRPictureBox;
            // Any control other than XRPictureBox is rejected.
            if(pictureBox == null)
                throw new NotSupportedException();
            if(changeImageAction.Image == null)
                throw new ArgumentNullException();
            // GDI+ needs the stream to stay open for as long as an image loaded from it is alive,
            // so it is not disposed here.
            MemoryStream imageStream = new MemoryStream(changeImageAction.Image);
            pictureBox.Image = Image.FromStream(imageStream);
        }
    }
}
