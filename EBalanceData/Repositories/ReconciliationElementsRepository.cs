/*
 * Keeps reconciliation entries for taxonomy elements in memory and in an XML file, grouped by the
 * current amount type, and keeps the dependent reconciliation totals on GaapElement objects up to
 * date. Load reads the file into a dictionary and attaches each entry to its GaapElement.
 * SaveOrUpdate and DeleteReconciliation change the dictionary, rebind elements, recalculate
 * affected elements and then write the file. Each recalculation pass collects the touched elements
 * and their direct Calculation targets, then calls CalculateReconciliation on them in descending
 * PresentationLevel order. The validation methods and GetReconciliationHint only read state and
 * return resource messages.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using EBalanceData.Common;
using EBalanceData.Configuration;
using EBalanceData.Model;
using EBalanceData.Model.Enums;
using EBalanceData.Resources;
using System;
using System.IO;
using System.Linq;

namespace EBalanceData.Repositories
{
	/// <summary>
	/// Repository for reconciliation elements
	/// </summary>
	public class ReconciliationElementsRepository : TaxonomyRepository
	{
		/// <summary>
		/// Single shared instance. It is created lazily by Load, either directly or through
		/// Instance.
		/// </summary>
		private static ReconciliationElementsRepository _instance;
		/// <summary>
		/// Reconciliation entries keyed by GaapElement id, which is the same as the Taxonomy Id
		/// attribute in the file. Entries are added or overwritten by id and removed only by
		/// DeleteReconciliation.
		/// </summary>
		private Dictionary<string, ReconciliationElement> _reconciliations;

		/// <summary>
		/// Prevents a default instance of the <see cref="ReconciliationElementsRepository" /> class from being created.
		/// </summary>
		private ReconciliationElementsRepository()
		{
			_reconciliations = new Dictionary<string, ReconciliationElement>();
		}

		/// <summary>
		/// Gets the instance of this repository.
		/// </summary>
		public static ReconciliationElementsRepository Instance
		{
			get
			{
				if (_instance == null)
				{
					// The first access both creates the instance and reads the file, so callers
					// never see an empty, unread repository.
					Load();
				}
				return _instance;
			}
		}

		/// <summary>
		/// Loads this repository.
		/// </summary>
		public static void Load()
		{
			if (_instance == null)
			{
				_instance = new ReconciliationElementsRepository();
			}
			// Reading happens on every call, not only on first creation. A second Load re-reads
			// the file into the same dictionary, and entries with the same id are overwritten.
			_instance.ReadReconciliations();
		}

		/// <summary>
		/// Gets the reconciliation element by its tax taxonomy id.
		/// </summary>
		/// <param name="taxonomyId">The tax taxonomy id.</param>
		/// <returns>A reconciliation element for the given tax taxonomy id; otherwise null.</returns>
		public ReconciliationElement GetReconciliationByTaxonomyId(string taxonomyId)
		{
			// Returns null both for an unknown id and for an id that was never saved.
			if (_reconciliations.ContainsKey(taxonomyId))
			{
				return _reconciliations[taxonomyId];
			}
			return null;
		}

		/// <summary>
		/// Validates whole <see cref="ReconciliationElement"/>.
		/// </summary>
		/// <param name="reconciliationElement">The element.</param>
		/// <returns>An error message if invalid; otherwise empty.</returns>
		public string ValidateReconciliationElement(ReconciliationElement reconciliationElement)
		{
			// Stays string.Empty when the element is null, has no matching GaapElement, or has no
			// values, so those cases count as valid.
			string message = string.Empty;
			if (reconciliationElement != null)
			{
				GaapElement gaapElement = GaapElementsRepository.Instance.GetGaapElementById(reconciliationElement.Id);
				if (gaapElement != null && reconciliationElement.ReconciliationValues != null)
				{
					// Stops at the first failing value. After a full loop, message holds the last
					// ValidateReconciliationValue result, which is null when that value passed.
					foreach (ReconciliationValue reconciliationValue in reconciliationElement.ReconciliationValues)
					{
						if (!reconciliationValue.Value.HasValue)
						{
							return Resource.Validate_reconciliation_value;
						}
						// For an element with a calculation, every value must name the position it
						// is booked against.
						if (gaapElement.HasCalculation && string.IsNullOrEmpty(reconciliationValue.Id))
						{
							return Resource.Validate_reconciliation_value_empty_position;
						}
						// Runs only after the value and position checks above, so it never sees a
						// value without an amount.
						message = ValidateReconciliationValue(gaapElement, reconciliationValue);
						if (!string.IsNullOrEmpty(message))
						{
							return message;
						}
					}
				}
			}
			return message;
		}

		/// <summary>
		/// Validates the reconciliation value.
		/// </summary>
		/// <param name="gaapElement">The gaap element.</param>
		/// <param name="reconciliationValue">The reconciliation value.</param>
		/// <returns>An error message if invalid; otherwise empty.</returns>
		public string ValidateReconciliationValue(GaapElement gaapElement, ReconciliationValue reconciliationValue)
		{
			// Returns null (no error) when either argument is null or the value's Id matches no
			// GaapElement.
			if (gaapElement != null && reconciliationValue != null)
			{
				GaapElement toCalculateElement = GaapElementsRepository.Instance.GetGaapElementById(reconciliationValue.Id);
				if (toCalculateElement != null)
				{
					// Checks run in this order and the first failure wins: the target is the
					// element itself, the target is a calculated element, or a profit value
					// crosses mappings.
					if (gaapElement.Id == toCalculateElement.Id)
					{
						return Resource.Validate_reconciliation_value_position_itself;
					}
					if (toCalculateElement.IsCalculated)
					{
						return Resource.Validate_reconciliation_value_position_calculated;
					}
					// The cross-mapping rule applies only to Profit values whose two elements have
					// different mappings. For example, mappings "G" and "X" fail, while "X" and
					// "Y" pass because neither is "G".
					if (reconciliationValue.ReconciliationType == ReconciliationType.Profit && gaapElement.Mapping != toCalculateElement.Mapping)
					{
						if (gaapElement.Mapping == "G" || toCalculateElement.Mapping == "G")
						{
							return Resource.Validate_reconciliation_value_position;
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Saves or updates the specified reconciliation.
		/// </summary>
		/// <param name="reconciliationElement">The reconciliation element.</param>
		public void SaveOrUpdate(ReconciliationElement reconciliationElement)
		{
			// Collects every element whose reconciliation total may change, from both the old and
			// the new values, so contributions are removed as well as added.
			IList<GaapElement> elementsToUpdate = new List<GaapElement>();
			if (reconciliationElement != null)
			{
				// The old entry must be read before the dictionary is overwritten. Its targets
				// still carry the old contribution and need recalculation too.
				if (_reconciliations.ContainsKey(reconciliationElement.Id))
				{
					ReconciliationElement oldReconciliation = _reconciliations[reconciliationElement.Id];
					if (oldReconciliation != null && oldReconciliation.ReconciliationValues != null)
					{
						foreach (ReconciliationValue reconciliationValue in oldReconciliation.ReconciliationValues)
						{
							if (reconciliationValue.TaxonomyElement != null)
							{
								elementsToUpdate.Add(reconciliationValue.TaxonomyElement);
								// Only the direct Calculation targets of each target element are
								// added; deeper ancestors are not walked here.
								foreach (AddToElement addToElement in reconciliationValue.TaxonomyElement.Calculation)
								{
									elementsToUpdate.Add(addToElement.GaapElement);
								}
							}
						}
					}
				}

				_reconciliations[reconciliationElement.Id] = reconciliationElement;

				if (reconciliationElement.ReconciliationValues != null)
				{
					foreach (ReconciliationValue reconciliationValue in reconciliationElement.ReconciliationValues)
					{
						// Rebinds each value to its GaapElement by Id. An unknown Id leaves
						// TaxonomyElement null, and that value is then left out of the
						// recalculation.
						reconciliationValue.TaxonomyElement = GaapElementsRepository.Instance.GetGaapElementById(reconciliationValue.Id);
						if (reconciliationValue.TaxonomyElement != null)
						{
							elementsToUpdate.Add(reconciliationValue.TaxonomyElement);
							foreach (AddToElement addToElement in reconciliationValue.TaxonomyElement.Calculation)
							{
								elementsToUpdate.Add(addToElement.GaapElement);
							}
						}
					}
				}

				GaapElement taxonomy = GaapElementsRepository.Instance.GetGaapElementById(reconciliationElement.Id);
				if (taxonomy != null)
				{
					// The owning element is attached and recalculated first, before its own
					// Calculation targets are queued.
					taxonomy.ReconciliationElement = reconciliationElement;
					taxonomy.CalculateReconciliation();

					foreach (AddToElement addToElement in taxonomy.Calculation)
					{
						elementsToUpdate.Add(addToElement.GaapElement);
					}
				}

				// sort descending by PresentationLevel
				elementsToUpdate = elementsToUpdate.OrderByDescending(e => e.PresentationLevel).ToList();

				foreach (GaapElement gaapElement in elementsToUpdate)
				{
					if (gaapElement != null)
					{
						gaapElement.CalculateReconciliation();
					}
				}
				// The file is written only after the in-memory recalculation, and only for a
				// non-null element.
				SaveInFile(reconciliationElement);
			}
		}

		/// <summary>
		/// Deletes the reconciliation.
		/// </summary>
		/// <param name="id">The id of the gaap element.</param>
		public void DeleteReconciliation(string id)
		{
			// Removing an id that is not in the dictionary does nothing. The rest of the method
			// still runs from the GaapElement's attached reconciliation.
			_reconciliations.Remove(id);
			IList<GaapElement> tocalculate = new List<GaapElement>();
			GaapElement gaapElement = GaapElementsRepository.Instance.GetGaapElementById(id);
			if (gaapElement != null)
			{
				// The affected targets are taken from the still-attached entry. This must happen
				// before ReconciliationElement is set to null below, or they could not be found.
				if (gaapElement.ReconciliationElement != null && gaapElement.ReconciliationElement.ReconciliationValues != null)
				{
					foreach (ReconciliationValue reconciliationValue in gaapElement.ReconciliationElement.ReconciliationValues)
					{
						if (reconciliationValue.TaxonomyElement != null)
						{
							tocalculate.Add(reconciliationValue.TaxonomyElement);
							foreach (AddToElement addToElement in reconciliationValue.TaxonomyElement.Calculation)
							{
								tocalculate.Add(addToElement.GaapElement);
							}
						}
					}
				}

				gaapElement.ReconciliationElement = null;
				// Recalculating with no reconciliation attached recomputes the element's own total
				// without the removed entry.
				gaapElement.CalculateReconciliation();

				foreach (AddToElement addToElement in gaapElement.Calculation)
				{
					tocalculate.Add(addToElement.GaapElement);
				}
			}

			// sort descending by PresentationLevel
			tocalculate = tocalculate.OrderByDescending(e => e.PresentationLevel).ToList();

			foreach (GaapElement taxonomies in tocalculate)
			{
				if (taxonomies != null)
				{
					taxonomies.CalculateReconciliation();
				}
			}
			// The file entry is removed even when no GaapElement matched the id.
			DeleteFromFile(id);
		}

		/// <summary>
		/// Gets the reconciliation hint for a gaap element by its id.
		/// </summary>
		/// <param name="id">The id of the gaap element.</param>
		/// <returns>A corresponding reconciliation hint for the gaap element with the given id.</returns>
		public string GetReconciliationHint(string id)
		{
			// Non-monetary or unknown elements get an empty hint.
			string retVal = "";
			GaapElement gaapElement = GaapElementsRepository.Instance.GetGaapElementById(id);
			if (gaapElement != null && gaapElement.ElementType == ElementType.Monetary)
			{
				// Branches are exclusive: a takeover element never gets the calculated or
				// no-calculation hints, even if it is read-only.
				if (gaapElement.IsTakeoverElement)
				{
					// The configuration maps this element to the element whose value it takes
					// over. If that id resolves to nothing, the hint stays empty.
					string takeoverElementId = EBalanceConfiguration.Instance.GetTakeoverElement(gaapElement.Id);
					GaapElement takeoverGaapElement = GaapElementsRepository.Instance.GetGaapElementById(takeoverElementId);
					string statement = "";
					if (takeoverGaapElement != null)
					{
						if (GcdElementsRepository.Instance.GetStatementType() == StatementType.Closing)
						{
							// Balance-sheet flags are tested before income-statement flags. An
							// element carrying neither leaves statement empty, so the text becomes
							// " | " followed by FullName.
							if ((takeoverGaapElement.SectionType & (SectionType.BS | SectionType.CBS)) > 0)
							{
								statement = "E-Bilanz";
							}
							else if ((takeoverGaapElement.SectionType & (SectionType.IS | SectionType.CIS)) > 0)
							{
								statement = "Steuerliche Gewinnermittlung";
							}
							retVal = string.Format(System.Globalization.CultureInfo.CurrentCulture, Resource.Hint_takeover_closing_balance, gaapElement.DisplayName, statement + " | " + takeoverGaapElement.FullName);
						}
						else if (GcdElementsRepository.Instance.GetStatementType() == StatementType.Opening)
						{
							retVal = string.Format(System.Globalization.CultureInfo.CurrentCulture, Resource.Hint_takeover_opening_balance, gaapElement.DisplayName);
						}
					}
				}
				else if (gaapElement.ReadOnly || gaapElement.IsCalculated)
				{
					retVal = Resource.Hint_reconciliation_calculated_field;
				}
				else if (!gaapElement.HasCalculation)
				{
					retVal = Resource.Hint_reconciliation_no_calculation_field;
				}
			}

			return retVal;
		}

		/// <summary>
		/// Reads the reconciliations.
		/// </summary>
		private void ReadReconciliations()
		{
			// Nothing is read or created unless the general data says reconciliation is enabled.
			if (GcdElementsRepository.Instance.HasReconciliation())
			{
				XDocument doc = FilesManager.GetReconciliationData();
				AmountType amountType = GcdElementsRepository.Instance.GetAmountType();

				if (doc != null)
				{
					// Only the EBalanceReconciliations block whose AmountType attribute matches
					// the current amount type's description is used; blocks for other amount types
					// stay untouched.
					XElement reconciliations = doc.GetElement("EBalanceReconciliations", "AmountType", amountType.GetDescription());
					if (reconciliations != null)
					{
						IEnumerable<XElement> taxonomies = reconciliations.Descendants("Taxonomy");
						List<GaapElement> calculatedElements = new List<GaapElement>();
						LegalForms legalForm = GcdElementsRepository.Instance.GetLegalForms();
						Industries industry = GcdElementsRepository.Instance.GetIndustries();
						SectionType sectionType = GcdElementsRepository.Instance.GetAvailableSections();
						// The Reconciliation flag is added so that elements of the reconciliation
						// section pass the IsReportedElement filter along with the available
						// sections.
						sectionType |= SectionType.Reconciliation;
						AccountingType accountingType = GcdElementsRepository.Instance.GetAccountingType();

						foreach (var taxonomy in taxonomies)
						{
							string taxonomyId = taxonomy.GetAttributeValue("Id");
							GaapElement gaapElement = GaapElementsRepository.Instance.GetGaapElementById(taxonomyId);
							// Taxonomy entries whose element fails the filter for the current
							// legal form, sections, accounting type and industry are skipped and
							// never enter the dictionary.
							if (IsReportedElement(gaapElement, legalForm, sectionType, accountingType, industry))
							{
								ReconciliationElement reconciliationElement = new ReconciliationElement
								{
									Id = taxonomyId,
									Text = taxonomy.GetAttributeValue("Text"),
									Comment = taxonomy.GetAttributeValue("Comment")
								};
								reconciliationElement.ReconciliationValues = GetReconciliationValues(taxonomy).ToArray();
								_reconciliations[taxonomyId] = reconciliationElement;
								gaapElement.ReconciliationElement = reconciliationElement;
								// Each element is calculated as soon as it is attached. Its
								// dependents are only collected here and calculated once after all
								// entries are loaded.
								gaapElement.CalculateReconciliation();
								calculatedElements.AddRange(GetElementsToCalculateReconciliation(gaapElement));
							}
						}

						// Distinct removes the duplicates that
						// GetElementsToCalculateReconciliation can return, nulls from Calculation
						// are dropped, and the highest PresentationLevel is calculated first.
						foreach (GaapElement element in calculatedElements.Distinct().Where(element => element != null).OrderByDescending(e => e.PresentationLevel))
						{
							element.CalculateReconciliation();
						}
					}
				}
				else
				{
					// With no data file, an empty skeleton is stored: a Reconciliations root
					// holding one EBalanceReconciliations block for the current amount type.
					doc = new XDocument();
					XElement reconciliationAmountType = new XElement("EBalanceReconciliations");
					reconciliationAmountType.SetAttributeValue("AmountType", amountType.GetDescription());
					XElement reconciliations = new XElement("Reconciliations");
					reconciliations.Add(reconciliationAmountType);
					doc.Add(reconciliations);
					FilesManager.SetReconciliationData(doc);
				}
			}
		}

		/// <summary>
		/// Gets the reconciliation values for a given taxonomy element as <see cref="XElement"/>
		/// </summary>
		/// <param name="reconciliations">The given taxonomy element.</param>
		/// <returns>A list of corresponding reconciliation values.</returns>
		private static List<ReconciliationValue> GetReconciliationValues(XElement reconciliations)
		{
			var toCalculateElements = new List<ReconciliationValue>();
			// Descendants finds Reconciliation elements at any depth, including inside the
			// Reconciliations child that SaveInFile writes.
			foreach (XElement descendant in reconciliations.Descendants("Reconciliation"))
			{
				string toCalculateId = descendant.GetAttributeValue("Id");
				var tocalculateElement = new ReconciliationValue
				{
					Id = toCalculateId,
					TaxonomyElement = GaapElementsRepository.Instance.GetGaapElementById(toCalculateId),
					ReconciliationType = (ReconciliationType)descendant.GetAttributeValueAsEnum<ReconciliationType>("ReconciliationType"),
					Value = descendant.GetAttributeValueAsDecimal("Value")
				};
				toCalculateElements.Add(tocalculateElement);
			}
			return toCalculateElements;
		}

		/// <summary>
		/// Gets the elements of a given gaap element to calculate their reconciliation.
		/// </summary>
		/// <param name="gaapElement">The gaap element.</param>
		/// <returns>All elements which must calculate their reconciliation.</returns>
		private static IEnumerable<GaapElement> GetElementsToCalculateReconciliation(GaapElement gaapElement)
		{
			var calculatedElements = new List<GaapElement>();
			if (gaapElement != null)
			{
				// Requires ReconciliationElement to be set on the element. ReadReconciliations
				// assigns it just before calling this method.
				foreach (var reconciliationValue in gaapElement.ReconciliationElement.ReconciliationValues)
				{
					// The Contains check de-duplicates target elements only. Their Calculation
					// targets and the element's own targets are appended unchecked, so the caller
					// applies Distinct.
					if (reconciliationValue.TaxonomyElement != null && !calculatedElements.Contains(reconciliationValue.TaxonomyElement))
					{
						calculatedElements.Add(reconciliationValue.TaxonomyElement);
						calculatedElements.AddRange(reconciliationValue.TaxonomyElement.Calculation.Select(a => a.GaapElement).ToList());
					}
				}
				calculatedElements.AddRange(gaapElement.Calculation.Select(a => a.GaapElement).ToList());
			}
			return calculatedElements;
		}

		/// <summary>
		/// Saves or updates a given reconciliation.
		/// </summary>
		/// <param name="reconciliation">The reconciliation.</param>
		private static void SaveInFile(ReconciliationElement reconciliation)
		{
			XDocument doc = new XDocument();
			string fileName = FilesManager.GetReconciliationDataFileName();
			XElement reconciliationAmountType;
			AmountType amountType = GcdElementsRepository.Instance.GetAmountType();
			// An existing file is reloaded from FilesManager so other taxonomy entries and other
			// amount-type blocks are kept when writing.
			if (File.Exists(fileName))
			{
				doc = FilesManager.GetReconciliationData();
				reconciliationAmountType = doc.GetElement("EBalanceReconciliations", "AmountType", amountType.GetDescription());
				// A missing block for the current amount type is appended to the root. If the
				// document has no root, nothing is added and the unchanged document is written
				// back.
				if (reconciliationAmountType == null && doc.Root != null)
				{
					reconciliationAmountType = new XElement("EBalanceReconciliations");
					reconciliationAmountType.SetAttributeValue("AmountType", amountType.GetDescription());
					doc.Root.Add(reconciliationAmountType);
				}
			}
			else
			{
				reconciliationAmountType = new XElement("EBalanceReconciliations");
				reconciliationAmountType.SetAttributeValue("AmountType", amountType.GetDescription());
				XElement reconciliations = new XElement("Reconciliations");
				reconciliations.Add(reconciliationAmountType);
				doc.Add(reconciliations);
			}

			if (reconciliationAmountType != null)
			{
				// Entries are matched by the Id attribute, so saving an existing id updates it in
				// place instead of adding a second Taxonomy element.
				XElement taxonomy = reconciliationAmountType.Descendants("Taxonomy").FirstOrDefault(e => e.GetAttributeValue("Id") == reconciliation.Id);
				if (taxonomy != null)
				{
					// In LINQ to XML, setting an attribute to null removes it, so a null Text,
					// Comment or PreviousValue leaves no attribute.
					taxonomy.SetAttributeValue("PreviousValue", reconciliation.PreviousValue);
					taxonomy.SetAttributeValue("Text", reconciliation.Text);
					taxonomy.SetAttributeValue("Comment", reconciliation.Comment);
				}
				else
				{
					taxonomy = new XElement("Taxonomy");
					taxonomy.SetAttributeValue("Id", reconciliation.Id);
					taxonomy.SetAttributeValue("PreviousValue", reconciliation.PreviousValue);
					taxonomy.SetAttributeValue("Text", reconciliation.Text);
					taxonomy.SetAttributeValue("Comment", reconciliation.Comment);
					reconciliationAmountType.Add(taxonomy);
				}

				// When the value list is null, existing Reconciliation children are kept.
				// Otherwise the whole Reconciliations block is replaced, so values that were
				// removed disappear from the file.
				if (reconciliation.ReconciliationValues != null)
				{
					taxonomy.Descendants("Reconciliations").Remove();

					XElement reconciliations = new XElement("Reconciliations");
					taxonomy.Add(reconciliations);

					foreach (ReconciliationValue reconciliationValue in reconciliation.ReconciliationValues)
					{
						XElement tocalculateElement = new XElement("Reconciliation");
						tocalculateElement.SetAttributeValue("Id", reconciliationValue.Id);
						tocalculateElement.SetAttributeValue("ReconciliationType", reconciliationValue.ReconciliationType.GetDescription());
						// A null Value removes the attribute, so GetAttributeValueAsDecimal will
						// find none on the next load.
						tocalculateElement.SetAttributeValue("Value", reconciliationValue.Value);
						reconciliations.Add(tocalculateElement);
					}
				}
			}
			FilesManager.SetReconciliationData(doc);
		}

		/// <summary>
		/// Deletes a given reconciliation element by its id.
		/// </summary>
		/// <param name="id">The id of the gaap element.</param>
		private static void DeleteFromFile(string id)
		{
			XDocument doc = new XDocument();
			string fileName = FilesManager.GetReconciliationDataFileName();
			AmountType amountType = GcdElementsRepository.Instance.GetAmountType();
			XElement reconciliationAmountType = null;
			// Without a file there is nothing to delete, and no file is created.
			if (File.Exists(fileName))
			{
				doc = FilesManager.GetReconciliationData();
				reconciliationAmountType = doc.GetElement("EBalanceReconciliations", "AmountType", amountType.GetDescription());
			}

			if (reconciliationAmountType != null)
			{
				XElement taxonomy = reconciliationAmountType.Descendants("Taxonomy").FirstOrDefault(e => e.GetAttributeValue("Id") == id);
				// The file is rewritten only when a matching Taxonomy entry was found and removed.
				if (taxonomy != null)
				{
					taxonomy.Remove();
					FilesManager.SetReconciliationData(doc);
				}
			}
		}
	}
}
