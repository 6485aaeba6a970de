/*
 * Lets a .NET client answer TAN requests. QueryTAN serializes the contact, the challenge-response
 * data and the two-step procedure to XML strings and offers them to TanQuery subscribers, with an
 * empty string as the fourth argument. A non-empty answer is stored in the contact under "TAN",
 * while a null or empty one hands the request to the base class. Either way, IsTanUsed then
 * reports whether a TAN was used or needed. Both SaveToXml overloads start from a fixed skeleton
 * of empty elements and fill in what the source object provides, so the client gets the same
 * layout every time.
 */
using System;
using System.IO;
using VELSAFEN.Net;
using VELSAFEN.Net.UI;
using System.Drawing;
using System.Drawing.Imaging;
using System.Xml;

namespace EBanking.ScreenScraping.DDNetScrProxy
{
    // Implementation of a "dialog data provider" in order to process TAN queries ourselves from a .NET client application 
    public sealed class DDNetDialogDataProvider : BACDialogDataProvider
    {
        public DDNetDialogDataProvider()
            : base()
        {
        }

        // Event to query for a TAN (e.g. from a .NET client application that uses this dll)
        public event QueryForTanEvent TanQuery;
        protected string raise_TanQuery(string value0, string value1, string value2, string value3)
        {
            // Copying the event to a local first means a subscriber leaving between the null check
            // and the call can't cause a NullReferenceException; with several subscribers, the
            // value of the last one invoked is returned.
            QueryForTanEvent handler = TanQuery;
            if (handler != null)
                return handler(value0, value1, value2, value3);
            // With no subscriber the result is null, which QueryTAN treats like an empty answer
            // and falls back to the base implementation.
            return null;
        }

        // Event to return information whether passing a TAN is required, and whether it was used
        public event IsTanUsedEvent IsTanUsed;
        protected void raise_IsTanUsed(bool value0)
        {
            IsTanUsedEvent handler = IsTanUsed;
            if (handler != null)
                handler(value0);
        }

        // Method that will be called for requesting a TAN input from the user (overrides the default implementation from base class BACDialogDataProvider)
        public sealed override BACDialogResults QueryTAN(IntPtr hWnd, BACContact aContact, BACChallengeResponseData aChallengeResponse, BACTwoStepProcedure aConcreteTwoStepProcedure, BACSegment aOrderSegment)
        {
            // Both serializing the contact and storing the TAN need a contact, so without one the
            // method reports success at once and raises neither event.
            if (aContact == null)
                return BACDialogResults._dialogOk;
            // Only the fallback reassigns this, so it stays _dialogOk whenever the client supplies
            // a TAN. Example: the client answers and the procedure is null, so IsTanUsed(true)
            // comes from the result check; the client answers empty, the base returns another
            // result and the challenge is null, so IsTanUsed(false).
            BACDialogResults result = BACDialogResults._dialogOk;

            // Query for TAN in client application
            string strContact = aContact.SaveToXml();
            // A null challenge or procedure still yields XML, the empty skeleton, so the client
            // never receives null for these arguments.
            string strChallengeResponse = SaveToXml(aChallengeResponse);
            string strProcedure = SaveToXml(aConcreteTwoStepProcedure);
            string strAdditionalInfo = string.Empty;
            string sTan = raise_TanQuery(strContact, strChallengeResponse, strProcedure, strAdditionalInfo);

            // If no TAN input from the client application, all other methods in the object hierarchy are tried
            if (string.IsNullOrEmpty(sTan))
                result = base.QueryTAN(hWnd, aContact, aChallengeResponse, aConcreteTwoStepProcedure, aOrderSegment);
            else
                aContact["TAN"] = sTan;

            // Raise event wheter a TAN was (or has to be) used
            if (aConcreteTwoStepProcedure != null && aChallengeResponse != null)
                raise_IsTanUsed(true);
            else
                raise_IsTanUsed(result == BACDialogResults._dialogOk);

            // Either _dialogOk or whatever the base QueryTAN decided.
            return result;
        }

