using System;

namespace VELSAFEN.Web.Scraper
{
	/// <summary> 
	/// A exception class specific for BahnBonus-Scraper. 
	/// This is used when some unpredictable error happen, such as 
	/// incompatible response from website, or little changes in target 
	/// and make scraping instructions change. 
	/// </summary>
	public class BahnBonusTargetException
		: ApplicationException
	{
		///<inherits />
		public BahnBonusTargetException(string text) : base(text) {}		
	}
}
