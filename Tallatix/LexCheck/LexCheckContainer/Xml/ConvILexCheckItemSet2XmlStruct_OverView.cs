/*
 * Turns a check item set into an overview XML string in which each check, identified by Id and
 * ObjectType, appears once as an Item, with every record it was raised on listed as a DataSet
 * beneath it. The constructor does all the work: CreateXmlOutInRetString_do sets up a writer over
 * a StringBuilder, WriteItemListXml_do walks the set and flushes, and only then is the builder
 * copied into szRet. The outer loop picks the first unseen item of each group, the inner loop
 * collects that group, and both share one seen dictionary so no instance is written twice.
 * Categories open and close as the ObjectType of successive written Items changes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace Tallatix.LexCheck.LexCheckContainer.Xml
{
    /// <summary>
    /// Groups checks by Category, one for each run of the same ObjectType. Each check Item then
    /// lists the DataSets it applies to.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    class ConvILexCheckItemSet2XmlStruct_OverView
    {
        #region -------------===========Konstruktor Methoden============----------------

        //*********************************************************
        public ConvILexCheckItemSet2XmlStruct_OverView(eLexCheckItemWarningLevel eLevel, bool bActiveOnly, ILexCheckItemSet40 ItemSet, ref string szRet, Encoding EncXmlOut)
        {
            // The whole conversion runs inside the constructor, so the instance keeps nothing
            // afterwards and the result reaches the caller only through szRet.
            CreateXmlOutInRetString_do(eLevel, bActiveOnly, ref szRet, EncXmlOut, ItemSet);
        }

        #endregion

        #region ----------------========== PRIVATE Methoden============-----------------

        //*********************************************************
        private void CreateXmlOutInRetString_do(eLexCheckItemWarningLevel eLevel, bool bOnlyActive, ref string szRet, Encoding EncXmlOut, ILexCheckItemSet40 ItemSet)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            XmlWriter myWriter = XmlWriter.Create(sb);

            myWriter.WriteProcessingInstruction("xml", "version=\"1.0\" encoding=\"" + EncXmlOut.BodyName + "\""); // XML - Initialisierung

            WriteItemListXml_do(eLevel, bOnlyActive, ref myWriter, ItemSet);

            // If writing throws, this line is not reached and szRet keeps whatever value the
            // caller passed in.
            szRet = sb.ToString();
        }


        //*********************************************************
        private void WriteItemListXml_do(eLexCheckItemWarningLevel eLevel, bool bOnlyActive, ref XmlWriter myWriter, ILexCheckItemSet40 ItemSet)
        {
            try
            {
                myWriter.WriteStartElement("LexCheckItemList");

                int lOldObjectType = -1;
                bool bApplWritten = false;
                int lItem = ItemSet.length;

                // Holds the item instances that have already been written, so each instance
                // appears under only one Item.
                Dictionary<ILexCheckItem40, ILexCheckItem40> lst = new Dictionary<ILexCheckItem40, ILexCheckItem40>();

                for (int i = 0; i < lItem; i++)
                {
                    LexCheckItem40 item = (LexCheckItem40)ItemSet.item(i);
                    if (item == null)
                        continue;

                    // An item already written as a DataSet of an earlier Item is skipped here, so
                    // it never leads a second Item.
                    if (lst.ContainsKey(item)) continue;

                    if (!item.WarningLevelMatches(eLevel))
                        continue;

                    // Unlike the edit list, no exception is made for ePlausi_Error, so with
                    // bOnlyActive set an inactive error item is left out.
                    if ((!bOnlyActive || item.bActive))
                    {
                        // This runs for the first item that passes the filters, before any
                        // Category is written, so LexCheckItemList is still the open element and
                        // can take the attribute. The owner of that first item names the
                        // application for the whole list.
                        if (!bApplWritten)
                        {
                            string szApplTmp = Helper.Enum2TextConv.GetAppNameByEnumItemOwner.ToString((eLexCheckItemOwner)item.lOwner);
                            myWriter.WriteAttributeString("Application", szApplTmp);
                            bApplWritten = true;
                        }

                        //Zwischenebene schliessen
                        if (lOldObjectType != item.lObjectType)
                        {
                            // -1 means no Category is open yet. An item whose lObjectType is -1
                            // would therefore never get a Category opened.
                            if (lOldObjectType != -1)
                            {
                                myWriter.WriteEndElement();
                            }

                            myWriter.WriteStartElement("Category");
                            myWriter.WriteAttributeString("Name", Helper.Enum2TextConv.GetCategoryByEnumObjectType.ToString((eLexCheckItemOwner)item.lOwner, (eLexCheckItemObjectType)item.lObjectType));
                            myWriter.WriteAttributeString("ObjectType", System.Xml.XmlConvert.ToString(item.lObjectType));
                        }
                        // The change test compares only with the previous written Item. For
                        // example, items A (type 1, Id 5), B (type 2, Id 7) and C (type 1, Id 5)
                        // give Categories 1 and 2 only, since C is taken into A's Item. Had C
                        // carried Id 6, it would open a second Category for type 1.
                        lOldObjectType = item.lObjectType;

                        myWriter.WriteStartElement("Item");
                        myWriter.WriteAttributeString("Id", System.Xml.XmlConvert.ToString(item.lId));
                        myWriter.WriteAttributeString("Severity", Helper.Enum2TextConv.GetSeverityByEnumWarningLevel.ToString((eLexCheckItemWarningLevel)item.lWarningLevel));
                        myWriter.WriteAttributeString("CtrlId", item.strControlId);
                        myWriter.WriteAttributeString("DlgId", item.strDialogId);
                        myWriter.WriteAttributeString("Active", System.Xml.XmlConvert.ToString(item.bActive));
                        myWriter.WriteElementString("ShortText", item.strShortText);

                        // Starting at null means the first DataSet gets LongText unless its own
                        // text is null. The comparison below is by string value, not by reference.
                        string szOldLongText = null;
                        // The inner loop starts at i, so the leading item passes the same filters
                        // again, always becomes the first DataSet of its own Item and is marked as
                        // seen there.
                        for (int j = i; j < lItem; j++)
                        {
                            LexCheckItem40 subitem = (LexCheckItem40)ItemSet.item(j);
                            if (subitem == null)
                                continue;

                            if (lst.ContainsKey(subitem)) continue;

                            if (!subitem.WarningLevelMatches(eLevel))
                                continue;

                            if (!bOnlyActive || subitem.bActive)
                            {
                                // Every later item with the same check Id and ObjectType becomes a
                                // DataSet under this Item, whatever its record.
                                if (subitem.lId == item.lId && subitem.lObjectType == item.lObjectType)
                                {
                                    myWriter.WriteStartElement("DataSet");
                                    myWriter.WriteAttributeString("Id", System.Xml.XmlConvert.ToString(subitem.lDataSetId));
                                    myWriter.WriteAttributeString("Name", subitem.strName);
                                    myWriter.WriteAttributeString("ItemIndex", System.Xml.XmlConvert.ToString(j));

                                    // LongText is written only when it differs from the previous
                                    // DataSet's text. For example, texts A, A, B give LongText on
                                    // the first and third DataSet only.
                                    if (szOldLongText != subitem.strLongText)
                                    {
                                        myWriter.WriteElementString("LongText", subitem.strLongText);
                                        szOldLongText = subitem.strLongText;
                                    }

                                    myWriter.WriteEndElement();
                                    lst.Add(subitem, subitem);
                                }
                            }
                        }
                        // Closes the Item. The Category stays open so that following Items with
                        // the same ObjectType join it.
                        myWriter.WriteEndElement();
                    }

                }

                // Closes the last open Category, if one was opened.
                if (lOldObjectType != -1)
                {
                    myWriter.WriteEndElement();
                }

                // Closes LexCheckItemList. An empty or fully filtered set yields this element with
                // no Application attribute and no children.
                myWriter.WriteEndElement();
                myWriter.Flush();
            }
            catch (Exception ex)
            {
                // The exception is rethrown unchanged, with its original stack trace, and the
                // partial output in the builder is never read.
                throw;
            }
        }

        #endregion
    }
}
