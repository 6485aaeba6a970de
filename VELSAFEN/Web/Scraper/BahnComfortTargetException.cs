/*
 * Defines an application exception type that carries only a text message, passed through to its
 * base class.
 */
using System;
using System.Web;
using HtmlAgilityPack;
using HtmlAgilityPackExtensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using VELSAFEN.Net;
namespace VELSAFEN.Web.Scraper {
	public class BahnComfortTargetException : ApplicationException {
		public BahnComfortTargetException(String text) : base(text) { }
	}
}
