/*
 * Writes the edit-list XML: a LexCheckItemList root with an Application attribute, one DataSet
 * element for each group of items that share record id, object type and name, and one Item element
 * per check inside it. The constructor runs the whole conversion and hands the text back through
 * the ref string. Items are filtered by WarningLevelMatches and, when bOnlyActive is set and the
 * level isn't ePlausi_Error, by their active flag. Each item reference is written at most once.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace Tallatix.LexCheck.LexCheckContainer.Xml
{
    [System.Runtime.InteropServices.ComVisible(false)]
    class ConvILexCheckItemSet2XmlStruct_EditList
    {
        #region -------------===========Konstruktor Methoden============----------------

        //*********************************************************
        public ConvILexCheckItemSet2XmlStruct_EditList(eLexCheckItemWarningLevel eLevel, bool bOnlyActive, ILexCheckItemSet40 ItemSet, ref string szRet, Encoding EncXmlOut)
        {
            CreateXmlOutInRetString_do(eLevel, bOnlyActive, ref szRet, EncXmlOut, ItemSet);
        }

        #endregion



        #region ----------------========== PRIVATE Methoden============-----------------


        #region --- Create the XML String

        //*********************************************************
        private void CreateXmlOutInRetString_do(eLexCheckItemWarningLevel eLevel, bool bOnlyActive, ref string szRet, Encoding EncXmlOut, ILexCheckItemSet40 ItemSet) //private
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // The writer buffers into sb, so the text is only complete after the Flush at the end
            // of WriteItemListXml_do.
            XmlWriter myWriter = XmlWriter.Create(sb);

            myWriter.WriteProcessingInstruction("xml", "version=\"1.0\" encoding=\"" + EncXmlOut.BodyName + "\""); // XML - Initialisierung

            WriteItemListXml_do(eLevel, bOnlyActive, ref myWriter, ItemSet);

            // Only reached when writing succeeds; if it throws, the exception propagates and szRet
            // keeps its previous value.
            szRet = sb.ToString();
        }


        //*********************************************************
        private void WriteItemListXml_do(eLexCheckItemWarningLevel eLevel, bool bOnlyActive, ref XmlWriter myWriter, ILexCheckItemSet40 ItemSet)
        {
            try
            {
                myWriter.WriteStartElement("LexCheckItemList");

                bool bApplWritten = false;
                int lItem = ItemSet.length;

                int lOffsetTotal = 0;

                // Used as a set of items already written, compared by reference because
                // LexCheckItem40 doesn't override equality; it lets the outer loop skip items that
                // an earlier group has already claimed.
                Dictionary<ILexCheckItem40, ILexCheckItem40> lst = new Dictionary<ILexCheckItem40, ILexCheckItem40>();

                for (int i = 0; i < lItem; i++)
                {
                    // Every non-null entry must be a LexCheckItem40, because the cast throws
                    // InvalidCastException for any other implementation and WarningLevelMatches is
                    // needed from the concrete type.
                    LexCheckItem40 item = (LexCheckItem40)ItemSet.item(i);
                    if (item == null)
                        continue;

                    if (lst.ContainsKey(item)) continue;

                    if (!item.WarningLevelMatches(eLevel))
                        continue;

                    // bOnlyActive is ignored for ePlausi_Error, so error-level exports include
                    // inactive items as well.
                    if (!bOnlyActive || item.bActive || eLevel == eLexCheckItemWarningLevel.ePlausi_Error)
                    {
                        // The Application attribute is written once, for the first item that
                        // passes the filters.
                        if (!bApplWritten)
                        {
                            // Must come before the first DataSet start tag, since attributes can
                            // only be added while the root's start tag is still open; only the
                            // first passing item's owner decides the value.
                            string szApplTmp = Helper.Enum2TextConv.GetAppNameByEnumItemOwner.ToString((eLexCheckItemOwner)item.lOwner);
                            myWriter.WriteAttributeString("Application", szApplTmp);
                            bApplWritten = true;
                        }

                        myWriter.WriteStartElement("DataSet");
                        myWriter.WriteAttributeString("Id", System.Xml.XmlConvert.ToString(item.lDataSetId));
                        myWriter.WriteAttributeString("Name", item.strName);
                        myWriter.WriteAttributeString("Category", Helper.Enum2TextConv.GetCategoryByEnumObjectType.ToString((eLexCheckItemOwner)item.lOwner, (eLexCheckItemObjectType)item.lObjectType));

                        // Restarts at 0 for each DataSet, while lOffsetTotal keeps counting across
                        // all of them.
                        int lOffsetInDataSet = 0;

                        // Scans from the head onward, so j == i writes the head itself; earlier
                        // indices need no check, because a matching earlier item would already
                        // have become a head and claimed this group.
                        for (int j = i; j < lItem; j++)
                        {
                            LexCheckItem40 subitem = (LexCheckItem40)ItemSet.item(j);
                            if (subitem == null)
                                continue;

                            if (lst.ContainsKey(subitem)) continue;

                            if (!subitem.WarningLevelMatches(eLevel))
                                continue;

                            if (!bOnlyActive || subitem.bActive || eLevel == eLexCheckItemWarningLevel.ePlausi_Error)
                            {
                                // The grouping key leaves out the owner, so items of different
                                // owners with the same key share one DataSet whose Category uses
                                // the head's owner. Example: indices 0 and 2 with record 5 "A" and
                                // index 1 with record 7 "B" give DataSet 5 holding ItemIndex 0 and
                                // 2 (absolute 0 and 1, in-set 0 and 1), then DataSet 7 holding
                                // ItemIndex 1 (absolute 2, in-set 0).
                                if (subitem.lDataSetId == item.lDataSetId && subitem.lObjectType == item.lObjectType && subitem.strName == item.strName)
                                {
                                    myWriter.WriteStartElement("Item");

                                    myWriter.WriteAttributeString("Id", System.Xml.XmlConvert.ToString(subitem.lId));
                                    myWriter.WriteAttributeString("Severity", Helper.Enum2TextConv.GetSeverityByEnumWarningLevel.ToString((eLexCheckItemWarningLevel)subitem.lWarningLevel));
                                    myWriter.WriteAttributeString("CtrlId", subitem.strControlId);
                                    myWriter.WriteAttributeString("DlgId", subitem.strDialogId);
                                    myWriter.WriteAttributeString("Active", System.Xml.XmlConvert.ToString(subitem.bActive));

                                    // ItemIndex is the position in the set, usable with item();
                                    // ItemPosAbsolute is the position in the output order.
                                    myWriter.WriteAttributeString("ItemIndex", System.Xml.XmlConvert.ToString(j));
                                    myWriter.WriteAttributeString("ItemPosAbsolute", System.Xml.XmlConvert.ToString(lOffsetTotal++));
                                    myWriter.WriteAttributeString("ItemPosInDataSet", System.Xml.XmlConvert.ToString(lOffsetInDataSet++));

                                    myWriter.WriteElementString("ShortText", subitem.strShortText);
                                    myWriter.WriteElementString("LongText", subitem.strLongText);

                                    myWriter.WriteEndElement();
                                    // Marking the item stops later outer iterations from opening a
                                    // second DataSet for it.
                                    lst.Add(subitem, subitem);
                                }
                            }
                        }

                        myWriter.WriteEndElement();
                    }
                }

                // Closes the root, and Flush then pushes the buffered text into sb before
                // CreateXmlOutInRetString_do reads it.
                myWriter.WriteEndElement();
                myWriter.Flush();
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        #endregion

        #endregion
    }
}
