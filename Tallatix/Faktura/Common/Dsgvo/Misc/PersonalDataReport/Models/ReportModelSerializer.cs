/*
 * Turns a ReportModel into an XML string. One XmlSerializer for ReportModel is created on first
 * use, kept in a static field and reused on later calls. Any serialization error is logged and
 * then rethrown unchanged, so callers still receive the original exception.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Xml.Serialization;
using Valvavel.Core.Diagnostics.Logging;

namespace Tallatix.Faktura.Common.Dsgvo.Misc.PersonalDataReport.Models
{
    internal class ReportModelSerializer
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        private static XmlSerializer _serializer;

        private static XmlSerializer Serializer
        {
            get 
            {                                
                // Created on the first access; each later call reuses the same instance.
                return _serializer ?? (_serializer = new XmlSerializer(typeof(ReportModel)));
            }
        }

        public string SerializeModel(ReportModel reportModel)
        {
            try
            {
                using (var writer = new StringWriter())
                {
                    Serializer.Serialize(writer, reportModel);
                    // Read inside the using block, before the writer is disposed.
                    return writer.ToString();
                }
            }
            catch (Exception e)
            {
                Logger.Error(e, "Error serializing DSGVO access right report model.");
                throw;
            }
        }
    }
}
