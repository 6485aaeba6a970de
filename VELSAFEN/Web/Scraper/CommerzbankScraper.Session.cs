using System.Collections.Generic;
using System.Text;
using HtmlAgilityPack;
using Newtonsoft.Json.Linq;
using VELSAFEN.Net;

using KeyValueException = ErrorDetails.DetailedException;

namespace VELSAFEN.Web.Scraper
{
    /// <summary>The scraper's session state and the calls to the site's JSON services.</summary>
    public partial class CommerzbankScraper : BACWebScraper
    {
        /// <summary>Return codes of the acknowledgements and errors the scraper reports.</summary>
        private static class Codes
        {
            public const string FEHLER_BEI_DER_DURCHFHRUNG_DES_AUFTRAGS = "9010";
            public const string KONTO_OHNE_SALDO = "9210";
        }

        private const string MESSAGE_ACK_ORDER_NOT_SUPPORTED = "9210";

        private const string MESSAGE_ERROR_STANDING_ORDER_NOT_FOUND = "Dauerauftrag nicht gefunden";

        /// <summary>The site's addresses all start at the root address of the setting.</summary>
        private string BaseUrl { get { return rootUrl; } }

        private string CommerzbankBaseUrl { get { return rootUrl; } }

        /// <summary>The balance segments that FetchAccountInfo reads for each account, by account id.</summary>
        private Dictionary<string, BACSegment> AccountSegments { get { return directDebitMandates; } }

        /// <summary>The site's process id (read after the log-in) that its forms and services are sent with.</summary>
        private string PeriodSelector { get { return webProcessId; } }

        /// <summary>The ids of the date fields the statement forms are posted from (none known yet: the form's own).</summary>
        private string startTechnicalId, endTechnicalId;

        /// <summary>The process of a standing order in progress, and the service that takes its TAN.</summary>
        private string ProcessContextId, NextStepUrl;

        /// <summary>The process of a transfer in progress, read from the TAN page's data.</summary>
        private string _processId;

        /// <summary>The bearer token of the site's JSON services.</summary>
        private string AccessToken;

        /// <summary>Sends the service's bearer token with a request.</summary>
        private bool AddBearerToken(BACHttpWebRequest request)
        {
            request.Headers.Add("Authorization", "Bearer " + AccessToken);
            return true;
        }

        /// <summary>Posts JSON to a service of the site and returns its answer.</summary>
        private string PostJson(string json, string url)
        {
            HtmlDocument answer = Request(url, "POST", "application/json", Encoding.UTF8.GetBytes(json));
            return answer == null ? null : answer.Text;
        }

        /// <summary>The error message of a service's answer ({"error":{"message":...}}), or null.</summary>
        private static string FindError(string json)
        {
            JToken message = JObject.Parse(json).SelectToken("error.message");
            return message == null ? null : message.ToString();
        }

        /// <summary>Asks the user for the TAN of a challenge (photoTAN picture or text); Cancel aborts the order.</summary>
        private void PromptUserForPhotoTan(BACChallengeResponseData data)
        {
            if (BACBanking.DialogDataProvider.QueryTAN(System.IntPtr.Zero, contact, data, data.SecurityFunction == null ? null : data.SecurityFunction.TwoStepProcedure, null) == BACDialogResults.Cancel)
                throw new KeyValueException("9941", "TAN-Eingabe abgebrochen");
        }

        /// <summary>Submits the button, link or form <paramref name="node"/> (its form with it).</summary>
        private HtmlDocument Post(HtmlNode node)
        {
            return Post(node, (string)null);
        }
    }
}
