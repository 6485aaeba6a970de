using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Runtime.InteropServices;
using Tallatix.BusinessComponents.Administration.Objects.Interfaces;
using Tallatix.BusinessComponents.Core.Objects;
using Tallatix.BusinessComponents.Environment.Objects.Std;
using LxDataProviderLib;
using LxInformation;
using MSXML2;
using Microsoft.CSharp.RuntimeBinder;
using Valvavel.Core.Persistence;

namespace Tallatix.BusinessComponents.Administration.Objects.Manager.Std
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Xml.Schema;

    /// <summary>
    /// CompanyManagerStd Implementation
    /// </summary>
    public class CompanyManagerStd : CompanyManagerBase
    {
        /// <summary>
        /// The CLSID of the <see cref="ILXDataProvider"/> COM object for LohnG.
        /// </summary>
        internal static Guid _lgCompanyLxDataProviderClsid = new Guid("DA2B86C4-82E6-4B4B-A48F-6F8BC5582369");

        /// <summary>
        /// The CLSID of the <see cref="ILXDataProvider"/> COM object for LohnH.
        /// </summary>
        internal static Guid _bhCompanyLxDataProviderClsid = new Guid("1CCBA549-4330-49B9-A4B2-8C6D08C280B5");

        /// <summary>
        /// The CLSID of the <see cref="ILXDataProvider"/> COM object for FAKT.
        /// </summary>
        internal static Guid _fkCompanyLxDataProviderClsid = new Guid("5ADFCE3B-255F-4C1A-B74F-478463894FF5");

        /// <summary>
        /// Determines whether the given application is installed and can be used by the current user.
        /// </summary>
        /// <param name="applicationShortName">The short name of the application.</param>
        /// <returns>
        /// True, if the passed application can be used.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">In case a null argument is passed.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// In case an application short name, which is not supported, is passed.
        /// </exception>
        public override bool IsApplicationEnabled(string applicationShortName)
        {
            if (applicationShortName == null)
            {
                throw new ArgumentNullException("applicationShortName");
            }
            // Outside LFO only the suite's own standard application counts as enabled; the
            // comparison ignores case, so "lg" and "LG" match.
            if (Instance.StandardApplicationShortName.ToUpperInvariant() != "LFO")
            {
                return Instance
                    .StandardApplicationShortName
                    .ToUpperInvariant()
                    .Equals(applicationShortName.ToUpperInvariant());
            }

            // LFO: In this pass, we know that we can test for bh, fk or lg 
            int mask = 0;
            switch (applicationShortName.ToUpperInvariant())
            {
                case "LG": // Lohn und Gehalt
                    mask = 3;
                    break;
                case "FK": // Fakturierung
                    mask = 2;
                    break;
                case "BH": // Bilanzbuchhaltung
                    mask = 1;
                    break;
                default:
                    // Any other short name is rejected here, before a COM object is created, so
                    // nothing has to be released.
                    throw new ArgumentOutOfRangeException(
                        "applicationShortName",
                        "Unknown application short name! Valid values are 'LG', 'FK' and 'BH' (case insensitive)");
            }
            ILxInformation lxInfo = null;
            try
            {
                lxInfo = Information.CreateLxInformationComObject(Instance.StandardApplicationShortName);
                // GetParam returns a VARIANT boxed as object; the dynamic cast lets the runtime
                // binder convert it to int, and a value it cannot convert throws
                // RuntimeBinderException.
                int ret = (int)(dynamic)lxInfo.GetParam("IsAppSelected:" + mask.ToString(CultureInfo.InvariantCulture));

                // Any non-zero result counts as enabled.
                return !(ret == 0);
            }
            finally
            {
                // The COM object is released on every path, including when GetParam or the
                // conversion throws.
                if (lxInfo != null)
                {
                    Marshal.ReleaseComObject(lxInfo);
                }
            }
        }

        /// <summary>
        /// Gets the active company info.
        /// </summary>
        /// <returns>Returns the <see cref="ICompanyInfo"/> of the current company.</returns>
        #region companies and their parts in the database

        public override void ActiveCompanyChanged(object companyId)
        {
            ActiveCompany = OpenAlternateCompany(companyId);
        }

        /// <summary>
        /// Loads the company with the id; null if there is none.
        /// </summary>
        public override ICompany OpenAlternateCompany(object companyId)
        {
            DefaultPersister<CompanyEntity> persister = new DefaultPersister<CompanyEntity>(Context, companyId);
            if (!persister.EntityExists)
            {
                return null;
            }
            Company company = new Company(Instance, persister, this);
            company.MarkOld();
            return company;
        }

        public override IAddress GetAddress(ICompany company)
        {
            return LoadAddress((EditableObjectBase)company, () => "Company:" + company.Id);
        }

        public override IAddress GetAddress(ITaxOffice taxOffice)
        {
            return LoadAddress((EditableObjectBase)taxOffice, () => "TaxOffice:" + taxOffice.Id);
        }

        /// <summary>
        /// The tax data of the company; they share its id.
        /// </summary>
        public override ITaxInfo GetTaxInfo(ICompany company)
        {
            TaxInfoEntity entity = LoadOrNew<TaxInfoEntity>((EditableObjectBase)company, () => company.Id,
                (e, id) => e.Id = Convert.ToInt32(id, CultureInfo.InvariantCulture));
            TaxInfo taxInfo = new TaxInfo(Instance, new DefaultPersister<TaxInfoEntity>(entity), this);
            MarkLoaded(taxInfo, entity);
            return taxInfo;
        }

        /// <summary>
        /// The tax office of the given type that the tax data name; a new one if they name none yet, linked to them
        /// when it is saved.
        /// </summary>
        public override ITaxOffice GetTaxOffice(ITaxInfo taxInfo, TaxOfficeType taxOfficeType)
        {
            TaxInfoEntity taxInfoEntity = (TaxInfoEntity)((EditableObjectBase)taxInfo).Persister.Entity;
            int? officeId = taxOfficeType == TaxOfficeType.WageTax ? taxInfoEntity.WageTaxOfficeId : taxInfoEntity.VatTaxOfficeId;
            if (officeId.HasValue)
            {
                DefaultPersister<TaxOfficeEntity> persister = new DefaultPersister<TaxOfficeEntity>(Context, officeId.Value);
                if (persister.EntityExists)
                {
                    TaxOffice stored = new TaxOffice(Instance, persister, this);
                    stored.MarkOld();
                    return stored;
                }
            }
            TaxOffice office = new TaxOffice(Instance, new DefaultPersister<TaxOfficeEntity>(Context), this);
            office.MarkNew();
            office.SavedEvent += delegate
            {
                int id = (int)office.Id;
                if (taxOfficeType == TaxOfficeType.WageTax)
                {
                    taxInfoEntity.WageTaxOfficeId = id;
                }
                else
                {
                    taxInfoEntity.VatTaxOfficeId = id;
                }
                new EntityAccessor<TaxInfoEntity>(Context).Save(taxInfoEntity);
            };
            return office;
        }

        /// <summary>
        /// Copies the given tax office into the one of the tax data.
        /// </summary>
        public override ITaxOffice SetTaxOffice(ITaxInfo taxInfo, TaxOfficeType taxOfficeType, ITaxOffice taxOfficeSource)
        {
            ITaxOffice office = taxOfficeType == TaxOfficeType.WageTax ? taxInfo.WageTaxOffice : taxInfo.VatTaxOffice;
            ((BusinessObjectBase)office).DeepCopyFrom(taxOfficeSource);
            return office;
        }

        public override IGroup CreateGroup(IGroupCollection groupCollection)
        {
            Group group = new Group(Instance, new DefaultPersister<GroupEntity>(Context));
            group.MarkNew();
            return group;
        }

        public override IEmployeeGroup CreateEmployeeGroup(IEmployeeGroupCollection employeeGroupCollection)
        {
            EmployeeGroup employeeGroup = new EmployeeGroup(Instance, new DefaultPersister<EmployeeGroupEntity>(Context));
            employeeGroup.MarkNew();
            return employeeGroup;
        }

        /// <summary>
        /// The groups of the company's database.
        /// </summary>
        public override IGroupCollection GetGroupList(ICompany company)
        {
            GroupCollection groups = new GroupCollection(this);
            using (new EntityContextScope(Context))
            {
                foreach (GroupEntity entity in new EntityAccessor<GroupEntity>().LoadEntities())
                {
                    Group group = new Group(Instance, new DefaultPersister<GroupEntity>(entity));
                    group.MarkOld();
                    groups.Add(group);
                }
            }
            return groups;
        }

        /// <summary>
        /// The memberships of employees in groups of the company's database.
        /// </summary>
        public override IEmployeeGroupCollection GetEmployeeGroupList(ICompany company)
        {
            EmployeeGroupCollection employeeGroups = new EmployeeGroupCollection(this);
            using (new EntityContextScope(Context))
            {
                foreach (EmployeeGroupEntity entity in new EntityAccessor<EmployeeGroupEntity>().LoadEntities())
                {
                    EmployeeGroup employeeGroup = new EmployeeGroup(Instance, new DefaultPersister<EmployeeGroupEntity>(entity));
                    employeeGroup.MarkOld();
                    employeeGroups.Add(employeeGroup);
                }
            }
            return employeeGroups;
        }

        /// <summary>
        /// The address of an owner, kept under the owner's key ("Company:1"); a new one for an owner that has none.
        /// </summary>
        private IAddress LoadAddress(EditableObjectBase owner, Func<string> ownerKey)
        {
            EntityAccessor<AddressEntity> accessor = new EntityAccessor<AddressEntity>(Context);
            AddressEntity entity = LoadOrNew<AddressEntity>(owner, ownerKey,
                (e, key) => accessor.SetHandle(e, EntityHandleHelper.CreateHandle<AddressEntity>(key)));
            Address address = new Address(Instance, new DefaultPersister<AddressEntity>(entity));
            MarkLoaded(address, entity);
            return address;
        }

        /// <summary>
        /// The entity stored under the owner's key, or a new one that takes the key (when the owner is new, once it is
        /// saved).
        /// </summary>
        private TEntity LoadOrNew<TEntity>(EditableObjectBase owner, Func<object> ownerKey, Action<TEntity, object> setKey)
            where TEntity : class, IEntity
        {
            EntityAccessor<TEntity> accessor = new EntityAccessor<TEntity>(Context);
            if (!owner.IsNew)
            {
                try
                {
                    return accessor.Load(EntityHandleHelper.CreateHandle<TEntity>(ownerKey()));
                }
                catch (EntityNotFoundException)
                {
                }
            }
            TEntity entity = accessor.New();
            if (owner.IsNew)
            {
                owner.SavedEvent += delegate { setKey(entity, ownerKey()); };
            }
            else
            {
                setKey(entity, ownerKey());
            }
            return entity;
        }

        private static void MarkLoaded(EditableObjectBase businessObject, IEntity entity)
        {
            if (entity.Handle == null)
            {
                businessObject.MarkNew();
            }
            else
            {
                businessObject.MarkOld();
            }
        }

        #endregion

        public override ICompanyInfo GetActiveCompanyInfo()
        {
            // get company data for active company
            MSXML2.IXMLDOMDocument2 xmlDomDocument = GetCompanyData(GetActiveCompanyName());

            // from these data, evaluate the company itself
            IXMLDOMNode xmlCompanyNode = xmlDomDocument.selectSingleNode("/Firmenliste/Firma");
            // Throws ArgumentNullException when the document has no Firma node, because
            // ValidateXML accepts an empty company list.
            return ExtractCompanyInfo(xmlCompanyNode);
        }

        /// <summary>
        /// Loads the company list for the list of companies extended by the company names. The filter may be used to reduce this list and the arguments of the company name.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns>
        /// Returns the list of available <see cref="ICompany" />.
        /// </returns>
        public override ReadOnlyCollection<ICompanyInfo> LoadCompanyInfoList(CompanyInfoFilter filter)
        {
            List<ICompanyInfo> resultList = new List<ICompanyInfo>();
            
            MSXML2.IXMLDOMDocument2 xmlDomDocument = GetCompanyListData();
            // get all company nodes from dom document
            IXMLDOMNodeList xmlCompanyNodeList = xmlDomDocument.selectNodes("/Firmenliste/Firma");

            // The list is walked with nextNode rather than enumerated; each call moves an internal
            // cursor, and null marks the end.
            IXMLDOMNode curCompanyNode = xmlCompanyNodeList.nextNode();
            while (curCompanyNode != null)
            {
                // Companies keep the order in which they appear in the XML.
                resultList.Add(ExtractCompanyInfo(curCompanyNode));
                curCompanyNode = xmlCompanyNodeList.nextNode();
            }
            
            // fill data entries
            return new ReadOnlyCollection<ICompanyInfo>(resultList);
        }
        
        /// <summary>
        /// Extracts the company info data from given xml dom nodes.
        /// </summary>
        /// <param name="xmlCompanyNode">The XML company node.</param>
        /// <returns>
        /// Returns the <see cref="ICompanyInfo" />.
        /// </returns>
        private static ICompanyInfo ExtractCompanyInfo(IXMLDOMNode xmlCompanyNode)
        {
            // Callers can pass null when selectSingleNode found no company node.
            if (xmlCompanyNode == null)
            {
                throw new ArgumentNullException("xmlCompanyNode");
            }
            
            CompanyInfoContainer container = new CompanyInfoContainer();

            // evaluate all required data
            container.Id = int.Parse(xmlCompanyNode.attributes.getNamedItem("lNr").text, CultureInfo.InvariantCulture);
            // Reading the lNr attribute and the FirmaName node assumes ValidateXML already checked
            // both; a non-numeric lNr still makes int.Parse throw FormatException.
            container.Name = xmlCompanyNode.selectSingleNode("Allgemein/FirmaName").text;
            
            // some customers have problems when loading the XML configuration data and wanting to add a new company, because no company GUID has been defined yet
            IXMLDOMNode node = xmlCompanyNode.selectSingleNode("Allgemein/GUID");
            // The GUID node is optional, so a company without it still loads.
            if (node != null)
            {
                container.Guid = node.text;
            }
            // An empty or whitespace GUID falls back to the company name, so Guid is never blank
            // while the name is set; two companies with the same name and no GUID then share one
            // Guid.
            if (string.IsNullOrWhiteSpace(container.Guid))
            {
                // if no Guid has been passed, use the company name as guid
                container.Guid = container.Name;
            }
            return container;
        }

        /// <summary>
        /// Gets the name of the active company.
        /// </summary>
        /// <returns>Returns the name of the active company.</returns>
        private string GetActiveCompanyName()
        {
            LxInformation.ILxInformation lxInfo = null;
            try
            {
                // get (the COM object for) LohnG, LohnH, FAKT or LFO
                lxInfo = Information.CreateLxInformationComObject(Instance.StandardApplicationShortName);

                // with this information, ask the current company name
                return lxInfo.GetActiveCompanyName();
            }
            finally
            {
                if (lxInfo != null)
                {
                    Marshal.ReleaseComObject(lxInfo);
                }
            }
        }

        /// <summary>
        /// Gets the company data for current company.
        /// </summary>
        /// <returns>Returns XMLDocument.</returns>
        private MSXML2.IXMLDOMDocument2 GetCompanyData(string companyName)
        {
            // The provider is created per call and released in finally, so each call pays the COM
            // creation cost and no instance is cached.
            ILXDataProvider lxDataProvider = null;
            try
            {
                // create COM object
                lxDataProvider = CreateLxDataProviderComObject(Instance.StandardApplicationShortName);

                // open the company in the COM object
                lxDataProvider.SetCompany(companyName);
                object data = null;
                // get XML for the current selection of the company
                lxDataProvider.GetXML(companyName, ref data, null, null);
                // GetXML returns the document through the ref argument; a returned object that
                // does not implement IXMLDOMDocument2 makes the cast throw InvalidCastException.
                MSXML2.IXMLDOMDocument2 domDoc = (MSXML2.IXMLDOMDocument2)data;
                // The document is checked before any caller reads lNr or FirmaName from it.
                ValidateXML(domDoc);
                return domDoc;
            }
            finally
            {
                if (lxDataProvider != null)
                {
                    Marshal.ReleaseComObject(lxDataProvider);
                }
            }
        }

        /// <summary>
        /// Gets the company list XML data for all companies.
        /// </summary>
        /// <returns>Returns company list XMLDocument.</returns>
        private MSXML2.IXMLDOMDocument2 GetCompanyListData()
        {
            ILXDataProvider lxDataProvider = null;
            try
            {
                // create COM object
                lxDataProvider = CreateLxDataProviderComObject(Instance.StandardApplicationShortName);

                object data = null;
                // get the XML data of all available companies
                lxDataProvider.GetXML(null, ref data, "GetAllCompanies", null);
                MSXML2.IXMLDOMDocument2 domDoc = (MSXML2.IXMLDOMDocument2)data;
                ValidateXML(domDoc);
                return domDoc;
            }
            finally
            {
                if (lxDataProvider != null)
                {
                    Marshal.ReleaseComObject(lxDataProvider);
                }
            }
        }

        /// <summary>
        /// Validates the company list content of the given xml dom document.
        /// </summary>
        /// <param name="xmlDomDocument">The XML dom document.</param>
        private static void ValidateXML(MSXML2.IXMLDOMDocument2 xmlDomDocument)
        {
            if (xmlDomDocument == null)
            {
                throw new System.ArgumentNullException("xmlDomDocument");
            }

            // validate company list content
            IXMLDOMNodeList xmlCompanyNodeList = xmlDomDocument.selectNodes("/Firmenliste/Firma");
            // An XPath that matches nothing yields an empty list, not null, so an empty company
            // list passes this check.
            if (xmlCompanyNodeList == null)
            {
                throw new XmlSchemaValidationException("Node 'Firmenliste/Firma' is missing in XML!");
            }

            IXMLDOMNode curCompanyNode = xmlCompanyNodeList.nextNode();
            while (curCompanyNode != null)
            {
                // Only the presence of lNr is checked here; whether it parses as a number is left
                // to ExtractCompanyInfo.
                if (curCompanyNode.attributes.getNamedItem("lNr") == null)
                {
                    throw new XmlSchemaValidationException("Attribute 'Firmenliste/Firma[lnr]' is missing in XML!");
                }
                if (curCompanyNode.selectSingleNode("Allgemein/FirmaName") == null)
                {
                    throw new XmlSchemaValidationException("Node 'Firmenliste/Firma/Allgemein/FirmaName' is missing in XML!");
                }
                // GUID does not have to be provided
                curCompanyNode = xmlCompanyNodeList.nextNode();
            }
        }

        /// <summary>
        /// Creates the lx data provider COM object.
        /// </summary>
        /// <param name="appShortName">Name of the app.</param>
        /// <returns>Returns the <see cref="ILXDataProvider"/> object.</returns>
        [SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "System.InvalidOperationException.#ctor(System.String)")]
        internal static ILXDataProvider CreateLxDataProviderComObject(string appShortName)
        {
            // based on the used application (bh, lg or fk), identify the CLSID of the corresponding com object:
            Guid clsid;
            // The short name is matched case-insensitively; a null name throws
            // NullReferenceException here rather than ArgumentNullException.
            if (appShortName.ToUpperInvariant() == "LG")
            {
                clsid = _lgCompanyLxDataProviderClsid;
            }
            else if (appShortName.ToUpperInvariant() == "FK")
            {
                clsid = _fkCompanyLxDataProviderClsid;
            }
            else if (appShortName.ToUpperInvariant() == "BH")
            {
                clsid = _bhCompanyLxDataProviderClsid;
            }
            else if (appShortName.ToUpperInvariant() == "LFO")
            {
                // LFO has no CLSID of its own; its provider is obtained as a service from the LFO
                // information object.
                return CreateLxDataProviderComObjectLFO();
            }
            else
            {
                throw new System.ArgumentOutOfRangeException(
                    "appShortName", 
                    appShortName, 
                    "appShortName has to have one of the values 'bh', 'lg', 'fk' or 'lfo' (case insensitive)");
            }
            
            ILXDataProvider lxDataProvider = null;
            // instantiate the COM object with the corresponding CLSID
            Guid iid = new Guid("00000000-0000-0000-C000-000000000046");
            object unknown;
            // Context 1 is CLSCTX_INPROC_SERVER, so only a DLL server registered for the CLSID can
            // satisfy the call.
            uint rc = Ole32NativeMethods.CoCreateInstance(ref clsid, null, 1, ref iid, out unknown);
            // Only S_OK counts as success; any other HRESULT, including success codes other than
            // zero, throws.
            if (rc == 0)
            {
                // If the object does not implement ILXDataProvider, the as-cast gives null and
                // this method returns null instead of throwing.
                lxDataProvider = unknown as ILXDataProvider;
            }
            else
            {
                throw new System.InvalidOperationException("Cannot get LxDataProviderLib.ILXDataProvider object.");
            }
            return lxDataProvider;
        }

        /// <summary>
        /// Creates the lx data provider COM object for LFO.
        /// </summary>
        /// <returns>Returns the <see cref="ILXDataProvider"/> object.</returns>
        internal static ILXDataProvider CreateLxDataProviderComObjectLFO()
        {
            LxInformation.ILxInformation lxInfo = null;
            try
            {
                // The lower-case "lfo" is passed as is; the name match elsewhere ignores case.
                lxInfo = Information.CreateLxInformationComObject("lfo");

                dynamic obj = lxInfo.GetService("LFOStdCompany");
                // Assigning the dynamic value makes the runtime binder convert it to
                // ILXDataProvider, and it throws if the service does not expose that interface.
                ILXDataProvider il = obj;
                return il;
            }
            finally
            {
                // Only the information object is released here; the returned provider belongs to
                // the caller.
                if (lxInfo != null)
                {
                    Marshal.ReleaseComObject(lxInfo);
                }
            }
        }
    }
}
