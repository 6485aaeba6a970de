/*
 * Turns exceptions from web service calls into ServiceCloudException objects carrying an error
 * code, and decides afterwards whether the user can fix such an error in a dialog so the call is
 * worth repeating. ConvertToServiceCloudException passes existing ServiceCloudExceptions through.
 * It sends SOAP faults to a parser of the server's $-separated message, web exceptions to a
 * status-based mapper, and everything else to a default. TryResolveException reads the code back
 * from the last dot-separated part of ErrorIdentifier, and uses the static BusinessPlatform to
 * show the matching dialog and check the resulting account or subscription state. BusinessPlatform
 * must be assigned before TryResolveException runs.
 */
using System;
using System.Globalization;
using System.Web.Services.Protocols;

namespace Valvavel.ServiceCloud.Core
{
    public static class ExceptionHandling
    {
        private static readonly Valvavel.Core.Diagnostics.Logging.Logger _log = Valvavel.Core.Diagnostics.Logging.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Static, so one assignment applies to every caller in the process.
        /// </summary>
        private static IBusinessPlatform _businessPlatform;
        /// <summary>
        /// Im unity Test müssen wir die Kernel simulieren, da der Aufruf,
        /// egal ob real-Webservice oder Mockup über die try-catch weitergeleitet wird.
        /// </summary>
        public static IBusinessPlatform BusinessPlatform { get { return _businessPlatform; } set { _businessPlatform = value; } }

        /// <summary>
        /// Versucht die Exception aufzuloesen bzw an der Detailstelle anzuzeigen und dem Aufrufer mitzuteilen ob das Problem aufgeloest werden konnte,
        /// so dass die Methode wiederholt werden sollte.
        /// </summary>
        /// <returns>true, falls der Fehler behoben werden konnte.</returns>
        public static bool TryResolveException(ServiceCloudException exception)
        {
            // A null exception returns false before BusinessPlatform is touched.
            if (exception == null)
            {
                //e.g. TimeOut-Exception,...
                return false;
            }

            // Offline users get the services dialog with an empty service id, and the call counts
            // as unresolved whatever they do there.
            if (BusinessPlatform.OnlineState == OnlineState.Offline)
            {// wenn keine serviceId vorliegt, wissen wir auch nicht wo wir den Benutzer der Offline arbeitet hinschicken koennen
                BusinessPlatform.ShowUI(exception.AdditionalData.ParentWindowHandle, string.Empty, DialogType.Services);
                return false;
            }

            // Only the text after the last dot is parsed, so "Valvavel.X.ExApiTimeOut" and
            // "ExApiTimeOut" give the same code.
            string[] exErrorIdentifier = exception.ErrorIdentifier.Split('.');
            string errorCodeAsString = exErrorIdentifier[exErrorIdentifier.Length - 1];

            // When the last segment is not an ErrorCode name, the error cannot be resolved
            // and false is returned.
            ErrorCode errorCode;
            // Enum.TryParse without ignoreCase is case-sensitive, so "exapitimeout" fails; a
            // purely numeric segment is accepted as well.
            if (!Enum.TryParse(errorCodeAsString, out errorCode))
            {
                return false;
            }
            switch (errorCode)
            {
                // Without a service id no dialog appears and false is returned; with one, true
                // only if the dialog left the account exactly Personalized.
                case ErrorCode.ExApiAccountNotPersonalized:
                    if (!string.IsNullOrEmpty(exception.AdditionalData.ServiceId))
                    {
                        BusinessPlatform.ShowUI(exception.AdditionalData.ParentWindowHandle, exception.AdditionalData.ServiceId, DialogType.Account);
                        return BusinessPlatform.AccountState == AccountState.Personalized;
                    }
                    else
                    {
                        return false;
                    }
                // The level cases check the state even without a service id, so an account already
                // at that level returns true with no dialog. The test is equality:
                // PersonalizedLevel2 when Level1 was required gives false.
                case ErrorCode.ExApiAccountNotPersonalizedLevel1:
                    if (!string.IsNullOrEmpty(exception.AdditionalData.ServiceId))
                    {
                        BusinessPlatform.ShowUI(exception.AdditionalData.ParentWindowHandle, exception.AdditionalData.ServiceId, DialogType.Account);
                    }
                    return BusinessPlatform.AccountState == AccountState.PersonalizedLevel1;
                case ErrorCode.ExApiAccountNotPersonalizedLevel2:
                    if (!string.IsNullOrEmpty(exception.AdditionalData.ServiceId))
                    {
                        BusinessPlatform.ShowUI(exception.AdditionalData.ParentWindowHandle, exception.AdditionalData.ServiceId, DialogType.Account);
                    }
                    return BusinessPlatform.AccountState == AccountState.PersonalizedLevel2;
                case ErrorCode.ExApiAccountNotPersonalizedLevel3:
                    if (!string.IsNullOrEmpty(exception.AdditionalData.ServiceId))
                    {
                        BusinessPlatform.ShowUI(exception.AdditionalData.ParentWindowHandle, exception.AdditionalData.ServiceId, DialogType.Account);
                    }
                    return BusinessPlatform.AccountState == AccountState.PersonalizedLevel3;
                case ErrorCode.ExApiAccountNotPersonalizedLevel4:
                    if (!string.IsNullOrEmpty(exception.AdditionalData.ServiceId))
                    {
                        BusinessPlatform.ShowUI(exception.AdditionalData.ParentWindowHandle, exception.AdditionalData.ServiceId, DialogType.Account);
                    }
                    return BusinessPlatform.AccountState == AccountState.PersonalizedLevel4;
                // These codes get no dialog; false tells the caller not to repeat the call.
                case ErrorCode.ExPlatformMissingParameter:
                    return false;
                case ErrorCode.ExApiServerNotReachable:
                    return false;
                case ErrorCode.ExApiTimeOut:
                    return false;
                case ErrorCode.ExPlatformCertificate:
                    return false;
                case ErrorCode.ExPlatformCertificateExpired:
                    return false;
                case ErrorCode.ExPlatformCertificateNotFound:
                    return false;
                case ErrorCode.ExPlatformServiceNotSubscribed:
                    // Shows the subscribe dialog, then asks the platform again; true only if the
                    // service is subscribed afterwards.
                    if (!string.IsNullOrEmpty(exception.AdditionalData.ServiceId))
                    {
                        BusinessPlatform.ShowUI(exception.AdditionalData.ParentWindowHandle, exception.AdditionalData.ServiceId, DialogType.Subscribe);
                        return BusinessPlatform.GetServiceInfo(exception.AdditionalData.ServiceId).IsSubscribed;
                    }
                    else
                    {
                        return false;
                    }
                case ErrorCode.ExAccountWebservice:
                    return false;

                // Parsed codes not listed above are also unresolvable.
                default:
                    return false;
            }
        }

