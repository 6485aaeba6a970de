/*
 * Keeps the entered and computed values of the fixed-asset changes statement on the GAAP element
 * tree whose root has the id "de-gaap-ci_piTitle.nt.ass.gross", fetched from
 * GaapElementsRepository on every use. SetValues clears every element under that root, fills
 * values from a "Columns"/"Column" XML by matching Id, then recomputes the summed elements.
 * GetValuesAsXml writes the filled elements back in the same shape. All state lives in the shared
 * element tree, so any later call here sees the last load or calculation.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using EBalanceData.Common;
using EBalanceData.Model;
using EBalanceData.Model.Enums;
using EBalanceData.Resources;

namespace EBalanceData.Repositories
{
    public class ChangesFixedAssetsRepository
    {
        /// <summary>
        /// Created on the first read of Instance; later reads return the same object.
        /// </summary>
        private static ChangesFixedAssetsRepository _instance = null;
        private ChangesFixedAssetsRepository()
        {
        }
        public static ChangesFixedAssetsRepository Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ChangesFixedAssetsRepository();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Die Methode liefert eine Liste mit den einzelnen gaap elemente von "de-gaap-ci_piTitle.nt.ass.gross".
        /// </summary>
        /// <returns>IEnumerabel von BaseTreeNode.</returns>
        public IEnumerable<BaseTreeNode> GetChangesFixedAssetsElements()
        {
            return GaapElementsRepository.Instance.GetGaapElementById("de-gaap-ci_piTitle.nt.ass.gross").children;
        }

        public void SetValues(XElement columnsValues)
        {
            // Clearing first means an element with no matching Column ends up with empty values
            // instead of keeping those from an earlier load.
            Reset();
            if (columnsValues != null)
            {
                IEnumerable<XElement> valuesElements = columnsValues.Descendants("Column");
                foreach (XElement valueElement in valuesElements)
                {
                    string id = valueElement.GetAttributeValue("Id");
                    // An Id with no matching element yields null, which SetValue ignores, so
                    // unknown columns are skipped.
                    SetValue((ChangesFixedAssets)GetChangesFixedAssets().Descendants().FirstOrDefault(element => element.Id == id), valueElement);                        
                }
            }
            // Runs after loading so the summed elements are rebuilt from the values just read.
            CalculateChangesFixedAssets();
        }

        private static void SetValue(ChangesFixedAssets changesFixedAssets, XElement valueElement)
        {
            if (changesFixedAssets != null)
            {
                // Monetary elements get a new value object and every other type gets a new text
                // object; the object not replaced keeps what it held before.
                if (changesFixedAssets.ElementType == ElementType.Monetary)
                {
                    changesFixedAssets.StatementOfChangesValue = new StatementOfChangesValue();
                    changesFixedAssets.StatementOfChangesValue.SetValues(valueElement.GetElement("Values"));
                }
                else
                {
                    changesFixedAssets.StatementOfChangesText = new StatementOfChangesText();
                    changesFixedAssets.StatementOfChangesText.SetValues(valueElement.GetElement("Values"));
                }
            }
        }

        public XElement GetValuesAsXml()
        {
            return GetValuesAsXml(AccountingType.None);
        }

        public XElement GetValuesAsXml(AccountingType accountingType)
        {
            XElement xmlValues = new XElement("Columns");
            IEnumerable<ChangesFixedAssets> changesFixedAssetsElement = GetChangesFixedAssets().Descendants().Cast<ChangesFixedAssets>();
            foreach (ChangesFixedAssets changesFixedAsset in changesFixedAssetsElement)
            {
                string id = changesFixedAsset.Id;
                XElement xmlValue = new XElement("Column");
                xmlValue.Add(new XAttribute("Id", id));
                StatementOfChangesValue statementOfChangesValue = changesFixedAsset.StatementOfChangesValue;
                // A column is added only when it holds a value or a text, so untouched elements
                // are left out of the XML.
                if (statementOfChangesValue != null && statementOfChangesValue.HasValue())
                {
                    xmlValue.Add(statementOfChangesValue.GetValuesAsXml(accountingType));
                    xmlValues.Add(xmlValue);
                }
                StatementOfChangesText statementOfChangesText = changesFixedAsset.StatementOfChangesText;
                if (statementOfChangesText != null && statementOfChangesText.HasValue())
                {
                    xmlValue.Add(statementOfChangesText.GetValuesAsXml());
                    xmlValues.Add(xmlValue);
                }
            }
            return xmlValues;
        }

        public string GetChangesFixedAssetsHint(int key)
        {
            GaapElement gaapElement = GaapElementsRepository.Instance.GetGaapElementByKey(key);
            // Only String elements have a hint; every other element type, or an unknown key, gives
            // an empty string.
            if (gaapElement != null && gaapElement.ElementType == ElementType.String)
            {
                return Resource.Hint_ChangesFixedAssetsTextField;
            }
            return string.Empty;
        }

        public bool CanEditChangesFixedAssetsTextField(int key)
        {
            GaapElement gaapElement = GaapElementsRepository.Instance.GetGaapElementByKey(key);
            // A text field is editable only for a String element when it or its presentation
            // parent has a value.
            return (gaapElement != null && gaapElement.ElementType == ElementType.String && (gaapElement.HasValue || (gaapElement.PresentationParent != null && ((GaapElement)gaapElement.PresentationParent).HasValue)));
        }

        private void Reset()
        {
            IEnumerable<ChangesFixedAssets> changesFixedAssetsElement = GetChangesFixedAssets().Descendants().Cast<ChangesFixedAssets>();
            foreach (ChangesFixedAssets changesFixedAsset in changesFixedAssetsElement)
            {
                changesFixedAsset.StatementOfChangesValue = new StatementOfChangesValue();
                changesFixedAsset.StatementOfChangesText = new StatementOfChangesText();
            }
        }

        public void CalculateChangesFixedAssets()
        {
            // Deepest presentation level first, so each summed element adds children that have
            // already been calculated, e.g. a level 3 total is built before the level 2 total that
            // adds it.
            IEnumerable<ChangesFixedAssets> changesFixedAssets = GetChangesFixedAssets().Descendants().Cast<ChangesFixedAssets>().OrderByDescending(e => e.PresentationLevel);
            foreach (ChangesFixedAssets changesFixedAsset in changesFixedAssets)
            {
                CalculateChangesFixedAssets(changesFixedAsset);
            }
        }

        public IList<string> GetMandatoryChangesFixedAssets()
        {
            IList<string> mandatoryElements = new List<string>();
            IEnumerable<ChangesFixedAssets> changesFixedAssets = GetChangesFixedAssets().Descendants().Cast<ChangesFixedAssets>().OrderByDescending(e => e.PresentationLevel);
            foreach (ChangesFixedAssets changesFixedAsset in changesFixedAssets)
            {
                // Any element with a fiscal requirement other than None is listed, deepest level
                // first.
                if (changesFixedAsset.FiscalReference.FiscalRequirementType != FiscalRequirementType.None)
                {
                    mandatoryElements.Add(changesFixedAsset.Id);
                }
            }
            return mandatoryElements;
        }

        private void CalculateChangesFixedAssets(ChangesFixedAssets changesFixedAssets)
        {
            if(changesFixedAssets == null)
            {
                return;
            }
            // Only summed elements are reset to a fresh value before adding; elements without a
            // calculation keep what was loaded.
            if(changesFixedAssets.TopDownCalculation.Count > 0)
            {
                changesFixedAssets.StatementOfChangesValue = new StatementOfChangesValue();
            }
            foreach (AddToElement addToElement in changesFixedAssets.TopDownCalculation)
            {
                ChangesFixedAssets element = (ChangesFixedAssets)addToElement.GaapElement;
                // Each child value is scaled by its arc weight and added to the running total
                // using the value type's own operators, e.g. weights 1 and -1 over children
                // holding 100 and 30 give 100 - 30.
                changesFixedAssets.StatementOfChangesValue = changesFixedAssets.StatementOfChangesValue + (addToElement.ArcWeight * element.StatementOfChangesValue);
            }
        }

        private ChangesFixedAssets GetChangesFixedAssets()
        {
            // The root is cast to ChangesFixedAssets, and callers that cast its descendants to
            // ChangesFixedAssets assume the whole tree holds that type.
            return (ChangesFixedAssets)GaapElementsRepository.Instance.GetGaapElementById("de-gaap-ci_piTitle.nt.ass.gross");
        }
    }
}
