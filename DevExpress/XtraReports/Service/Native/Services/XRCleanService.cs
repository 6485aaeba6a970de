/*
 * Extends the base cleanup so that each pass, after the base work for the given cutoff time, also
 * deletes outdated printed-document records through the same XPO session.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.Xpo;
using DevExpress.Xpf.Printing.Service.Native.Services;
using DevExpress.XtraReports.Service.Native.DAL;

namespace DevExpress.XtraReports.Service.Native.Services {
    public class XRCleanService : CleanService {
        public XRCleanService(IDALUtilityService dalUtilityService, IConfigurationService configurationService, IThreadFactoryService threadFactoryService)
            : base(dalUtilityService, configurationService, threadFactoryService) {
        }
        protected override void CleanCore(DateTime criteria, Session session) {
            base.CleanCore(criteria, session);
            // The found records are cast to ICollection so that Session.Delete removes each of
            // them.
            session.Delete((ICollection)PrintedDocument.FindOutdated(criteria, session));
        }
    }
}