        /// <summary>
        /// Konvertiert eine Exception in eine ServiceCloudException.
        /// Falls die Exception keine ServiceCloudException ist, wird
        /// </summary>
        public static ServiceCloudException ConvertToServiceCloudException(ErrorCode defaultFallbackErrorCode, string developerMessage,
            Exception ex)
        {
            return ConvertToServiceCloudException(defaultFallbackErrorCode, developerMessage, ex, null);
        }

        /// <summary>
        /// Konvertiert eine Exception in eine ServiceCloudException.
        /// Falls die Exception keine ServiceCloudException ist, wird
        /// </summary>
        public static ServiceCloudException ConvertToServiceCloudException(ErrorCode defaultFallbackErrorCode, string developerMessage,
           Exception ex, ServiceCloudExceptionData additionalData)
        {
            // Every non-null input is logged with type, message and stack trace, including ones
            // returned unchanged below.
            if (ex != null)
            {
                // Loggen
                _log.Error(ex, string.Format(CultureInfo.CurrentCulture, "Exception: {0}, Message: {1}, \r\nStackTrace: {2}", ex.GetType(), ex.Message, ex.StackTrace));
            }

            ServiceCloudException result = ex as ServiceCloudException;
            if (result != null)
            { //kein wrappen
                return result;
            }
            //columnproductversion_id constraint
            if (developerMessage.Contains(@"column ""productversion_id"" violates not-null constraint"))
            {
                return new ServiceCloudException(string.Empty,developerMessage,ex,null);
            }

            ex = CheckForCommonExceptions(ex, additionalData);
            result = ex as ServiceCloudException;
            if (result != null)
            { //kein wrappen
                return result;
            }

            return new ServiceCloudException(defaultFallbackErrorCode, developerMessage, ex, additionalData);
        }