        // Convert the object values to an xml representation
        private string SaveToXml(BACTwoStepProcedure aConcreteTwoStepProcedure)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // The skeleton fixes the element names and their order; a null procedure returns it
            // with every element empty.
            xmlDoc.LoadXml("<TwoStepProcedureData>" +
                           "<ChallengeLength/>" +
                           "<ChallengeName/>" +
                           "<ChallengeStructured/>" +
                           "<DelayedTANAllowed/>" +
                           "<ID/>" +
                           "<MultipleTANAllowed/>" +
                           "<Name/>" +
                           "<NumberOfActiveTanLists/>" +
                           "<NumberOfTANMedias/>" +
                           "<SecurityFunction/>" +
                           "<TANFormat/>" +
                           "<TANLength/>" +
                           "<TanProcess/>" +
                           "<ZkaTanVerfahren/>" +
                           "<ZkaTanVerfahrenVersion/>" +
                           "</TwoStepProcedureData>");
            if (aConcreteTwoStepProcedure == null)
                return xmlDoc.InnerXml;

            // Each helper below gets the root element and a child name, so every value lands in
            // the matching skeleton element.
            XmlElement xmlNode = xmlDoc.DocumentElement;

            // Element names here must match the skeleton's spelling and case exactly, since XML
            // names are case-sensitive, for example TanProcess next to TANFormat.
            XmlDataHelper.SetNodeInt32(xmlNode, "ChallengeLength", aConcreteTwoStepProcedure.ChallengeLength);
            XmlDataHelper.SetNodeText(xmlNode, "ChallengeName", aConcreteTwoStepProcedure.ChallengeName);
            XmlDataHelper.SetNodeValue(xmlNode, "ChallengeStructured", aConcreteTwoStepProcedure.ChallengeStructured);
            XmlDataHelper.SetNodeValue(xmlNode, "DelayedTANAllowed", aConcreteTwoStepProcedure.DelayedTANAllowed);
            XmlDataHelper.SetNodeText(xmlNode, "ID", aConcreteTwoStepProcedure.ID);
            XmlDataHelper.SetNodeValue(xmlNode, "MultipleTANAllowed", aConcreteTwoStepProcedure.MultipleTANAllowed);
            XmlDataHelper.SetNodeText(xmlNode, "Name", aConcreteTwoStepProcedure.Name);
            XmlDataHelper.SetNodeInt32(xmlNode, "NumberOfActiveTanLists", aConcreteTwoStepProcedure.NumberOfActiveTanLists);
            XmlDataHelper.SetNodeInt32(xmlNode, "NumberOfTANMedias", aConcreteTwoStepProcedure.NumberOfTANMedias);
            XmlDataHelper.SetNodeInt32(xmlNode, "SecurityFunction", aConcreteTwoStepProcedure.SecurityFunction);
            XmlDataHelper.SetNodeInt32(xmlNode, "TANFormat", aConcreteTwoStepProcedure.TANFormat);
            XmlDataHelper.SetNodeInt32(xmlNode, "TANLength", aConcreteTwoStepProcedure.TANLength);
            XmlDataHelper.SetNodeInt32(xmlNode, "TanProcess", aConcreteTwoStepProcedure.TanProcess);
            XmlDataHelper.SetNodeText(xmlNode, "ZkaTanVerfahren", aConcreteTwoStepProcedure.ZkaTanVerfahren);
            XmlDataHelper.SetNodeText(xmlNode, "ZkaTanVerfahrenVersion", aConcreteTwoStepProcedure.ZkaTanVerfahrenVersion);

            return xmlDoc.InnerXml;
        }

        // Convert the object values to an xml representation
        private string SaveToXml(BACChallengeResponseData aChallengeResponse)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // The optical and photo TAN groups are part of the skeleton, so their nested elements
            // appear even when those groups are left empty.
            xmlDoc.LoadXml("<ChallengeResponseData>" +
                           "<IsTanInputRequired/>" +
                           "<AdditionalData/>" +
                           "<Challenge/>" +
                           "<ChallengeTimestamp/>" +
                           "<DialogHeader/>" +
                           "<DialogTitle/>" +
                           "<OpticalTanParameterData>" +
                           "<BDE1/>" +
                           "<BDE2/>" +
                           "<BDE3/>" +
                           "<StartCode/>" +
                           "<Version/>" +
                           "</OpticalTanParameterData>" +
                           "<OrderHash/>" +
                           "<OrderReference/>" +
                           "<PhotoTan>" +
                           "<MimeType/>" +
                           "<PhotoData/>" +
                           "</PhotoTan>" +
                           "<SegmentVersion/>" +
                           "<TanDescription/>" +
                           "<TANListNumber/>" +
                           "</ChallengeResponseData>");
            // A null argument returns the skeleton with every element empty.
            if (aChallengeResponse == null)
                return xmlDoc.InnerXml;

