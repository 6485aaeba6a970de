/*
 * Produces a short summary XML string for one warning level. A root named Errors or Warnings
 * carries the total number of active matching items, and below it the first three DataSets follow
 * in the same Category, Item and DataSet layout as the overview, without LongText. The constructor
 * runs everything: CreateXmlOutInRetString_do wraps a StringBuilder writer around
 * WriteItemListXml_scoutWidget and copies the builder into szRet once that method has flushed. The
 * writing method walks the set twice, first to count and then to write, and each pass has its own
 * seen dictionary. Inactive items are always left out.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace Tallatix.LexCheck.LexCheckContainer.Xml
{
    /// <summary>
    /// Dashboard summary. It counts all active matching items, then lists at most three DataSets,
    /// grouped as in the overview.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    class ConvILexCheckItemSet2XmlStruct_OverView_ScoutWidget
    {
        #region -------------===========Konstruktor Methoden============----------------

        //*********************************************************
        public ConvILexCheckItemSet2XmlStruct_OverView_ScoutWidget(eLexCheckItemWarningLevel eLevel, ILexCheckItemSet40 ItemSet, ref string szRet, Encoding EncXmlOut)
        {
            // Unlike the other converters, there is no active-only flag to pass, because both
            // passes below skip inactive items unconditionally.
            CreateXmlOutInRetString_do(eLevel, ref szRet, EncXmlOut, ItemSet);
        }

        #endregion

        #region ----------------========== PRIVATE Methoden============-----------------

        //*********************************************************
        private void CreateXmlOutInRetString_do(eLexCheckItemWarningLevel eLevel, ref string szRet, Encoding EncXmlOut, ILexCheckItemSet40 ItemSet)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            XmlWriter myWriter = XmlWriter.Create(sb);

            myWriter.WriteProcessingInstruction("xml", "version=\"1.0\" encoding=\"" + EncXmlOut.BodyName + "\""); // XML - Initialisierung

            WriteItemListXml_scoutWidget(eLevel, ref myWriter, ItemSet);

            szRet = sb.ToString();
        }


        //*********************************************************
        private void WriteItemListXml_scoutWidget(eLexCheckItemWarningLevel eLevel, ref XmlWriter myWriter, ILexCheckItemSet40 ItemSet)
        {
            try
            {
                // The first pass only counts, so that TotalNrOfItems can be written as an
                // attribute before any child element.
                int iMaxResults = 0;

                int lItem = ItemSet.length;

                Dictionary<ILexCheckItem40, ILexCheckItem40> lst = new Dictionary<ILexCheckItem40, ILexCheckItem40>();

                for (int i = 0; i < lItem; i++)
                {
                    LexCheckItem40 item = (LexCheckItem40)ItemSet.item(i);
                    if (item == null)
                        continue;

                    if (lst.ContainsKey(item)) continue;

                    if (!item.WarningLevelMatches(eLevel))
                        continue;

                    if (item.bActive)
                    {
                        // Every item reaching this point is counted once, either as itself at j
                        // equal to i or earlier as a match of another lead. The grouping here
                        // therefore does not change the total: it equals the number of distinct
                        // non-null active items that match the level.
                        for (int j = i; j < lItem; j++)
                        {
                            LexCheckItem40 subitem = (LexCheckItem40)ItemSet.item(j);
                            if (subitem == null)
                                continue;

                            if (lst.ContainsKey(subitem)) continue;

                            if (!subitem.WarningLevelMatches(eLevel))
                                continue;

                            if (subitem.bActive)
                            {
                                // The group key is check Id and ObjectType only, so records with a
                                // different DataSetId or Name fall into one group, the same way
                                // the second pass groups them.
                                if (subitem.lId == item.lId && subitem.lObjectType == item.lObjectType)
                                {
                                    iMaxResults++;
                                    lst.Add(subitem, subitem);
                                }
                            }
                        }
                    }

                }

                // Any level other than ePlausi_Error, including ePlausi_Error_Dont_Save, gets the
                // root name Warnings.
                myWriter.WriteStartElement(eLevel == eLexCheckItemWarningLevel.ePlausi_Error ? "Errors" : "Warnings");
                // With no matching items, the output is this root with TotalNrOfItems 0 and an
                // empty LexCheckItemList holding no Application.
                myWriter.WriteAttributeString("TotalNrOfItems", System.Xml.XmlConvert.ToString(iMaxResults));

                myWriter.WriteStartElement("LexCheckItemList");

                // The same variable now counts the DataSets written in the second pass and drives
                // the limit of three.
                iMaxResults = 0;
                int lOldObjectType = -1;
                bool bApplWritten = false;
                // The second pass needs an empty seen set, because the first pass marked every
                // counted item.
                lst = null;
                lst = new Dictionary<ILexCheckItem40, ILexCheckItem40>();

                for (int i = 0; i < lItem; i++)
                {
                    LexCheckItem40 item = (LexCheckItem40)ItemSet.item(i);
                    if (item == null)
                        continue;

                    if (lst.ContainsKey(item)) continue;

                    if (!item.WarningLevelMatches(eLevel))
                        continue;

                    if (!item.bActive)
                        continue;

                    // Here Application goes on LexCheckItemList, which is already open, and not on
                    // the Errors or Warnings root.
                    if (!bApplWritten)
                    {
                        string szApplTmp = Helper.Enum2TextConv.GetAppNameByEnumItemOwner.ToString((eLexCheckItemOwner)item.lOwner);
                        myWriter.WriteAttributeString("Application", szApplTmp);
                        bApplWritten = true;
                    }


                    //Zwischenebene schliessen
                    if (lOldObjectType != item.lObjectType)
                    {
                        if (lOldObjectType != -1)
                        {
                            myWriter.WriteEndElement();
                        }

                        // Categories here carry only Name, without the ObjectType attribute of the
                        // overview.
                        myWriter.WriteStartElement("Category");
                        myWriter.WriteAttributeString("Name", Helper.Enum2TextConv.GetCategoryByEnumObjectType.ToString((eLexCheckItemOwner)item.lOwner, (eLexCheckItemObjectType)item.lObjectType));
                    }
                    lOldObjectType = item.lObjectType;

                    myWriter.WriteStartElement("Item");
                    myWriter.WriteAttributeString("Id", System.Xml.XmlConvert.ToString(item.lId));
                    myWriter.WriteAttributeString("Severity", Helper.Enum2TextConv.GetSeverityByEnumWarningLevel.ToString((eLexCheckItemWarningLevel)item.lWarningLevel));

                    myWriter.WriteAttributeString("CtrlId", item.strControlId);
                    myWriter.WriteAttributeString("DlgId", item.strDialogId);

                    myWriter.WriteAttributeString("Active", System.Xml.XmlConvert.ToString(item.bActive));
                    myWriter.WriteElementString("ShortText", item.strShortText);


                    // Starting at i makes the leading item the first DataSet of its Item, so each
                    // Item written has at least one DataSet and counts toward the limit.
                    for (int j = i; j < lItem; j++)
                    {
                        LexCheckItem40 subitem = (LexCheckItem40)ItemSet.item(j);
                        if (subitem == null)
                            continue;

                        if (lst.ContainsKey(subitem)) continue;

                        if (!subitem.WarningLevelMatches(eLevel))
                            continue;

                        // Items rejected by the filters are never marked in lst, so the outer loop
                        // checks them again and rejects them at the same tests.
                        if (!subitem.bActive)
                            continue;

                        if (subitem.lId == item.lId && subitem.lObjectType == item.lObjectType)
                        {
                            myWriter.WriteStartElement("DataSet");
                            myWriter.WriteAttributeString("Id", System.Xml.XmlConvert.ToString(subitem.lDataSetId));
                            myWriter.WriteAttributeString("Name", subitem.strName);
                            myWriter.WriteAttributeString("ItemIndex", System.Xml.XmlConvert.ToString(j));

                            myWriter.WriteEndElement();
                            lst.Add(subitem, subitem);

                            // At most three DataSets are written in total across all Items. For
                            // example, with five matching items the output shows three while
                            // TotalNrOfItems is 5.
                            if (++iMaxResults == 3) break;
                        }

                    }
                    // For example, with Item Id 5 on four records, the inner loop writes three
                    // DataSets, breaks, and the Item is closed here. The fourth record is neither
                    // written nor marked, and the outer loop stops next, so it is never reached.
                    myWriter.WriteEndElement();

                    // Stops the outer loop once three DataSets have been written. The Item just
                    // written has already been closed above.
                    if (iMaxResults >= 3) break;

                }


                // Closes the Category left open by the last Item, whether the loop ended normally
                // or at the limit.
                if (lOldObjectType != -1)
                {
                    myWriter.WriteEndElement();
                }

                // Closes LexCheckItemList. The next call closes the Errors or Warnings root.
                myWriter.WriteEndElement();

                myWriter.WriteEndElement();
                myWriter.Flush();
            }
            catch (Exception ex)
            {
                // Rethrown unchanged. szRet is then not assigned, so the caller keeps the value it
                // passed in.
                throw;
            }
        }

        #endregion

    }
}