        /// <summary>
        /// Order matters: SoapException first, then WebException, otherwise the default mapping.
        /// </summary>
        private static ServiceCloudException CheckForCommonExceptions(Exception ex, ServiceCloudExceptionData additionalData)
        {
            SoapException soapException = ex as SoapException;
            if (soapException != null)
            {
                return ProcessSoapException(soapException, additionalData);
            }
            System.Net.WebException webException = ex as System.Net.WebException;
            if (webException != null)
            {
                return ProcessWebException(webException, additionalData);
            }
            return DefaultServiceCloudException(ex, additionalData);
        }

        /// <summary>
        /// Expects the fault message as Type$Short$Long; parts beyond the third are ignored, and
        /// with fewer than three parts the whole message becomes the short text and Long stays
        /// empty. The short text then picks the error code by substring tests, first match wins;
        /// e.g. "Err$WrongVersion$Version 2 not licensed" yields ExAccountWrongProduct with
        /// "Version 2 not licensed" as message.
        /// </summary>
        private static ServiceCloudException ProcessSoapException(SoapException ex, ServiceCloudExceptionData addData)
        {
            string type = string.Empty;
            string descrShort = string.Empty;
            string descrLong = string.Empty;

            // Parse SoapException
            try
            {
                string[] messageParts = ex.Message.Split('$');
                if (messageParts.Length > 2)
                {
                    type = messageParts[0];
                    descrShort = messageParts[1];
                    descrLong = messageParts[2];
                    _log.Info(string.Format(CultureInfo.CurrentCulture, "Parsed the exception message to: type = {0}, descriptionShort = {1}, \r\n\tdescrLong = {2}", type, descrShort, descrLong));


                    try
                    {
                        // The long text may carry a link as text|begin|length|url; e.g. "See
                        // help|4|4|u" marks characters 4 to 7 ("help") as a link to u. Text that
                        // does not split and convert this way ends in the empty catch, and empty
                        // text or url, negative begin or zero length skip the link.
                        string[] urlParts = descrLong.Split('|');
                        string text = urlParts[0];
                        int begin = Convert.ToInt32(urlParts[1], CultureInfo.CurrentCulture);
                        int length = Convert.ToInt32(urlParts[2], CultureInfo.CurrentCulture);
                        string url = urlParts[3];
                        if (!string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(url) && begin >= 0 && length > 0)
                        {
                            LinkText userMessage = new LinkText(text);
                            userMessage.AddTextLink(begin, length, url);
                            addData.UserMessage = userMessage;
                            addData.ShowUserMessage = true;
                            _log.Info(string.Format(CultureInfo.CurrentCulture, "Parsed descriptionLong to the LinkText: text = {0}, begin = {1}, length = {2}, url = {3}", text, begin, length, url));
                        }
                    }
                    catch
                    {
                        //nothing as no special token to a url found...
                    }
                }
                else
                {
                    descrShort = ex.Message;
                }
            }
            catch
            {
                return DefaultServiceCloudException(ex, addData);
            }

            // Please note that localized user messages should be in the form <Type>.base 
            //     e.g. ApiTimeOut.base
            // Otherwise the messages wont be displayed correctly in the user dialog.
            if (descrShort.Contains("UseServerDefinedUserMessage"))
            {
                return new ServiceCloudException(descrLong, descrShort, ex,addData);
            }
            if (descrShort.Contains("UserPasswordWrong"))
            {
                return new ServiceCloudException(ErrorCode.ExAccountWrongLogin, "response from Server: UserName or Password wrong", ex, addData);
            }
            if (descrShort.Contains("ServiceNotSubscribed"))
            {
                return new ServiceCloudException(ErrorCode.ExPlatformServiceNotSubscribed, // .base
                    "response from Server: Service not Subscribed", ex, addData);
            }
            if (descrShort.Contains("WrongProduct"))
            {
                return new ServiceCloudException(ErrorCode.ExAccountWrongProduct, // .base
                    descrLong, ex, addData);
            }
            // Maps to the same code as WrongProduct, with the server's long text as message.
            if (descrShort.Contains("WrongVersion"))
            {
                return new ServiceCloudException(ErrorCode.ExAccountWrongProduct, // .base
                    descrLong, ex, addData);
            }
            // AccountNotNamedLevel1 here and NotLoggedIn below both map to the unlevelled
            // ExApiAccountNotPersonalized, which TryResolveException answers with its plain
            // Personalized check.
            if (descrShort.Contains("AccountNotPersonalized") || descrShort.Contains("AccountNotNamedLevel1"))
            {
                return new ServiceCloudException(ErrorCode.ExApiAccountNotPersonalized,
                                                 "server response: descrShort.Contains(\"AccountNotPersonalized\") || descrShort.Contains(\"AccountNotNamedLevel1\")", ex,
                                                 addData);
            }
            if (descrShort.Contains("NotLoggedIn"))
            {
                return new ServiceCloudException(ErrorCode.ExApiAccountNotPersonalized,
                                                 "server Response: NotLoggedIn" , ex, addData);
            }
            if (descrShort.Contains("NullPointerException"))
            {
                // Adds a line naming a method further up the stack, or nothing if none is found.
                string methodName = GetMethodNameFromStackTrace(5);
                return new ServiceCloudException(ErrorCode.ExPlatformMissingParameter,
                    string.Format(CultureInfo.CurrentCulture,"server Response: NullPointerException, Hinweis: Vermutlich wurde das Login vergessen." + methodName), ex, addData);
            }
            if (descrShort.Contains("MethodRequiresLogin"))
            {
                return new ServiceCloudException(ErrorCode.ExPlatformMissingParameter,
                    "server response: (MethodRequiresLogin) Methode wurde ohne Login aufgerufen", ex, addData);
            }
            if (descrShort.Contains("MissingProductInfo"))
            {
                return new ServiceCloudException(ErrorCode.ExPlatformMissingParameter,
                    "server response: (MissingProductInfo) Methode wurde ohne ProductInfo aufgerufen", ex, addData);
            }
            // Contains is ordinal and case-sensitive, so "TimeOut" does not match; timeouts found
            // here become ExApiServerNotReachable, not ExApiTimeOut.
            if (descrShort.Contains("timeout") || descrShort.Contains("SocketTimeoutException"))
            {
                return new ServiceCloudException(ErrorCode.ExApiServerNotReachable,
                    "server response: (timeout or SocketTimeoutException) TimeOut beim Webservice-Aufruf", ex, addData);
            }
            return DefaultServiceCloudException(ex, addData);
        }

