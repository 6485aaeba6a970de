using System.Runtime.InteropServices;
using System;

namespace Lannetra.Components.UpdateGuaranteeController {

    /// <summary>
    /// Describes the type of the contract.
    /// </summary>
    [ComVisible(true)]
    [Guid("F672010B-D268-449F-B925-1F6BE5141BFA")]
	public enum ContractType {
        /// <summary>
        /// Values follow declaration order (0, 1, 2) and COM clients see them; keep order.
        /// </summary>
        Undefined,
        DirectSales,
        Reseller
    }
}
