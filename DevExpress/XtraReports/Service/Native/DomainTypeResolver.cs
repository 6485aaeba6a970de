/*
 * Finds a Type by name among the assemblies loaded in the current AppDomain, skipping any whose
 * full name starts with one of the framework prefixes. Assemblies that have produced a match are
 * kept in a list and searched first on later calls. Resolve walks the lazy DomainAssemblies
 * sequence and stops at the first assembly that knows the name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DevExpress.XtraReports.Native;

namespace DevExpress.XtraReports.Service.Native {
	class DomainTypeResolver : ITypeResolver {
		readonly List<Assembly> cachedAssemblies = new List<Assembly>();
		/// <summary>
		/// Compared case-insensitively against FullName; "System," catches the System assembly
		/// itself and "System." catches names such as System.Data.
		/// </summary>
		static readonly string[] excludedAssemblyPrefixes = new string[] {
			"mscorlib,",
			"System.",
			"System,",
			"Microsoft.",
		};
		/// <summary>
		/// The lock is static, so every instance waits on it even though each has its own list.
		/// </summary>
		static readonly object cachedAssembliesLock = new object();
		IEnumerable<Assembly> DomainAssemblies {
			get {
				// Monitor is reentrant, so Resolve can add to the cache on this thread while the
				// iterator holds the lock; a hit from the cache is already in the list, so it is
				// not changed mid-loop.
				lock (cachedAssembliesLock) {
					foreach (var asm in cachedAssemblies)
						yield return asm;
				}
				foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies()) {
					if (Array.Exists<string>(excludedAssemblyPrefixes, (asm) => assembly.FullName.StartsWith(asm, StringComparison.OrdinalIgnoreCase)))
						continue;
					yield return assembly;
				}
			}
		}
		void AddAssemblyToCache(Assembly assembly) {
			lock (cachedAssembliesLock) {
				if (!cachedAssemblies.Contains(assembly)) {
					cachedAssemblies.Add(assembly);
				}
			}
		}
		public Type Resolve(string typeName) {
			foreach (var assembly in DomainAssemblies) {
				// Does not throw when the type is missing and ignores case; the name must be
				// namespace-qualified with no assembly part.
				var type = assembly.GetType(typeName, false, true);
				if (type != null) {
					AddAssemblyToCache(assembly);
					return type;
				}
			}
			return null;
		}
	}
}
