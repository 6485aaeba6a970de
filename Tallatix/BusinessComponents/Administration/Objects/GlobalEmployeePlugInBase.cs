/*
 * Serves as the abstract base for employee plug-ins. It reports Product.Unknown and the shared
 * GlobalEmployeeShortInfo property list by default. Subclasses must supply the product line, the
 * short-info list and its renewal, and the deletion check and delete.
 */
using System.Collections;
using System.Collections.Generic;
using Tallatix.BusinessComponents.Core.Constants;
using Tallatix.BusinessComponents.Core.Objects;
using Tallatix.BusinessComponents.Core.Objects.Interfaces;

namespace Tallatix.BusinessComponents.Administration.Objects {
	public abstract class GlobalEmployeePlugInBase : IEmployeePlugIn {

		protected GlobalEmployeePlugInBase() {
		}
		#region IEmployeePlugIn Members

		public virtual Product Product {
			get { return Product.Unknown; }
		}

		public virtual IList<ShortInfoProperty> ShortInfoPropertyList {
			get { return GlobalEmployeeShortInfo.ShortInfoPropertyList; }
		}

		public abstract ProductLine ProductLine { get; }

		public abstract IList<IEmployeeShortInfo> EmployeeShortInfoList { get; }

		public abstract void RenewEmployeeShortInfoList();

		public abstract void RenewEmployeeShortInfo(int employeeId);

		public abstract void AddEmployeeShortInfo(int newEmployeeId);

		/// <summary>
		/// Overrides must assign reason on every return path, as C# requires for out parameters.
		/// </summary>
		public abstract bool CanDeleteEmployee(int employeeId, out string reason);

		public abstract void DeleteEmployee(int employeeId);

		#endregion
	}
}
