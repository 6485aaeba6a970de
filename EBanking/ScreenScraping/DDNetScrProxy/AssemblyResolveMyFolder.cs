/*
 * Loads assemblies the runtime could not resolve by looking for a DLL named after the request in
 * this assembly's folder. Attach hooks the handler into the current AppDomain's AssemblyResolve
 * event and Detach unhooks it.
 */
using System;
using System.IO;
using System.Reflection;

namespace EBanking.ScreenScraping.DDNetScrProxy
{
	public sealed class AssemblyResolveMyFolder
	{  
		public static void Attach()
		{
			AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(LoadFromMyFolder);
		}

		public static void Detach()
		{
			AppDomain.CurrentDomain.AssemblyResolve -= new ResolveEventHandler(LoadFromMyFolder);
		}       

		private static Assembly LoadFromMyFolder(object sender, ResolveEventArgs args)
		{
			string sFolderPath;
			AssemblyName asmName;
			string sAssemblyPath;

			asmName = new AssemblyName(args.Name);

			sFolderPath =  Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			// Only the simple name picks the file; the request's version, culture and public key
			// token are ignored.
			sAssemblyPath = Path.Combine(sFolderPath, asmName.Name + ".dll");
			if (!File.Exists(sAssemblyPath))
			{
				return null;  
			}
			return Assembly.LoadFile(sAssemblyPath);
		}

		private AssemblyResolveMyFolder()
		{ 
		}
	}
}
