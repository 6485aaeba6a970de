/*
 * Opens a CRM company context for the company marked active. It gets the connector service, sets
 * AvoidActiveCompanyDetectionExceptions on it, finds the active company's description and selects
 * that company. The caller owns the returned context and must dispose it, as LoadContact does.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Valvavel.Facility.Crm;

namespace Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Repositories
{
    public class FacilitiesDataContext
    {
        public static ICompany GetContext()
        {
            IConnector connector = GetConnector();

            Guid activeComanyId = GetActiveCompanyId(connector);
            ICompany context = connector.SelectCompany(activeComanyId);
            return context;
        }

        private static Guid GetActiveCompanyId(IConnector connector)
        {
            // Single throws InvalidOperationException when no company description, or more than
            // one, is in the active-company category.
            return connector.CompanyDescriptions.Single(companyDescr => companyDescr.Categories.Contains(CategoryIdentifiers.ActiveCompany)).Id;
        }

        private static IConnector GetConnector()
        {
            var connector = ConnectorKernel.Instance.GetService<IConnector>();
            connector.AvoidActiveCompanyDetectionExceptions = true;
            return connector;
        }
    }
}
