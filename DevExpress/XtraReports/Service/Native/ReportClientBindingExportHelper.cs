/*
 * Decides whether a report component's default bindable property can be bound on the client, and
 * serializes that binding. The property name comes from the component's
 * DefaultBindablePropertyAttribute, read through TypeDescriptor. It is cached per component
 * instance. A name equal to the one declared for the base XRControl type counts as not
 * client-bindable. Serialization also asks the data source field list service for an ID for the
 * binding's data source.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using DevExpress.Data.Browsing.Design;
using DevExpress.Utils;
using DevExpress.XtraReports.Service.Native.Services;
using DevExpress.XtraReports.UI;
using DevExpress.Xpf.Printing.Native;
using System.Collections.Concurrent;

namespace DevExpress.XtraReports.Service.Native {
	class ReportClientBindingExportHelper : IClientBindingExportHelper {
		static string GetDefaultBindablePropertyName(object component) {
			return GetDefaultBindablePropertyName(TypeDescriptor.GetAttributes(component));
		}
		/// <summary>
		/// Returns null when the attribute is absent, so callers must treat null as having no
		/// default property.
		/// </summary>
		static string GetDefaultBindablePropertyName(AttributeCollection attributes) {
			var attribute = (DefaultBindablePropertyAttribute)attributes[typeof(DefaultBindablePropertyAttribute)];
			if(attribute == null)
				return null;
			return attribute.Name;
		}
		static string ignorablePropertyName;
		/// <summary>
		/// The name XRControl itself declares as bindable, computed once and reused. Components
		/// whose default property is only this inherited one are excluded in CanBindOnClient.
		/// </summary>
		static string IgnorablePropertyName {
			get {
				if(ignorablePropertyName == null) {
					ignorablePropertyName = GetDefaultBindablePropertyName(TypeDescriptor.GetAttributes(typeof(XRControl)));
				}
				return ignorablePropertyName;
			}
		}
		/// <summary>
		/// Keyed by component instance, so the helper keeps a reference to each component it has
		/// looked at. A null result is cached too.
		/// </summary>
		readonly ConcurrentDictionary<object, string> componentBindablePropertyNames = new ConcurrentDictionary<object, string>();
		readonly IDataSourceFieldListService dataSourceFieldListService;
		public ReportClientBindingExportHelper(IDataSourceFieldListService dataSourceFieldListService) {
			Guard.ArgumentNotNull(dataSourceFieldListService, "dataSourceFieldListService");
			this.dataSourceFieldListService = dataSourceFieldListService;
		}
		/// <summary>
		/// True only when the component has a non-empty default property that differs from the
		/// XRControl base one.
		/// </summary>
		public virtual bool CanBindOnClient(object component) {
			var bindingPropertyName = GetDefaultBindingPropertyName(component);
			return !string.IsNullOrEmpty(bindingPropertyName) && bindingPropertyName != IgnorablePropertyName;
		}
		/// <summary>
		/// The component must be an XRControl, or the cast throws. Null is returned when there is
		/// no default property, no binding for it, or a binding without a data source.
		/// </summary>
		public virtual string SaveToStringDefaultClientBinding(object component) {
			XRControl control = (XRControl)component;
			string bindingPropertyName = GetDefaultBindingPropertyName(component);
			if(string.IsNullOrEmpty(bindingPropertyName))
				return null;
			var binding = control.DataBindings.FirstOrDefault(b => b.PropertyName == bindingPropertyName);
			if(binding == null || binding.DataSource == null) return null;
			var dataSourceId = dataSourceFieldListService.GetDataSourceId(binding.DataSource);
			return XRBindingHelper.SaveToString(dataSourceId, binding);
		}
		/// <summary>
		/// The first lookup reads attributes and stores the result, and later calls for the same
		/// instance use the stored value.
		/// </summary>
		public virtual string GetDefaultBindingPropertyName(object component) {
			string propertyName;
			if(!componentBindablePropertyNames.TryGetValue(component, out propertyName)) {
				propertyName = GetDefaultBindablePropertyName(component);
				componentBindablePropertyNames[component] = propertyName;
			}
			return propertyName;
		}
	}
}
