using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DevExpress.Xpf.Printing.Service.Native.Services;
using DevExpress.XtraReports.ServiceModel.DataContracts;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Service.Native {
    /// <summary>
    /// Helpers of the report service: unique control names, the watermark and page settings as the client sends
    /// them, and the parameter values a build brings.
    /// </summary>
    public static class ReportServiceHelper {
        /// <summary>The type's name, lower case, numbered past the names the report and the given controls hold.</summary>
        public static string MakeUniqueName(Type type, XtraReport report, params XRControl[] controls) {
            HashSet<string> names = new HashSet<string>(report.AllControls().Concat(controls).Select(c => c.Name).Where(n => n != null));
            names.Add(report.Name ?? string.Empty);
            string prefix = type.Name.ToLowerInvariant();
            int i = 1;
            while(names.Contains(prefix + i))
                i++;
            return prefix + i;
        }

        public static byte[] SerializeWatermark(Watermark watermark) {
            return watermark == null || watermark.Text == null ? null : Encoding.UTF8.GetBytes(watermark.Text);
        }

        public static Watermark RestoreWatermark(byte[] serializedWatermark) {
            return serializedWatermark == null ? null : new Watermark { Text = Encoding.UTF8.GetString(serializedWatermark) };
        }

        public static PageData CreatePageData(byte[] serializedPageData, ISerializationService serializationService) {
            return serializedPageData == null ? null : serializationService.Deserialize<PageData>(serializedPageData);
        }

        /// <summary>Sets each sent value on the parameter found under the same path.</summary>
        public static void AssignParameters(XtraReport report, ReportParameter[] parameters, NestedParameterCollector collector) {
            if(parameters == null)
                return;
            List<ParameterPath> paths = collector.EnumerateParameters(report).ToList();
            foreach(ReportParameter parameter in parameters) {
                ParameterPath path = paths.FirstOrDefault(p => p.Path == parameter.Path);
                if(path != null)
                    path.Parameter.Value = parameter.Value;
            }
        }
    }
}
