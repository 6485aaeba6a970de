/*
 * Resolves an assembly-qualified type name case-insensitively, returning null when unresolved.
 */
namespace DevExpress.XtraReports.Service.Native {
	using System;

	class SpecificNameTypeResolver : ITypeResolver {
		public Type Resolve(string typeName) {
			return Type.GetType(typeName, false, true);
		}
	}
}
