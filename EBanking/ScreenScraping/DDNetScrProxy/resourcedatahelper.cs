/*
 * Looks up strings by name in the DDNetScrResources resource set of this assembly through one
 * ResourceManager shared by all calls.
 */
using System.Resources;
using System.Reflection;

namespace EBanking.ScreenScraping.DDNetScrProxy
{
	public class ResourceDataHelper
	{
		private static ResourceManager m_resManager = 
			new ResourceManager("DDNetScrResources",  Assembly.GetExecutingAssembly());

		public static string GetString(string sResName)
		{
			return m_resManager.GetString( sResName );
		}
 }

}
