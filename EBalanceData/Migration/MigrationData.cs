using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using EBalanceData.Common;
using EBalanceData.Model;
using EBalanceData.Model.Enums;

namespace EBalanceData.Migration
{
    /// <summary>
    /// Provides functionality for updating obsolete files.
    /// </summary>
    public static class MigrationData
    {
        /// <summary>
        /// Gets all subdirectories of the working folder's parent and calls <see cref="MigrateDataFromFolder(String)"/>
        /// to migrate data for each one of them.
        /// </summary>
        public static void MigrateData()
        {
            // Only the sibling folders of the working folder are visited, and the working folder
            // itself is one of them; with no parent, nothing is migrated.
            DirectoryInfo parent = new DirectoryInfo(FilesManager.GetWorkingFolder());
            if (parent.Parent != null)
            {
                foreach (DirectoryInfo folder in parent.Parent.GetDirectories())
                {
                    MigrateDataFromFolder(folder.FullName);
                }
            }
        }

        /// <summary>
        /// Given a folder name, calls <see cref="MigrateMappings"/>, <see cref="MigrateCorrections"/>
        /// and <see cref="MigrateReconciliations"/> to migrate mappings, corrections and reconciliations respectively.
        /// </summary>
        /// <param name="folderName">Folder name</param>
        public static void MigrateDataFromFolder(string folderName)
        {
            AmountType amountType = GetAmountTypeFromFolder(folderName);
            MigrateMappings(Path.Combine(folderName, "EBalanceMappingTemp.xml"), amountType);
            MigrateCorrections(Path.Combine(folderName, "EBalanceCorrectionTemp.xml"), amountType);
            // Reconciliations always get ClosingBalanceHR, whatever accounting standard the report
            // file gives.
            MigrateReconciliations(Path.Combine(folderName, "EBalanceReconciliationTemp.xml"), AmountType.ClosingBalanceHR);
        }

        private static AmountType GetAmountTypeFromFolder(string folderName)
        {
            // With no report file, no accounting standard entry or no Value attribute, mappings
            // and corrections default to ClosingBalanceSR.
            var amountType = AmountType.ClosingBalanceSR;
            string reportFile = Path.Combine(folderName, "EBalanceReportTemp.xml");
            if (File.Exists(reportFile))
            {
                XDocument document = FilesManager.GetXmlData(reportFile, true);
                XElement element = document?.Descendants("Value").FirstOrDefault(e => e.Attribute("Id")?.Value == "de-gcd_genInfo.report.id.accountingStandard");
                if (element != null)
                {
                    XAttribute valueAttribute = element.Attribute("Value");
                    if (valueAttribute != null)
                    {
                        var accountingType = AccountingType.None;
                        string accountingStandardValue = valueAttribute.Value;
                        // Matching is by substring of each enum member's Id, so the first member
                        // whose Id contains the stored value wins; an empty value matches the
                        // first member.
                        Enum tempEnum = Enum.GetValues(typeof(AccountingType)).Cast<Enum>().FirstOrDefault(
                            e => e.GetId().Contains(accountingStandardValue));
                        if (tempEnum != null)
                        {
                            accountingType = (AccountingType)tempEnum;
                        }

                        // Trade (commercial law) maps to HR as in GcdElementsRepository.GetAmountType;
                        // every other standard, None included, keeps SR.
                        amountType = accountingType == AccountingType.Trade
                            ? AmountType.ClosingBalanceHR
                            : AmountType.ClosingBalanceSR;
                    }
                }
            }

            return amountType;
        }

