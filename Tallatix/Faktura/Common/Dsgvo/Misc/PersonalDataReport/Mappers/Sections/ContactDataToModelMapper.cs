// Own code: missing section mappers of this part, written from their callers (the report mappers).
using System;
using System.Linq;
using Valvavel.Facility.Crm;
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Data;
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Mappers.Formatters;
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Models;
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Models.GeneralDataModels;
using Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Models.PersonalDataModels;

namespace Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Mappers.Sections
{
    /// <summary>
    /// A section of the report made from one contact.
    /// </summary>
    internal abstract class ContactDataToModelMapper : IDataToModelMapper
    {
        protected ContactDataToModelMapper(IContact contact)
        {
            if (contact == null)
            {
                throw new ArgumentNullException(nameof(contact));
            }
            Contact = contact;
        }

        protected IContact Contact { get; }

        public abstract ReportModel MapDataToModel(ReportModel model);
    }

    /// <summary>
    /// The labels of an address section.
    /// </summary>
    internal static class AddressLabels
    {
        public const string CompanyName = "Firma";
        public const string Name = "Name";
        public const string Supplement = "Zusatz";
        public const string ContactPerson = "Ansprechpartner";
        public const string Address = "Anschrift";
        public const string PhoneNumber = "Telefon";
        public const string FaxNumber = "Fax";
        public const string EmailAddress = "E-Mail";
        public const string WebAddress = "Internet";
    }

    /// <summary>
    /// The sender of the report (the user's company) as the letter's return address.
    /// </summary>
    internal class DataToReturnAddressMapper : IDataToModelMapper
    {
        private readonly CompanyData _company;

        public DataToReturnAddressMapper(CompanyData company)
        {
            _company = company;
        }

        public ReportModel MapDataToModel(ReportModel model)
        {
            if (_company != null)
            {
                model.GeneralData.ReturnAddress = new ReturnAddress
                {
                    Name = string.Join(" ", new[] { _company.Name1, _company.Name2 }.Where(n => !string.IsNullOrEmpty(n))),
                    Adressline1 = (_company.Street + " " + _company.Housenumber).Trim(),
                    Adressline2 = (_company.Postalcode + " " + _company.City).Trim(),
                    Telephone = _company.Phone,
                    Fax = _company.Fax,
                    EMail = _company.Email
                };
            }
            return model;
        }
    }

    /// <summary>
    /// The contact's mail address as the letter's recipient.
    /// </summary>
    internal class DataToRecipientAddressMapper : ContactDataToModelMapper
    {
        public DataToRecipientAddressMapper(IContact contact)
            : base(contact)
        {
        }

        public override ReportModel MapDataToModel(ReportModel model)
        {
            IAddress address = Contact.Addresses.FirstOrDefault(a => a.Categories.Contains(CategoryIdentifiers.MailAddress));
            string person = ((address != null ? address.FirstName : Contact.FirstName) + " " + (address != null ? address.LastName : Contact.LastName)).Trim();
            string company = address != null ? address.CompanyName : Contact.CompanyName;
            model.GeneralData.RecipientAddress = new RecipientAddress
            {
                Name = string.IsNullOrEmpty(company) ? person : company,
                Adressline1 = address != null ? (address.Street + " " + address.StreetNumber).Trim() : null,
                Adressline2 = address != null ? (address.PostalCode + " " + address.City).Trim() : null
            };
            return model;
        }
    }

    /// <summary>
    /// The contact's bank accounts, the numbers in groups of four.
    /// </summary>
    internal class DataToBankAccountsMapper : ContactDataToModelMapper
    {
        private readonly IReportValueFormatter _accountNumberFormatter = new AccountNumberFormatter();

        public DataToBankAccountsMapper(IContact contact)
            : base(contact)
        {
        }

