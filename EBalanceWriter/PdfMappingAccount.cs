/*
 * Lists accounts filtered by booked and mapped status as a portrait PDF report. For each account
 * that AccountsRepository returns for the current statement type, it writes a heading line with id
 * and name. Below it comes a three-column table with the category path and, for mapped accounts,
 * each GAAP element the account is mapped to. The two nullable flags set in the constructor drive
 * both the title and the account query.
 */
using System;

using EBalanceData.Model;
using EBalanceData.Model.Enums;
using EBalanceData.Repositories;

namespace EBalanceWriter
{
	/// <summary>
	/// Klasse zum Erzeugen eines PDF-Dokumentes zur Kontenzuordnung
	/// </summary>
	public class PdfMappingAccount : PdfBasicReport
	{
		#region Instance Fields

		/// <summary>
		/// Null means the booked status plays no part in choosing the title; the value is passed to
		/// the account query unchanged.
		/// </summary>
		private Boolean? m_statusBooked;
		private Boolean? m_statusMapped;

		#endregion

		/// <summary>
		/// Initialisiert eine neue Instanz der <see cref="PdfMappingAccount"/> für Kontenzuordnungen.
		/// </summary>
		/// <param name="statusBooked">Die Werte "Bebucht" (<c>true</c>) bzw. "Unbebucht" (<c>false</c>) des gesuchten Kontenstatus</param>
		/// <param name="statusMapped">Die Werte "Zugeordnet" (<c>true</c>) bzw. "Nicht zugeordnet" (<c>false</c>) des gesuchten Kontenstatus</param>
		public PdfMappingAccount(Boolean? statusBooked, Boolean? statusMapped)
		{
			this.m_statusBooked = statusBooked;
			this.m_statusMapped = statusMapped;
		}

		/// <summary>
		/// A specific title is chosen only when both flags have a value, e.g. booked true and
		/// mapped false gives "Bebuchte Konten - nicht zugeordnet". If either flag is null, the
		/// generic "Kontenzuordnungen" is kept.
		/// </summary>
		public override String GetTitle()
		{
			String title = "Kontenzuordnungen";

			if (this.m_statusBooked.HasValue && this.m_statusMapped.HasValue)
			{
				if (this.m_statusBooked == true && this.m_statusMapped == true)
					title = "Bebuchte Konten - zugeordnet";
				else if (this.m_statusBooked == true && this.m_statusMapped == false)
					title = "Bebuchte Konten - nicht zugeordnet";
				else if (this.m_statusBooked == false && this.m_statusMapped == true)
					title = "Unbebuchte Konten - zugeordnet";
				else if (this.m_statusBooked == false && this.m_statusMapped == false)
					title = "Unbebuchte Konten - nicht zugeordnet";
			}

			return title;
		}

		protected override Boolean IsOrientationPortrait()
		{
			return true;
		}

		protected override void WriteReportData(PdfHelperDocument pdfFile)
		{
			if (null != pdfFile)
			{
				// Records whether the query returned any account, so that an empty result still
				// produces an explanatory line instead of a blank report.
				Boolean founded = false;

				StatementType statementType = GcdElementsRepository.Instance.GetStatementType();

				foreach (Account account in AccountsRepository.Instance.GetAccounts(this.m_statusBooked, this.m_statusMapped, statementType))
				{
					founded = true;

					pdfFile.AddLine(account.DisplayId + " " + account.DisplayName);

					pdfFile.CreateTable(PdfHelperSettings.WidthOffset, 30.0f, PdfHelperSettings.WidthDynamic);

					// Joins category and subcategory with a slash only when both are present: "A"
					// and "B" give "A/B", only "B" gives "B", and neither gives an empty string,
					// in which case no row is written.
					String category = "";
					if (!String.IsNullOrEmpty(account.CategoryName))
						category += account.CategoryName;

					if (!String.IsNullOrEmpty(account.SubcategoryName))
					{
						if (!String.IsNullOrEmpty(category))
							category += "/";
						category += account.SubcategoryName;
					}

					if (!String.IsNullOrEmpty(category))
						pdfFile.AddRow(new String[] { "", "Kategorie/Kontoart:", category }, -1);

					if (account.Mapped)
					{
						// Writes one row per GAAP element mapped to this account; an unmapped
						// account gets only its category row, or an empty table.
						foreach (GaapElement gaapElement in MappingElementsRepository.Instance.GetGaapElementsHasAccountMapped(account))
						{
							// Prefixes the mapping name when there is one; otherwise only the
							// display name is shown.
							String mapping = gaapElement.MappingName + ": " + gaapElement.DisplayName;
							if (String.IsNullOrEmpty(gaapElement.MappingName))
								mapping = gaapElement.DisplayName;

							pdfFile.AddRow(new String[] { "", "", mapping }, -1);
						}
					}

					// Adds the table opened above for this account, so each account gets its own
					// table below its heading line.
					pdfFile.AddTable();
				}

				if (!founded)
					pdfFile.AddLine("Es sind keine Konten in diesem Bereich vorhanden.");
			}
		}


	}
}