        private static ServiceCloudException DefaultServiceCloudException(Exception ex, ServiceCloudExceptionData addData)
        {
            // Uses ExPlatformMissingParameter with the exception's own message, not the caller's
            // developer message.
            return new ServiceCloudException(ErrorCode.ExPlatformMissingParameter, ex != null ? ex.Message : string.Empty, ex, addData);
        }

        /// <summary>
        /// Every web failure maps to ExApiServerNotReachable; only the message text differs.
        /// </summary>
        private static ServiceCloudException ProcessWebException(System.Net.WebException ex, ServiceCloudExceptionData addData)
        {
            string message = string.Empty;

            switch (ex.Status)
            {
                case System.Net.WebExceptionStatus.ProtocolError:
                    // ProtocolError means the server did reply, so Response holds the HTTP reply;
                    // the code appears as number and name, e.g. "404 - NotFound".
                    System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)ex.Response;
                    _log.Error(ex, "ProtocolError {0} - {1}", (int)response.StatusCode, response.StatusCode);
                    message = string.Format(CultureInfo.CurrentCulture, 
                        "Es kann keine Verbindung mit dem Server aufgebaut werden.\nFehler {0} - {1}",
                        (int)response.StatusCode, response.StatusCode);

                    return new ServiceCloudException(ErrorCode.ExApiServerNotReachable, message, ex, addData);
                default:
                    _log.Error(ex, "WebException. {0} - {1}", ex.GetType(), ex.Message);
                    message = string.Format(CultureInfo.CurrentCulture, "Es kann keine Verbindung mit dem Server aufgebaut werden.\nFehler: {0}", ex.Message);
                    return new ServiceCloudException(ErrorCode.ExApiServerNotReachable, message, ex,addData);
            }
        }

        /// <summary>
        /// Without inlining, frame 0 is this method, 1 ProcessSoapException, 2
        /// CheckForCommonExceptions, 3 the four-argument ConvertToServiceCloudException, and 4
        /// either the three-argument overload or the outer caller, so frame 5 is the outer caller
        /// or the one above it. A name containing ConvertToServiceCloudException is dropped, and
        /// any failure in the lookup yields the empty string; JIT inlining can shift these frames.
        /// </summary>
        private static string GetMethodNameFromStackTrace(int frame)
        {
            string result = string.Empty;
            try
            {
                System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace();
                result = st.GetFrame(frame).GetMethod().Name;
                if (result.Contains("ConvertToServiceCloudException"))
                {
                    result = string.Empty;
                }
                else
                {
                    result = "\r\n(Exception in Methode: " + result + ")";
                }
            }
            catch
            {

            }
            return result;
        }
    }
}