        public override ReportModel MapDataToModel(ReportModel model)
        {
            string header = "Bankverbindungen";
            foreach (IBankAccount account in Contact.BankAccounts)
            {
                Group group = ReportModelBuilder.WithHeader(ReportModelBuilder.NewGroup(), header);
                ReportModelBuilder.WithItem(group, ReportModelBuilder.WithValue(ReportModelBuilder.WithLabel(ReportModelBuilder.NewItem(), "Bank"), account.BankName));
                ReportModelBuilder.WithItem(group, ReportModelBuilder.WithValue(ReportModelBuilder.WithLabel(ReportModelBuilder.NewItem(), "IBAN"), _accountNumberFormatter.FormatValue(account.Iban)));
                ReportModelBuilder.WithItem(group, ReportModelBuilder.WithValue(ReportModelBuilder.WithLabel(ReportModelBuilder.NewItem(), "BIC"), account.Bic));
                ReportModelBuilder.WithItem(group, ReportModelBuilder.WithValue(ReportModelBuilder.WithLabel(ReportModelBuilder.NewItem(), "Kontoinhaber"), account.AccountHolder));
                ReportModelBuilder.WithGroup(model, ReportModelBuilder.WithSeparator(group));
                header = string.Empty;
            }
            return model;
        }
    }

    /// <summary>
    /// What the program holds besides the contact: the credit card, the direct-debit mandates and the consent
    /// declaration (BDSG).
    /// </summary>
    internal class DataToPaymentAndConsentMapper : IDataToModelMapper
    {
        private readonly ReportData _data;
        private readonly IReportValueFormatter _expirationFormatter = new CreditCardExpirationDateFormatter();

        public DataToPaymentAndConsentMapper(ReportData data)
        {
            _data = data;
        }

        public ReportModel MapDataToModel(ReportModel model)
        {
            CreditCardData card = _data.CreditCardData;
            if (card != null)
            {
                Group group = ReportModelBuilder.WithHeader(ReportModelBuilder.NewGroup(), "Kreditkarte");
                Item(group, "Art", card.Type);
                Item(group, "Nummer", card.Number);
                Item(group, "Gültig bis", _expirationFormatter.FormatValue(card.ExpirationDate));
                ReportModelBuilder.WithGroup(model, ReportModelBuilder.WithSeparator(group));
            }
            string header = "Lastschriftmandate";
            foreach (DirectDebitMandateData mandate in _data.DirectDebitMandates ?? Enumerable.Empty<DirectDebitMandateData>())
            {
                Group group = ReportModelBuilder.WithHeader(ReportModelBuilder.NewGroup(), header);
                Item(group, "Lastschriftart", mandate.DirectDebitType);
                Item(group, "Mandatsreferenz", mandate.MandateNumber);
                Item(group, "Mandatsart", mandate.MandateType);
                Item(group, "Status", mandate.Status);
                Item(group, "Angelegt am", mandate.CreatedDate);
                Item(group, "Eingegangen am", mandate.ReceptionDate);
                Item(group, "Erste Verwendung", mandate.FirstUseDate);
                Item(group, "Letzte Verwendung", mandate.LastUseDate);
                Item(group, "Gültig bis", mandate.ValidToDate);
                Item(group, "Verfällt am", mandate.ExpirationDate);
                Item(group, "Widerrufen am", mandate.RevokedAtDate);
                ReportModelBuilder.WithGroup(model, ReportModelBuilder.WithSeparator(group));
                header = string.Empty;
            }
            BdsgConsentDeclarationData consent = _data.BdsgConsentDeclarationData;
            if (consent != null && consent.HasContent)
            {
                Group group = ReportModelBuilder.WithHeader(ReportModelBuilder.NewGroup(), "Einwilligungserklärung");
                Item(group, "Status", consent.Status);
                Item(group, "Datum", consent.Date);
                Item(group, "Herkunft", consent.Origin);
                ReportModelBuilder.WithGroup(model, ReportModelBuilder.WithSeparator(group));
            }
            return model;
        }

        private static void Item(Group group, string label, string value)
        {
            ReportModelBuilder.WithItem(group, ReportModelBuilder.WithValue(ReportModelBuilder.WithLabel(ReportModelBuilder.NewItem(), label), value));
        }
    }
}