        /// <summary>
        /// Adds an attribute 'AmountType' with given value for each element in file "mappingFileName"
        /// </summary>
        /// <param name="mappingFileName">File where mapping is located.</param>
        /// <param name="amountType">Amount Type to be stored in each element, see <see cref="AmountType"/></param>
        public static void MigrateMappings(string mappingFileName, AmountType amountType)
        {
            XDocument document = FilesManager.GetXmlData(mappingFileName, false);
            if (document != null)
            {
                var mappings = document.Descendants("EBalanceMapping");
                bool saveData = false;
                // Existing AmountType attributes are never overwritten, so running the migration
                // twice leaves earlier values in place.
                foreach (XElement mapping in mappings)
                {
                    if (mapping.Attribute("AmountType") == null)
                    {
                        mapping.SetAttributeValue("AmountType", amountType.GetDescription());
                    }

                    // An old file has the mapping element as its root; reaching it is the only
                    // case that triggers a rewrite, so already wrapped files are updated in memory
                    // but not saved.
                    if (document.Root == mapping)
                    {
                        saveData = true;
                        break;
                    }
                }

                if (saveData)
                {
                    var newDocument =
                        new XDocument {Declaration = new XDeclaration("1.0", "iso-8859-15", null)};
                    // The old root is wrapped under a new Mappings element; the rewritten file
                    // then no longer has EBalanceMapping as root, which keeps later runs from
                    // wrapping it again.
                    var mappingsElement = new XElement("Mappings");
                    newDocument.Add(mappingsElement);
                    mappingsElement.Add(document.Root);
                    FilesManager.SetXmlData(mappingFileName, newDocument, false);
                }
            }
        }

        /// <summary>
        /// Adds an attribute 'AmountType' with given value for each root element in file "correctionFileName"
        /// </summary>
        /// <param name="correctionFileName">File name with corrections.</param>
        /// <param name="amountType">Amount Type to be stored in each node, see <see cref="AmountType"/></param>
        private static void MigrateCorrections(string correctionFileName, AmountType amountType)
        {
            XDocument document = FilesManager.GetXmlData(correctionFileName, true);
            if (document != null)
            {
                var mappings = document.Descendants("EBalanceCorrections");
                bool saveData = false;
                foreach (XElement mapping in mappings)
                {
                    if (mapping.Attribute("AmountType") == null)
                    {
                        mapping.SetAttributeValue("AmountType", amountType.GetDescription());
                    }

                    // Same rule as for mappings: only a root-level EBalanceCorrections marks the
                    // file as old and causes it to be rewritten.
                    if (document.Root == mapping)
                    {
                        saveData = true;
                        break;
                    }
                }

                if (saveData)
                {
                    var newDocument =
                        new XDocument { Declaration = new XDeclaration("1.0", "iso-8859-15", null) };
                    // The old root moves under a Corrections element and is saved in ISO-8859-15
                    // with the same flag it was read with.
                    var correctionElement = new XElement("Corrections");
                    newDocument.Add(correctionElement);
                    correctionElement.Add(document.Root);
                    FilesManager.SetXmlData(correctionFileName, newDocument, true);
                }
            }
        }

        /// <summary>
        /// Adds an attribute 'AmountType' with given value for each root element in file "reconciliationFileName"
        /// </summary>
        /// <param name="reconciliationFileName">File name with reconciliations.</param>
        /// <param name="amountType">Amount Type to be stored in each node, see <see cref="AmountType"/></param>
        private static void MigrateReconciliations(string reconciliationFileName, AmountType amountType)
        {
            XDocument document = FilesManager.GetXmlData(reconciliationFileName, true);
            if (document != null)
            {
                var mappings = document.Descendants("EBalanceReconciliations");
                bool saveData = false;
                foreach (XElement mapping in mappings)
                {
                    if (mapping.Attribute("AmountType") == null)
                    {
                        mapping.SetAttributeValue("AmountType", amountType.GetDescription());
                    }

                    // Only a root-level EBalanceReconciliations marks the file as old; wrapped
                    // files are left unsaved.
                    if (document.Root == mapping)
                    {
                        saveData = true;
                        break;
                    }
                }

                if (saveData)
                {
                    var newDocument =
                        new XDocument { Declaration = new XDeclaration("1.0", "iso-8859-15", null) };
                    // The old root moves under a Reconciliations element, which stops it being
                    // wrapped a second time.
                    var correctionElement = new XElement("Reconciliations");
                    newDocument.Add(correctionElement);
                    correctionElement.Add(document.Root);
                    FilesManager.SetXmlData(reconciliationFileName, newDocument, true);
                }
            }
        }
    }
}
