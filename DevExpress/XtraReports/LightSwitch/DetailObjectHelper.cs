/*
 * Helpers that find a LightSwitch detail property by name and read or write its value.
 * GetPropertyDef scans the set returned by a caller-supplied selector and throws ArgumentException
 * when no name matches. The GetProperty and SetProperty extensions all build on that search, so
 * every lookup is a linear scan with an exact, case-sensitive string compare.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.LightSwitch;
using Microsoft.LightSwitch.Details;

namespace DevExpress.XtraReports.LightSwitch {
    internal static class DetailObjectHelper {
        internal static IDetailsSet EntityObjectProperties(IEntityObject obj) {
            return obj.Details.Properties;
        }

        internal static IProperty GetPropertyDef<T>(IObjectWithDetails obj, Func<T, IDetailsSet> properties, string propertyName)
        {
            // The selector takes a T, so obj is cast first; if obj is not a T this throws
            // InvalidCastException before any search.
            IEnumerable enu = properties((T)obj).All();
            foreach(IProperty p in enu) {
                if(p.Name == propertyName) return p;
            }
            // A missing property with this name gets a message pointing at the data source that
            // was not added to the application; any other name gets the generic message.
            string errorMsg = propertyName == "XtraReportsServiceData" ?
                "Cannot find the XtraReportService data source. Please make sure that you added it to the application data sources."
                : string.Format("Cannot find propertyName {0}", propertyName);
            throw new ArgumentException(errorMsg);
        }

        internal static T GetProperty<T>(this IEntityObject obj, string propertyName) {
            return obj.GetProperty<IEntityObject, T>(EntityObjectProperties, propertyName);
        }

        internal static void SetProperty(this IEntityObject obj, string propertyName, object value) {
            IProperty assemblyProperty = DetailObjectHelper.GetPropertyDef<IEntityObject>(obj, EntityObjectProperties, propertyName);
            assemblyProperty.Value = value;
        }

        internal static T GetProperty<O, T>(this O obj, Func<O, IDetailsSet> properties, string propertyName)
            where O : IObjectWithDetails
        {
            IProperty property = DetailObjectHelper.GetPropertyDef<O>(obj, properties, propertyName);
            // The cast is checked only at run time: a value of another type throws
            // InvalidCastException, and a null value works only when T is a reference or nullable
            // type.
            return (T)property.Value;
        }

        /// <summary>
        /// Runs the same name search over a ready-made property sequence and returns the value of
        /// the first match, without the special message for the service-data name.
        /// </summary>
        internal static T GetProperty_<T>(this IEnumerable<IProperty> properties, string propertyName) {
            foreach(IProperty property in properties) {
                if(property.Name == propertyName) return (T)property.Value;
            }
            throw new ArgumentException(string.Format("Cannot find propertyName {0}", propertyName));
        }
    }
}