            XmlElement xmlNode = xmlDoc.DocumentElement;

            // Regard different types of additional data
            if (aChallengeResponse.AdditionalData != null && aChallengeResponse.AdditionalData is Image)
            {
                // Only an Image is written; any other kind of AdditionalData leaves the element
                // empty.
                using (MemoryStream stream = new MemoryStream())
                {
                    // Convert image to byte array that then can be transferred as Base64 string
                    Image image = (Image)aChallengeResponse.AdditionalData;
                    // Saved as BMP whatever the image's own format, so the client always decodes
                    // bitmap bytes.
                    image.Save(stream, ImageFormat.Bmp);
                    byte[] aData = stream.ToArray();
                    XmlDataHelper.SetNodeValue(xmlNode, "AdditionalData", aData);
                }
            }

            XmlDataHelper.SetNodeValue(xmlNode, "IsTanInputRequired", aChallengeResponse.IsTanInputRequired);
            XmlDataHelper.SetNodeText(xmlNode, "Challenge", aChallengeResponse.Challenge);
            DateTime ChallengeTimestamp = aChallengeResponse.ChallengeTimestamp;
            XmlDataHelper.SetNodeDate(xmlNode, "ChallengeTimestamp", ChallengeTimestamp);
            XmlDataHelper.SetNodeText(xmlNode, "DialogHeader", aChallengeResponse.DialogHeader);
            XmlDataHelper.SetNodeText(xmlNode, "DialogTitle", aChallengeResponse.DialogTitle);

            // Optical Tan
            if (aChallengeResponse.OpticalTanParameterData != null)
            {
                // Paths are relative to the root, so the slash form addresses a child inside the
                // OpticalTanParameterData group; without that data these elements stay empty.
                XmlDataHelper.SetNodeText(xmlNode, "OpticalTanParameterData/BDE1", aChallengeResponse.OpticalTanParameterData.BDE1);
                XmlDataHelper.SetNodeText(xmlNode, "OpticalTanParameterData/BDE2", aChallengeResponse.OpticalTanParameterData.BDE2);
                XmlDataHelper.SetNodeText(xmlNode, "OpticalTanParameterData/BDE3", aChallengeResponse.OpticalTanParameterData.BDE3);
                XmlDataHelper.SetNodeText(xmlNode, "OpticalTanParameterData/StartCode", aChallengeResponse.OpticalTanParameterData.StartCode);
                XmlDataHelper.SetNodeInt32(xmlNode, "OpticalTanParameterData/Version", aChallengeResponse.OpticalTanParameterData.Version);
            }

            // Need for HBCI PIN/TAN
            XmlDataHelper.SetNodeValue(xmlNode, "OrderHash", aChallengeResponse.OrderHash);
            XmlDataHelper.SetNodeText(xmlNode, "OrderReference", aChallengeResponse.OrderReference);

            // Ematrix-Tan
            if (aChallengeResponse.PhotoTan != null)
            {
                // Likewise, without PhotoTan data MimeType and PhotoData stay empty.
                XmlDataHelper.SetNodeText(xmlNode, "PhotoTan/MimeType", aChallengeResponse.PhotoTan.MimeType);
                XmlDataHelper.SetNodeValue(xmlNode, "PhotoTan/PhotoData", aChallengeResponse.PhotoTan.PhotoData);
            }

            XmlDataHelper.SetNodeInt32(xmlNode, "SegmentVersion", aChallengeResponse.SegmentVersion);
            XmlDataHelper.SetNodeText(xmlNode, "TanDescription", aChallengeResponse.TanDescription);
            XmlDataHelper.SetNodeText(xmlNode, "TANListNumber", aChallengeResponse.TANListNumber);
            
            // InnerXml gives the whole markup as one string, with no XML declaration since the
            // skeleton had none.
            return xmlDoc.InnerXml;
        }
    }
}
