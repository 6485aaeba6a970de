/*
 * Nested helper types for the Commerzbank scraper hold session key pairs, carry the state needed
 * to ask the user for a TAN, set a request header from the scraper's period selector, and copy
 * matching response bodies into a trace buffer. The TAN holders pass the scraper's contact, the
 * challenge data, the two-step procedure and an order segment to the banking dialog provider, and
 * turn a cancelled dialog into an exception. Their fields are public and are read directly by the
 * methods, so they must be assigned before those methods run.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using VELSAFEN.Web.Scraper;
using HtmlAgilityPack;
using VELSAFEN.Net;
using VELSAFEN.IBAN.Konverter;
using VELSAFEN.ConvertNonPlusMinus;
using VELSAFEN.Globalz.Common;
using VELSAFEN.Globalz.Common.Categorization;
using Newtonsoft.Json;

using KeyValueException = ErrorDetails.DetailedException;
namespace VELSAFEN.Web.Scraper
{
    public partial class CommerzbankScraper : BACWebScraper
    {
        #region internal class ...
        /// <summary>
        /// Pairs a session value with either a name or a numeric code. Each constructor sets only
        /// one of the two, so Code stays 0 after the name constructor and Name stays null after the
        /// code constructor.
        /// </summary>
        private class SessionKey
        {
            public readonly int Code;
            public readonly string SessionValue;
            /// <summary>The name that a challenge code stands with (its TAN format, e.g. "MMI").</summary>
            public readonly string Name;
            /// <summary>
            /// Exposes Code under another name; it is 0 for keys built from a name.
            /// </summary>
            public int TransactionCode { get { return Code; } }
            public SessionKey(string name, string value)
            {
                Name = name;
                SessionValue = value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
public SessionKey(int code, string value)
            {
Code = code;
SessionValue = value;
}

}

        private sealed class ChallengeState
        {
            public CommerzbankScraper Scraper;
            public BACChallengeResponseData data;
            public BACTwoStepProcedure twoStepProcedure;
            public BACTransaction transaction;

            /// <summary>
            /// Shows the TAN dialog for the transaction's order segment. A Cancel result aborts by
            /// throwing with two looked-up strings; any other result returns normally.
            /// </summary>
            internal void VerifyTan()
            {
                if (BACBanking.DialogDataProvider.QueryTAN(IntPtr.Zero, Scraper.contact, data, twoStepProcedure, transaction.OrderSegment) == BACDialogResults.Cancel)
                {
                    throw new KeyValueException(StringLookup.Lookup.FX9OoP6iki(8610), StringLookup.Lookup.FX9OoP6iki(52380));
                }
            }
        }

        /// <summary>
        /// Runs the same TAN query as ChallengeState, but takes the order segment directly rather
        /// than from a transaction.
        /// </summary>
        private sealed class SecondStepTan
        {
            public CommerzbankScraper Scraper;
            public BACChallengeResponseData data;
            public BACTwoStepProcedure twoStepProcedure;
            public BACSegment aOrderSegment;

            /// <summary>
            /// Each of the three header setters writes the scraper's PeriodSelector under the same
            /// looked-up header name and returns true. Assigning through the indexer replaces any
            /// earlier value.
            /// </summary>
            internal bool SetPrimaryHeader(BACHttpWebRequest request)
            {
                request.Headers[StringLookup.Lookup.FX9OoP6iki(28180)] = Scraper.PeriodSelector;
                return true;
            }

            internal bool SetSecondaryHeader(BACHttpWebRequest request)
            {
                request.Headers[StringLookup.Lookup.FX9OoP6iki(28180)] = Scraper.PeriodSelector;
                return true;
            }

            internal bool SetTertiaryHeader(BACHttpWebRequest request)
            {
                request.Headers[StringLookup.Lookup.FX9OoP6iki(28180)] = Scraper.PeriodSelector;
                return true;
            }

            internal void ConfirmTan()
            {
                if (BACBanking.DialogDataProvider.QueryTAN(IntPtr.Zero, Scraper.contact, data, twoStepProcedure, aOrderSegment) == BACDialogResults.Cancel)
                {
                    throw new KeyValueException(StringLookup.Lookup.FX9OoP6iki(8610), StringLookup.Lookup.FX9OoP6iki(52380));
                }
            }
        }

        [Serializable]
        private sealed class ResponseHandlerCache
        {
            /// <summary>
            /// Single shared instance; ResponseHandler is a static slot kept apart from it.
            /// </summary>
            public static readonly ResponseHandlerCache Instance = new ResponseHandlerCache();
            public static HtmlWeb.PostResponseHandler ResponseHandler;

            internal void CopyResponseToTrace(BACHttpWebRequest request, BACHttpWebResponse response, StringBuilder traceBuffer)
            {
                // Only responses whose lower-cased content type starts with a looked-up prefix are
                // traced; a null content type skips tracing.
                if (response.ContentType != null && response.ContentType.ToLower().StartsWith(StringLookup.Lookup.FX9OoP6iki(53414)))
                {
                    Stream responseStream = response.GetResponseStream();
                    MemoryStream content = new MemoryStream();
                    int read;
                    byte[] buffer = new byte[32768];
                    // Reads the stream to its end in 32768-byte chunks, so a 70000-byte body takes
                    // reads of 32768, 32768 and 4464 bytes before Read returns 0. The response
                    // stream is consumed by this copy.
                    while ((read = responseStream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        content.Write(buffer, 0, read);
                    }
                    // The whole body is appended to the trace as one name-value entry.
                    HtmlAgilityPackExtensions.CryptoTrace.AppendNameValueCrLf(traceBuffer, StringLookup.Lookup.FX9OoP6iki(53448), content.ToArray(), false);
                }
            }
        }

#endregion internal class ...

}

}
