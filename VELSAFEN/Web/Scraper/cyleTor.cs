/*
 * Drives a bank's web interface as if it were a protocol backend: each operation builds a fresh
 * set of session form fields with GetHiddenFields, adds its own fields, posts them, and reads the
 * JSON reply, throwing PairRecord when the reply carries an error object. Login runs a chain of
 * posts that fetches a salt, sends the user ID and PIN and, when the reply asks for it, starts a
 * second-factor request that FinishTwoStepTransactionImpl and sendTan later complete. ProcessHKVVB
 * turns the account list into account and balance segments and fills cachedAccounts and
 * balanceSegments. ExecuteHKKAZ, StatementOfHoldings and ExecuteSepaTransfer look accounts up in
 * that cache, so they throw before any request for an account that ProcessHKVVB has not cached.
 * The session strings stay cached in fields for the object's lifetime, and every Load and Post
 * overwrites currentDoc.
 */
using System;
using PairRecord = ErrorDetails.DetailedException;
using RecordException = Errors.ProcessingException;
using StringPool = StringResources.StringPool;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using HtmlAgilityPack;
using HtmlAgilityPackExtensions;
using VELSAFEN.Net;
using VELSAFEN.Net.Swift;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Text.RegularExpressions;
using FormFields = HtmlAgilityPackExtensions.HtmlWebScraper.FormFields;
using FormField = HtmlAgilityPackExtensions.HtmlWebScraper.FormField;
using SecretFormField = HtmlAgilityPackExtensions.HtmlWebScraper.SecretFormField;
using UrlEncodedFormFields = HtmlAgilityPackExtensions.HtmlWebScraper.UrlEncodedFormFields;


namespace VELSAFEN.Web.Scraper
{
    /// <summary>
    /// Client for the web interface of the bank, built on the BACWebScraper base class.
    /// </summary>
    public partial class cyleTor : BACWebScraper
    {
        // The BPD this scraper provides.
        static private BACSegments BPD = new BACSegments();

        // The base URL of the web site.
        private string baseURL;

        // Contains the JSESSIONID String
        private string JSESSIONID;

        // Contains the OBDEVEXSession String
        private string OBDEVEXSession;

        // Contains the classnamePrefix String
        private string classnamePrefix;

        // Contains the m33web string;
        private string m33web;

        // List of Account Keys
        List<Account> cachedAccounts = new List<Account>();

        /// <summary>
        /// Default constructor for this scraper. It sets the base URL and
        /// retrieves its BPD.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public cyleTor()
        {
            // The static BPD field is shared by every instance; each construction passes it by
            // reference, so RetrieveBPDs may read or replace the one object that all instances
            // see.
            baseURL = StringPool.Get(27982);

            // This method retrieves the default BPD this scraper provides
            // and stores it in the Protocol of this class.
            RetrieveBPDs(ref BPD);
        }

        /// <summary>
        /// Builds a new list on every read, holding one string parameter of 1 to 39 characters that
        /// is checked against a pooled regular expression and stored encrypted. Its ID, pool entry
        /// 10068, is the same key Login passes to security.getParameter to read the PIN, so
        /// changing one without the other breaks login.
        /// </summary>
        public override List<ParameterInfo> Parameters
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                return new List<ParameterInfo> {
              new ParameterInfo {
                      ID = StringPool.Get(10068),
                      Name = StringPool.Get(28056),
                    Info = StringPool.Get(28076),
                    Type = ParameterType.String,
                    // For Strings and Passwords, the min and max length
                    MinLength = 1, MaxLength = 39,
                    // Strings can also be checked with a regular expression
                      Pattern = new Regex( StringPool.Get(28132) ),
                    // This sets whether the parameter should be stored encypted
                    ShowCrypted = true,
                    IsPassword = false,
                }
            };
            }
        }

        public override string UserAgent
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get
            {
                // The same getter also feeds a form field in GetHiddenFields, so changing it
                // changes that posted value as well.
                return StringPool.Get(28150);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)] static HtmlDocument HandleExceptions(HtmlDocument doc)
        {
            // Delegates to the two-argument overload, supplying pool entry 8610.
            return HandleExceptions(doc, StringPool.Get(8610));

        }

        [MethodImpl(MethodImplOptions.NoInlining)] static HtmlDocument HandleExceptions(HtmlDocument doc, string errorCode)
        {
            // Runs three XPath queries in a fixed order and throws on the first match, so a page
            // that matches several reports only the first; the node text is HTML-decoded and
            // trimmed before it becomes the message.
            HtmlNode node = doc.DocumentNode.SelectSingleNode(StringPool.Get(28372));
            if (node != null)
            {
                // This first match is reported under pool entry 10624; the other two use 8610.
                throw new PairRecord( StringPool.Get(10624), Tools.HtmlDecode( node.InnerText ).Trim());
            }
            node = doc.DocumentNode.SelectSingleNode( StringPool.Get(28442) );
            if (node != null)
            {
                throw new PairRecord( StringPool.Get(8610), Tools.HtmlDecode( node.InnerText ).Trim());
            }
            node = doc.DocumentNode.SelectSingleNode( StringPool.Get(28544) );
            if (node != null)
            {
                throw new PairRecord( StringPool.Get(8610), Tools.HtmlDecode( node.InnerText ).Trim());
            }
            // With no match, the document is returned untouched, so the call can wrap a page load
            // inline.
            return doc;
        }

        [MethodImpl(MethodImplOptions.NoInlining)] private string GetScript(HtmlDocument doc, string startMarker, string endMarker)
        {
            string script = null;
            // Worked example: for text "abcXYZdef;" with startMarker "XYZ" and endMarker ";",
            // IndexOf gives 3, start becomes 6, end is 9, and the result is "def".
            int start = doc.Text.IndexOf(startMarker);
            // The test is start > 0, so a marker found at index 0 is treated like a missing one
            // and the method returns null.
            if (start > 0)
            {
                start += startMarker.Length;
                // The end marker is searched only after the start marker. If it is absent, end is
                // -1, the length passed to Substring is negative and Substring throws
                // ArgumentOutOfRangeException.
                int end = doc.Text.IndexOf(endMarker, start);
                script = doc.Text.Substring(start, end - start);

            }
            return script;
        }

        [MethodImpl(MethodImplOptions.NoInlining)] private FormFields GetHiddenFields()
        {
            // Each session string is fetched only while its field is null and then reused for the
            // object's lifetime; a null result from GetScript means the fetch is tried again on
            // the next call.
            if (JSESSIONID == null)
            {
                // JSESSIONID is read from whatever page currentDoc holds when this first runs; in
                // Login that is the page loaded just before.
                JSESSIONID = GetScript(currentDoc, StringPool.Get(28632), StringPool.Get(294));
            }
            if (OBDEVEXSession == null)
            {
                // This load replaces currentDoc, so classnamePrefix below is read from this page
                // whenever OBDEVEXSession was fetched in the same call.
                currentDoc = Load( baseURL + StringPool.Get(28656) );
                OBDEVEXSession = GetScript( currentDoc, StringPool.Get(28690), StringPool.Get(294) );
            }
            if (classnamePrefix == null)
            {
                classnamePrefix = GetScript( currentDoc, StringPool.Get(28708), StringPool.Get(294) );
            }
            // DateTime.Now is local time and the epoch value has unspecified kind, so the
            // difference includes the local offset from UTC rather than being a pure Unix time.
            System.TimeSpan sinceEpoch = DateTime.Now - new DateTime(1970, 1, 1);
            // Math.Round uses banker's rounding: 90.4 seconds gives "90", 90.5 gives "90" and 91.5
            // gives "92".
            String clientTime = Math.Round(sinceEpoch.TotalSeconds).ToString();
            // A new collection is built on every call, so fields that callers add or remove never
            // leak into another request; only the cached strings are shared.
            FormFields formFields =
            new UrlEncodedFormFields(System.Text.Encoding.UTF8) {
                new FormField( StringPool.Get(28734), clientTime ),
                new FormField( StringPool.Get(28768), OBDEVEXSession ),
                new FormField( StringPool.Get(28794), UserAgent ),
                new FormField( StringPool.Get(28822), StringPool.Get(28842) ),
                new FormField( StringPool.Get(28856), StringPool.Get(10232) ),
                new FormField( StringPool.Get(28880), JSESSIONID ),
                new FormField( StringPool.Get(28902), classnamePrefix ),
            };

            return formFields;
        }

        [MethodImpl(MethodImplOptions.NoInlining)] protected override void Login(BACMessage message)
        {
            // Load some login page first
            currentDoc = Load( baseURL + StringPool.Get(28936) );

            // Now we check to extract some hidden form fields
            FormFields formFields = GetHiddenFields();

            // This field, with key pool entry 28950, is added once and stays in formFields for
            // every post in the login chain until formFields is rebuilt.
            formFields.Add( new FormField( StringPool.Get(28950)
                , StringPool.Get(28990) ));

            // Post the form as normally done by the client side javascript
            FormField lvlFormField = new FormField( StringPool.Get(29018)
                                               , StringPool.Get(29060) );
            // The field with key pool entry 29018 is swapped by removing the old instance before
            // adding the next, so each post carries one value for that key.
            formFields.Add(lvlFormField);
            // The reply to this first post is not read; only the second post's reply is parsed.
            currentDoc = Post( formFields, baseURL + StringPool.Get(29078) );
            formFields.Remove(lvlFormField);
            lvlFormField = new FormField( StringPool.Get(29018)
                                               , StringPool.Get(29156) );
            formFields.Add(lvlFormField);
            currentDoc = Post( formFields
                              , baseURL + StringPool.Get(29180) );

            string result = currentDoc.Text;
            // The reply must parse as JSON. The error object sits under the key at pool entry
            // 29264, and because a JObject returns null for an absent property, a missing outer
            // key makes the chained indexer throw NullReferenceException.
            var sessionObj = JsonConvert.DeserializeObject( result ) as JToken;
            // Check if the Token is available
            JToken error = sessionObj[StringPool.Get(29264)][StringPool.Get(29272)];
            if (error != null)
            {
                throw new PairRecord( StringPool.Get(8610), error[StringPool.Get(29286)].ToString());
            }
            // The salt is read only after the error check, kept in userSaltFormField and sent
            // together with the credentials.
            string salt = sessionObj[StringPool.Get(29264)]
                [StringPool.Get(29304)][StringPool.Get(29320)].ToString();

            FormField userSaltFormField = new FormField( StringPool.Get(29334), salt );
            formFields.Remove(lvlFormField);

            // Now fill the UserName and PIN
            lvlFormField = new FormField( StringPool.Get( 29018 )
                , StringPool.Get(28936));
            formFields.Add(lvlFormField);
            // contact and security come from the base class; the PIN is read with the parameter ID
            // declared in Parameters and wrapped in a SecretFormField.
            FormField userNumberFormField = new FormField( StringPool.Get(29388), contact.UserID );
            formFields.Add(userNumberFormField);
            SecretFormField pinFormField = new SecretFormField( StringPool.Get(29442), security.getParameter( StringPool.Get( 10068 )));
            formFields.Add(pinFormField);
            formFields.Add( new FormField( StringPool.Get(29502) , "") );
            formFields.Add( new FormField( StringPool.Get(29570) , "") );
            formFields.Add(userSaltFormField);
            currentDoc = Post( formFields
                              , baseURL + StringPool.Get(29632) );
            // The login reply is kept in sessionObj and is read again further down, after another
            // post, to decide on the second factor.
            sessionObj = JsonConvert.DeserializeObject( currentDoc.Text ) as JToken;
            if ( sessionObj[StringPool.Get(29264)][StringPool.Get(29272)] != null )
            {
                string errorResponse = sessionObj[StringPool.Get(29264)][StringPool.Get(29272)][StringPool.Get(29286)].ToString();
                // Two known substrings in the error text map to the code at pool entry 29870; the
                // first reuses the matched text as the message and the second uses a fixed one.
                // Any other text is reported under 10624 with the server's message.
                if ( errorResponse.Contains( StringPool.Get(29706) ) )
                {
                    throw new PairRecord( StringPool.Get(29870), StringPool.Get(29706) );
                }
                if ( errorResponse.Contains( StringPool.Get(29882) ) )
                {
                    throw new PairRecord( StringPool.Get(29870), StringPool.Get(29936));
                }
                throw new PairRecord( StringPool.Get(10624), errorResponse );
            }
            else
            {
                // Without an error, a nested status field must equal pool entry 30196, the same
                // value later compared for the second-factor flag and the transfer status; any
                // other value fails login under 29870.
                if ( !sessionObj[StringPool.Get(29264)][StringPool.Get(29304)][StringPool.Get(30148)][StringPool.Get(30160)]
                    .ToString()
                    .Equals( StringPool.Get(30196) ) )
                {
                    throw new PairRecord( StringPool.Get(29870), StringPool.Get(30208) );
                }
            }

            // The level, user and PIN fields are removed, but the salt and the two empty fields
            // stay in the collection for the next post.
            formFields.Remove(lvlFormField);
            formFields.Remove(userNumberFormField);
            formFields.Remove(pinFormField);

            // This repeats the level value and path of the first post in the chain.
            lvlFormField = new FormField( StringPool.Get(29018), StringPool.Get(29060));
            formFields.Add(lvlFormField);
            currentDoc = Post( formFields
                              , baseURL + StringPool.Get( 29078 ));
            // sessionObj still holds the login reply here, because the reply to the post just
            // above is not parsed; a nested flag in it equal to pool entry 30196 starts the
            // second-factor step.
            if ( sessionObj[StringPool.Get(29264)]
                [StringPool.Get( 29304 )][StringPool.Get(30370)][StringPool.Get(30388)]
                .ToString()
                .Equals( StringPool.Get(30196) ))
            {
                // A fresh field set replaces the old one, dropping the salt and the empty fields;
                // key 28950 now gets a different value than it had during login.
                formFields = GetHiddenFields();
                formFields.Add( new FormField( StringPool.Get(28950), StringPool.Get(30418) ));
                formFields.Add( new FormField( StringPool.Get(29018), StringPool.Get(30444) ));

                currentDoc = Post( formFields
                     , baseURL + StringPool.Get(30470));
                sessionObj = JsonConvert.DeserializeObject( currentDoc.Text ) as JToken;
                if ( sessionObj[StringPool.Get(29264)][StringPool.Get(29272)] != null )
                {
                    throw new PairRecord( StringPool.Get(10624), sessionObj[StringPool.Get(29264)][StringPool.Get(29272)][StringPool.Get( 29286 )].ToString());
                }

                // m33web is set only on this branch. FinishTwoStepTransactionImpl reuses it when
                // the user has to be asked again, and it stays null if this branch was skipped.
                m33web = StringPool.Get(30554);
                // The last argument, pool entry 30790, is the same value
                // FinishTwoStepTransactionImpl compares GetTanMediumName against to decide that a
                // TAN should be sent.
                RequestSecureAnswer( message, m33web, StringPool.Get(13356), StringPool.Get( 30790 ));
            }
        }

        /// <summary>
        /// The HKTAN reference decides the next step: one result asks the user again, another submits
        /// the TAN. Any other result returns the message without posting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public override BACMessage FinishTwoStepTransactionImpl(BACMessage message, BACSecureString secureAnswer)
        {
            // The name comes from the base class and is compared with two pooled values; the
            // second one matches the last argument Login passes to RequestSecureAnswer.
            String sign = GetTanMediumName( message );
            if ( sign == StringPool.Get(30810) )
            {
                // Asking again reuses m33web from Login, so this path expects Login to have
                // reached its second-factor branch.
                RequestSecureAnswer( message, m33web, StringPool.Get(13356), StringPool.Get(30790) );
            }
            else if ( sign == StringPool.Get(30790) )
            {
                sendTan( message, secureAnswer );
            }
            return message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)] private void sendTan(BACMessage message, BACSecureString tan)
        {
            // Starts from fresh session fields and uses the same value for key 28950 as the
            // second-factor request in Login.
            FormFields formFields = GetHiddenFields();
            formFields.Add( new FormField( StringPool.Get(28950)
                                 , StringPool.Get(30418) ));
            formFields.Add( new FormField( StringPool.Get(29018)
                                 , StringPool.Get(30858) ));
            // The TAN is turned into a plain string only here, at the point where it is added to
            // the form.
            formFields.Add( new FormField( StringPool.Get(30878) , tan.GetPlainString()) );
            currentDoc = Post( formFields, baseURL + StringPool.Get(30938) );
            var sessionObj = JsonConvert.DeserializeObject( currentDoc.Text ) as JToken;
            // A reply without an error object returns silently; nothing else in it is read.
            if ( sessionObj[StringPool.Get(29264)][StringPool.Get(29272)] != null )
            {
                throw new PairRecord( StringPool.Get(10624), sessionObj[StringPool.Get(29264)][StringPool.Get(29272)][StringPool.Get(29286)].ToString());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)] protected override void Logout(object cookies)
        {
            // Now we check to extract some hidden form fields
            FormFields formFields = GetHiddenFields();
            // The reply only replaces currentDoc; it is not parsed.
            formFields.Add( new FormField( StringPool.Get(28950)
                                        , StringPool.Get(28990) ));
            formFields.Add( new FormField( StringPool.Get(29018)
                                        , StringPool.Get(31016) ));
            currentDoc = Post( formFields,
                baseURL + StringPool.Get(31032));
        }

        [MethodImpl(MethodImplOptions.NoInlining)] private string getAccountKey(string accountNumber)
        {
            // An empty string, not null, signals that no account matched; every caller tests it
            // with String.IsNullOrEmpty before sending anything.
            string accountKey = "";
            // The loop has no break, so when several cached entries match, the last one added
            // wins. The number is compared exactly against both accountNumber and
            // accountCashNumber, which ProcessHKVVB fills with the IBAN and the comparison value.
            foreach (Account account in cachedAccounts)
            {
                if ( account.accountNumber.Equals( accountNumber ) || account.accountCashNumber.Equals( accountNumber ))
                {
                    // The returned accountKey is the per-account value that ProcessHKVVB also
                    // posts in its balance request.
                    accountKey = account.accountKey;
                }
            }
            return accountKey;
        }

        [MethodImpl(MethodImplOptions.NoInlining)] protected override void ProcessHKVVB(BACTransaction transHKVVB)
        {
            // The HIUPA segment is added before any request, so it is already in the response if
            // the account request below throws.
            transHKVVB.ResponseSegments.Add( AssembleHIUPA(contact));

            FormFields formFields = GetHiddenFields();
            formFields.Add( new FormField( StringPool.Get(28950)
                                ,  StringPool.Get(31108) ));
            formFields.Add( new FormField( StringPool.Get(29018)
                                , StringPool.Get(31136) ));
            currentDoc = Post( formFields,
                baseURL + StringPool.Get(31170));
            JToken j = JsonConvert.DeserializeObject( currentDoc.Text ) as JToken;
            // Unlike the other replies, this one is checked for the error object at the top level
            // of the JSON, not under key 29264.
            JToken error = j[StringPool.Get(29272)];
            if ( error != null )
            {
                throw new PairRecord( StringPool.Get(8610), error[StringPool.Get(29286)].ToString());
            }

            // Each child of this token yields two account segments and two balance segments. One
            // pair is keyed by the comparison value, with its balance taken from the list reply;
            // the other is keyed by the IBAN, and its balance needs an extra request.
            JToken accounts = j[StringPool.Get(29264)][StringPool.Get( 29304 )][StringPool.Get(31264)];
            String accountnumber = "";
            String key = "";

            foreach ( JToken ja in accounts.Children() )
            {
                String bankCode = contact.BankCode;
                String currency = ja[StringPool.Get(22976)].ToString();
                accountnumber = ja[StringPool.Get(31292)].ToString();
                BACSegment accountSegment = new BACSegment( StringPool.Get(23814)
                                                           , 6);
                // An empty comparison value aborts the whole call, and segments already added for
                // earlier accounts stay in the response.
                string comparison = ja[StringPool.Get(31316)].ToString();
                if ( String.IsNullOrEmpty( comparison ) )
                {
                    throw new PairRecord( StringPool.Get(8610), StringPool.Get(31360));
                }
                accountSegment[StringPool.Get(23828), StringPool.Get(14184)] = ja[StringPool.Get(31316)].ToString();
                accountSegment[StringPool.Get(23828), StringPool.Get(14142)] = bankCode;
                accountSegment[StringPool.Get(23828), StringPool.Get(16966)] = StringPool.Get(31490);
                // The two account segments differ here: pool entry 31552 for this one and 31972
                // for the IBAN one. Each balance segment copies the value of its account so the
                // two can be matched.
                accountSegment[StringPool.Get(31500), 1] = StringPool.Get(31552);
                key = ja[StringPool.Get(31590)].ToString();
                // Only this first segment records the key; the IBAN segment leaves that field
                // unset.
                accountSegment[StringPool.Get(19340), 1] = key;
                accountSegment[StringPool.Get(19878), 1] = contact.UserID;
                accountSegment[StringPool.Get(23864), 1] = currency = ja[StringPool.Get(22976)].ToString();

                // The owner is read once, trimmed and reused for both segments; an empty name
                // aborts the call.
                string accountOwner = ja[StringPool.Get(74)].ToString().Trim();
                if ( String.IsNullOrEmpty( accountOwner ) )
                {
                    throw new PairRecord( StringPool.Get(8610), StringPool.Get(31602));
                }
                SetAccountOwner( accountSegment, accountOwner );

                // This segment allows three transaction types; the IBAN segment below allows two,
                // and 18356 appears in both.
                Utilities.AppendTransactionsToUpd(accountSegment,
                    new String[] { StringPool.Get( 18356 ),
                                   StringPool.Get(14212),
                                   StringPool.Get(18440) });

                transHKVVB.ResponseSegments.Add(accountSegment);

                BACSegment balanceSegment = new BACSegment( StringPool.Get(31686)
                                                           , 6);
                balanceSegment[StringPool.Get(14082), StringPool.Get(14184)] = accountSegment[StringPool.Get(23828), StringPool.Get(14184)];
                balanceSegment[StringPool.Get(14082), StringPool.Get(16966)] = StringPool.Get(31490);
                balanceSegment[StringPool.Get(14082), StringPool.Get(14142)] = contact.BankCode;
                balanceSegment[StringPool.Get(31500), 1] = accountSegment[StringPool.Get(31500), 1];
                   // ParseDecimal returns a nullable. If it is empty, the comparison below is
                   // false and picks the non-negative marker, and balance.Value then throws
                   // InvalidOperationException.
                   Decimal? balance = Utilities.ParseDecimal( ja[StringPool.Get(31700)].ToString());
                balanceSegment[StringPool.Get(23864), 1] = accountSegment[StringPool.Get(23864), 1];
                // The sign goes into its own field and the amount is stored as an absolute value:
                // -12.50 gives marker 31814 with 12.50, while 0 or 12.50 gives 31808 with the same
                // amount.
                balanceSegment[StringPool.Get(31732), StringPool.Get(31762)]
                        =  balance < 0 ?  StringPool.Get(31814) : StringPool.Get(31808);
                balanceSegment[StringPool.Get(31732), StringPool.Get(17238)] = Math.Abs( balance.Value );
                balanceSegment[StringPool.Get(31732), StringPool.Get(17252)] = balanceSegment[StringPool.Get(23864), 1];
                // The balance date is today's local date, not a date from the reply.
                balanceSegment[StringPool.Get(31732), StringPool.Get(31820)] = DateTime.Today;
                // balanceSegments is not cleared here, so entries accumulate across calls;
                // ExecuteHKKAZ takes the first one whose account number matches.
                balanceSegments.Add(balanceSegment);

                accountSegment = new BACSegment( StringPool.Get( 23814 )
                                                           , 6);
                // An empty IBAN aborts the call after the first segment for this account is
                // already in the response and its balance is already in balanceSegments.
                string iban = ja[StringPool.Get(31836)].ToString();
                if ( String.IsNullOrEmpty( iban ) )
                {
                    throw new PairRecord( StringPool.Get(8610), StringPool.Get(31866));
                }
                accountSegment[StringPool.Get(23828), StringPool.Get(14184)] = ja[StringPool.Get( 31836 )].ToString();
                accountSegment[StringPool.Get(23828), StringPool.Get(14142)] = contact.BankCode;
                accountSegment[StringPool.Get(23828), StringPool.Get(16966)] = StringPool.Get(31490);
                accountSegment[StringPool.Get(31500), 1] = StringPool.Get(31972);
                accountSegment[StringPool.Get(19878), 1] = contact.UserID;
                accountSegment[StringPool.Get(23864), 1] = currency = ja[StringPool.Get( 22976 )].ToString();

                SetAccountOwner( accountSegment, accountOwner );

                Utilities.AppendTransactionsToUpd( accountSegment,
                       new String[] { StringPool.Get( 18356 ),
                                    StringPool.Get( 18370 ) });

                balanceSegment = new BACSegment( StringPool.Get(31686)
                                                           , 6);
                balanceSegment[StringPool.Get(14082), StringPool.Get(14184)] = accountSegment[StringPool.Get(23828), StringPool.Get(14184)];
                balanceSegment[StringPool.Get(14082), StringPool.Get(16966)] = StringPool.Get(31490);
                balanceSegment[StringPool.Get(14082), StringPool.Get(14142)] = contact.BankCode;
                balanceSegment[StringPool.Get(31500), 1] = accountSegment[StringPool.Get(31500), 1];

                // start another request to get the balance
                formFields = GetHiddenFields();
                formFields.Add( new FormField( StringPool.Get(28950)
                                             , StringPool.Get(31986) ));
                formFields.Add( new FormField( StringPool.Get(29018)
                                             , StringPool.Get(32022) ));
                // The value posted is accountnumber from this iteration, the same value later
                // saved as accountKey, so this request matches the one StatementOfHoldings sends
                // for a cached account.
                formFields.Add( new FormField( StringPool.Get(32050)
                                             , accountnumber ));
                formFields.Add( new FormField( StringPool.Get(32114)
                                             ,StringPool.Get(19804) ));
                currentDoc = Post( formFields,
                       baseURL + StringPool.Get(32176));
                j = JsonConvert.DeserializeObject( currentDoc.Text ) as JToken;
                // The balance is read from the same JSON path that StatementOfHoldings uses for
                // the holdings total.
                balance = Utilities.ParseDecimal( j[StringPool.Get(29264)][StringPool.Get(29304)][StringPool.Get(32272)][StringPool.Get(32294)][StringPool.Get(32308)].ToString());
                balanceSegment[StringPool.Get(23864), 1] = accountSegment[StringPool.Get(23864), 1];
                balanceSegment[StringPool.Get(31732), StringPool.Get(31762)]
                        =  balance < 0 ?  StringPool.Get(31814) : StringPool.Get( 31808 );
                balanceSegment[StringPool.Get(31732), StringPool.Get(17238)] = Math.Abs( balance.Value );
                balanceSegment[StringPool.Get(31732), StringPool.Get(17252)] = balanceSegment[StringPool.Get(23864), 1];
                balanceSegment[StringPool.Get(31732), StringPool.Get(31820)] = DateTime.Today;
                balanceSegments.Add(balanceSegment);

                // The IBAN account segment is added only after its balance request, so if that
                // request throws, only the first segment of this account is in the response.
                transHKVVB.ResponseSegments.Add(accountSegment);

                // Save Accnum and Key
                Account saveKey = new Account();
                // The stored fields take these sources: accountKey gets the value posted in
                // requests, accountNumber the IBAN, accountCashNumber the comparison value and
                // accountIBAN the key read at pool entry 31590. getAccountKey matches on
                // accountNumber or accountCashNumber and returns accountKey.
                saveKey.accountKey = accountnumber;
                saveKey.accountNumber = iban;
                saveKey.accountCashNumber = comparison;
                saveKey.accountIBAN = key;
                // Entries are only appended, so running this again adds duplicates; getAccountKey
                // then returns the last match.
                cachedAccounts.Add(saveKey);
            }
        }
        /// <summary>
        /// Execute a statement request for a specific account
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] protected override void ExecuteHKKAZ(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction,
                           bool all_accounts, DateTime startDate, DateTime endDate)
        {
            // find accountkey early on, rather than downloading other stuff for nothing and then crash
            string accountKey = getAccountKey(executingAccount.AccountNumber);
            // An empty key aborts before any request, using pool entry 32334, the same message
            // StatementOfHoldings and ExecuteSepaTransfer use.
            if (String.IsNullOrEmpty(accountKey))
            {
                throw new PairRecord( StringPool.Get( 8610 ), StringPool.Get(32334));
            }
            FormFields formFields = GetHiddenFields();
            formFields.Add(new FormField( StringPool.Get(28950)
                                , StringPool.Get(31108) ));
            formFields.Add(new FormField( StringPool.Get(29018)
                                , StringPool.Get(32396) ));
            formFields.Add(new FormField( StringPool.Get(32050)
                                , accountKey));
            currentDoc = Post( formFields,
                baseURL + StringPool.Get(32424));
            JToken j =
            JsonConvert.DeserializeObject( currentDoc.Text ) as JToken;

            // A missing or empty movement list throws under pool entry 32534, so an account with
            // no movements in the reply produces no statement.
            JToken movements = j[StringPool.Get(29264)][StringPool.Get(29304)][StringPool.Get(32512)];
            if ( movements == null || !movements.HasValues )
            {
                throw new PairRecord( StringPool.Get(32534), StringPool.Get(32546));
            }
            BACSwiftStatement statementAccount = new BACSwiftStatement();
            // The identification joins bank code and account number with pool entry 6330, the same
            // way StatementOfHoldings builds its safekeeping account.
            statementAccount.AccountIdentificationCode = executingAccount.BankCode + StringPool.Get(6330)
           + executingAccount.AccountNumber;
            statementAccount.StatementNumber = StringPool.Get(19804);
            statementAccount.TransactionReferenceNumber = StringPool.Get(20226);

            // get last balance
            foreach (BACSegment segment2 in balanceSegments)
            {
                // Only the first matching balance segment is used. Because ProcessHKVVB appends,
                // that match comes from its earliest run, and if nothing matches,
                // ClosingBalanceAmount keeps its default.
                if (BACAccount.AreEqualAccountNumbers((string)segment2[StringPool.Get(14082), StringPool.Get(14184)], executingAccount.AccountNumber))
                {
                    // Only the absolute amount is read, so the sign marker set by ProcessHKVVB is
                    // not carried into ClosingBalanceAmount.
                    statementAccount.ClosingBalanceAmount = (decimal)segment2[StringPool.Get(31732), StringPool.Get(17238)];
                    break;
                }
            }
            // The currency comes from the account, not from the balance segment.
            statementAccount.ClosingBalanceCurrencyCode = executingAccount.Currency;

            // The private FillStatement builds the lines from the reply, and the static base-class
            // FillStatement then receives them with the requested dates; the dates are never sent
            // to the server.
            BACWebScraper.FillStatement( FillStatement( statementAccount, movements ), statementAccount, startDate, endDate );

            BACSegment response = new BACSegment(StringPool.Get(32608),
                                                 bpdSegment.Version);
            response[StringPool.Get(32622), 1] = statementAccount;
            transaction.ResponseSegments.Add(response);
        }

        [MethodImpl(MethodImplOptions.NoInlining)] private List<BACSwiftStatementLine> FillStatement(BACSwiftStatement statement, JToken movements)
        {

            List<BACSwiftStatementLine> lines = new List<BACSwiftStatementLine>();
            foreach (JToken movement in movements.Children())
            {
                BACSwiftStatementLine line = new BACSwiftStatementLine(statement);
                // ParseDate's nullable is unwrapped directly, so an unreadable date throws
                // InvalidOperationException, while an unreadable amount below throws
                // RecordException with its own message.
                line.EntryDate = Utilities.ParseDate(movement[StringPool.Get(32658)].ToString()).Value;
                // The value date is simply copied from the entry date.
                line.ValidityDate = line.EntryDate;

                // Each movement contributes exactly one purpose line.
                line.PurposeLines.Add(movement[StringPool.Get(32680)].ToString());
                Decimal? amount = Utilities.ParseDecimal( movement[StringPool.Get(32712)].ToString());
                if (!amount.HasValue)
                {
                    throw new RecordException( StringPool.Get(32734));
                }
                line.Amount = amount.Value;
                line.CurrencyCode = movement[StringPool.Get( 22976 )].ToString();

                line.TransactionType = StringPool.Get(32852);
                line.CustomerReference = StringPool.Get(32864);
                // Zero and positive amounts get code 51 and negative ones get 20: 0.00 gives 51
                // and -5.00 gives 20.
                line.BusinessTransactionCode = amount.Value >= 0 ? 51 : 20;

                // Inserting at index 0 reverses the reply order: movements A, B, C come out as C,
                // B, A.
                lines.Insert(0, line);
            }

            return lines;

        }

        [MethodImpl(MethodImplOptions.NoInlining)] protected override void ExecuteHKWPD(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction)
        {
            BACSegment orderSegment = transaction.OrderSegment;
            // If any of three optional order fields is set, the request aborts before anything is
            // fetched; each field has its own message.
            if ( orderSegment[StringPool.Get(15060), 1] != null)
            {
                throw new PairRecord( StringPool.Get(8610), StringPool.Get(32880));
            }
            if ( orderSegment[StringPool.Get(32960), 1] != null)
            {
                throw new PairRecord( StringPool.Get(8610), StringPool.Get(33020));
            }
            if ( orderSegment[StringPool.Get(33110), 1] != null)
            {
                throw new PairRecord( StringPool.Get(8610), StringPool.Get(33142));
            }

            BACSegment response = new BACSegment(StringPool.Get(33200)
                                                , bpdSegment.Version);
            // Segment version 4 selects MT536 and every other version selects MT535, which changes
            // how StatementOfHoldings records quantities.
            BACSwiftStatementOfHoldings.SwiftTypes swiftType = bpdSegment.Version == 4 ? 
                BACSwiftStatementOfHoldings.SwiftTypes.MT536
                : BACSwiftStatementOfHoldings.SwiftTypes.MT535;

            BACSwiftStatementOfHoldings pfShizzle = StatementOfHoldings( currentDoc, executingAccount, swiftType);
            response[StringPool.Get(33214), 1] = pfShizzle;
            transaction.ResponseSegments.Add(response);
            // An empty holdings list still returns the response segment, and the acknowledgement
            // then gets a second code-message pair under pool entry 32534, the code ExecuteHKKAZ
            // throws when there are no movements.
            if (pfShizzle.StatementOfHoldingsEntries.Count == 0)
            {
                transaction.Acknowledgement = Acknowledgement(StringPool.Get(12314),
                    new String[,] { { StringPool.Get(12320), StringPool.Get(17844) },
                    { StringPool.Get(32534), StringPool.Get(33252) }});
            }
            else
            {
                transaction.Acknowledgement = Acknowledgement(StringPool.Get(12314),
                    StringPool.Get(12320), StringPool.Get(17844));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)] private BACSwiftStatementOfHoldings StatementOfHoldings(HtmlDocument doc, BACAccount account, BACSwiftStatementOfHoldings.SwiftTypes swiftType)
        {
            String accountKey = getAccountKey(account.AccountNumber);
            if (String.IsNullOrEmpty(accountKey))
            {
                throw new PairRecord( StringPool.Get( 8610 ), StringPool.Get(32334));
            }
            BACSwiftStatementOfHoldings statementOfHoldings = new BACSwiftStatementOfHoldings(swiftType);
            // The page number is a fixed pooled value and the statement period is the current
            // local time.
            statementOfHoldings.PageNumber = StringPool.Get(33334);
            statementOfHoldings.StatementPeriod = DateTime.Now;

            statementOfHoldings.SafekeepingAccount = account.BankCode
                + StringPool.Get(6330)
                + account.AccountNumber;

            // This is the same request ProcessHKVVB sends per account for its IBAN balance.
            FormFields formFields = GetHiddenFields();
            formFields.Add( new FormField( StringPool.Get(28950)
                                , StringPool.Get(31986) ));
            formFields.Add( new FormField( StringPool.Get(29018)
                                , StringPool.Get(32022) ));
            formFields.Add( new FormField( StringPool.Get(32050)
                                , accountKey));
            formFields.Add( new FormField( StringPool.Get(32114)
                                , StringPool.Get(19804) ));
            currentDoc = Post( formFields,
                baseURL + StringPool.Get(32176));
            JToken j =  JsonConvert.DeserializeObject( currentDoc.Text ) as JToken;
            // If the holdings list is empty, the statement returns at once with no entries and
            // without SetFinalValue.
            JToken depotElements = j[StringPool.Get(29264)][StringPool.Get(29304)][StringPool.Get(32272)][StringPool.Get(33350)];
            if ( !depotElements.HasValues )
            {
                return statementOfHoldings;
            }

            foreach (JToken element in depotElements.Children())
            {
                var entry = new BACSwiftStatementOfHoldingsEntry(statementOfHoldings);

                entry.IdentificationOfSecurities = element[StringPool.Get(74)].ToString();

                Decimal? quantity = Utilities.ParseDecimal( element[StringPool.Get(33372)].ToString());
                if (!quantity.HasValue)
                {
                    throw new RecordException( StringPool.Get(33392));
                }

                // unitType is read for both SWIFT types, but only the MT535 branch uses it.
                String unitType = element[StringPool.Get(33444)][StringPool.Get(33468)].ToString();
                if (swiftType == BACSwiftStatementOfHoldings.SwiftTypes.MT535)
                {
                    BACSwiftStatementOfHoldingsSubentry sub = new BACSwiftStatementOfHoldingsSubentry();
                    // Comparing with pool entry 30196 picks the balance qualifiers: equal gives
                    // 33488 and 33512, anything else gives 33524 and 33536, and both cases use
                    // type 33500.
                    if (unitType.Equals( StringPool.Get(30196) ))
                    {
                        sub.SetBalance( StringPool.Get( 33488 )
                                        , StringPool.Get( 33500 )
                                        , StringPool.Get( 33512 )
                                        , quantity.Value);
                    }
                    else
                    {
                        sub.SetBalance( StringPool.Get( 33524 )
                                        , StringPool.Get( 33500 )
                                        , StringPool.Get( 33536 )
                                        , quantity.Value);
                    }

                    entry.AddSubentry(sub);
                }
                else
                {
                    // MT536 sets the quantity on the entry itself, with the same qualifier and
                    // type as the equal case of the MT535 branch.
                    entry.SecuritiesQualifier = StringPool.Get( 33488 );
                    entry.SecuritiesType = StringPool.Get(33500);
                    entry.SecuritiesQuantity = quantity.Value;
                }

                // The date is optional; DateTime.Parse uses the current culture and throws
                // FormatException on text it cannot read.
                String dataExecucao = element[StringPool.Get(33444)][StringPool.Get(33548)].ToString();
                if (!String.IsNullOrEmpty(dataExecucao))
                {
                    entry.DateOfPrice = DateTime.Parse(dataExecucao);
                }


                // The value is required and stored under the currency at pool entry 22996, which
                // ExecuteSepaTransfer also requires as the order currency.
                Decimal? value = Utilities.ParseDecimal( element[StringPool.Get(32308)].ToString());
                if (!value.HasValue)
                {
                    throw new RecordException( StringPool.Get(33570));
                }
                entry.SetValue( StringPool.Get(22996),
                               value.Value);

                // Unlike quantity and value, the market value has no HasValue check, so an
                // unreadable value throws InvalidOperationException at .Value; the average value
                // below behaves the same way.
                Decimal? marketValue = Utilities.ParseDecimal( element[StringPool.Get(33640)].ToString());
                entry.PricePerUnitQualifier = StringPool.Get(33662);
                entry.PricePerUnitAmount = marketValue.Value;

                String tipoDoPrecoCurrency = element[StringPool.Get(33444)][StringPool.Get(22976)].ToString();
                // One special currency value is replaced with pool entry 33680 for the unit price
                // and becomes null for the cost price; any other code is used as given.
                if (tipoDoPrecoCurrency.Equals( StringPool.Get(33674) ))
                {
                    entry.PricePerUnitCurrencyCode = StringPool.Get(33680);
                }
                else
                {
                    entry.PricePerUnitCurrencyCode = tipoDoPrecoCurrency;
                }

                String currencyPrec = tipoDoPrecoCurrency;
                Decimal? avgMarketValue = Utilities.ParseDecimal( element[StringPool.Get(33690)].ToString());
                entry.CostPriceValue = avgMarketValue.Value;
                entry.CostPriceCurrency = currencyPrec.Equals( StringPool.Get(33674) ) ? null : currencyPrec;

                // The code length picks the identifier: 6 characters fill WKN, 12 fill ISIN, and
                // any other length aborts the whole statement, dropping entries already built.
                String securitiesCode = element[StringPool.Get(3582)].ToString();
                if (securitiesCode.Length == 6)
                {
                    entry.WKN = element[StringPool.Get(3582)].ToString();
                }
                else if (securitiesCode.Length == 12)
                {
                    entry.ISIN = element[StringPool.Get( 3582 )].ToString();
                }
                else
                {
                    throw new PairRecord( StringPool.Get(8610), StringPool.Get(33716));
                }

                statementOfHoldings.StatementOfHoldingsEntries.Add(entry);
            }

            // The total is read from the same path ProcessHKVVB uses for the IBAN account balance,
            // and it must parse because .Value is taken unchecked.
            Decimal? totalValue = Utilities.ParseDecimal( j[StringPool.Get(29264)][StringPool.Get(29304)][StringPool.Get(32272)][StringPool.Get(32294)][StringPool.Get(32308)].ToString());
            statementOfHoldings.SetFinalValue(StringPool.Get(22996), totalValue.Value);

            return statementOfHoldings;
        }

        [MethodImpl(MethodImplOptions.NoInlining)] protected override void ExecuteHKCCS(BACSegment bpdSegment, BACAccount executingAccount, BACTransaction transaction, BACSepaMessage sepaMessage)
        {
            // Only the account, transaction and SEPA message are passed on; all transfer steps
            // happen in ExecuteSepaTransfer.
            ExecuteSepaTransfer( executingAccount , transaction , sepaMessage );
        }

        [MethodImpl(MethodImplOptions.NoInlining)] private void ExecuteSepaTransfer(BACAccount account, BACTransaction transaction, BACSepaMessage sepaMessage)
        {
            // find accountkey early on, rather than downloading other stuff for nothing and then crash
            String accountKey = getAccountKey(account.AccountNumber);
            if (String.IsNullOrEmpty(accountKey))
            {
                throw new PairRecord( StringPool.Get( 8610 ), StringPool.Get(32334));
            }
            FormFields formFields = GetHiddenFields();
            formFields.Add( new FormField( StringPool.Get(28950)
                                , StringPool.Get(31108) ));
            formFields.Add( new FormField( StringPool.Get(29018)
                                , StringPool.Get(33758) ));
            formFields.Add( new FormField( StringPool.Get(32050)
                                , accountKey));

            // This first request fetches the stored payee data for the account, and its IBAN and
            // BIC are checked against the order before anything is submitted.
            currentDoc = Post( formFields,
                baseURL + StringPool.Get(33798));

            JToken j =  JsonConvert.DeserializeObject( currentDoc.Text ) as JToken;
            String paymentEuro = j[StringPool.Get(29264)][StringPool.Get(29304)][StringPool.Get(33898)][StringPool.Get(31590)].ToString();
            String paymentEuroBIC = j[StringPool.Get( 29264 )][StringPool.Get( 29304 )][StringPool.Get( 33898 )][StringPool.Get(33932)].ToString();

            // Only the first order of the SEPA message is read and submitted.
            BACSepaOrder order = sepaMessage.Orders[0];
            // The IBAN must match exactly. The BIC is compared only when the order supplies one,
            // so an empty BIC skips that check.
            if(paymentEuro != order.ToAccount.IBAN || 
                (!String.IsNullOrEmpty( order.ToAccount.BIC ) && order.ToAccount.BIC != paymentEuroBIC ))
            {
                throw new PairRecord( StringPool.Get( 8610 ), StringPool.Get(33942));
            }
            else if (order.Amount <= 0)
            {
                throw new PairRecord( StringPool.Get( 8610 ), StringPool.Get(34084));
            }
            else if (String.IsNullOrEmpty( order.Purpose ))
            {
                throw new PairRecord( StringPool.Get( 8610 ), StringPool.Get(34172));
            }

            // The amount is converted with ToString() and no format or culture argument, before
            // the currency and purpose-length checks that can still reject the order.
            String paymentEuroAmount = order.Amount.ToString();
            // The checks run in a fixed order: payee, amount above zero, non-empty purpose,
            // currency equal to pool entry 22996, then a purpose of at most 54 characters. A
            // 55-character purpose therefore fails only after all the other checks pass.
            if (order.CurrencyCode != StringPool.Get(22996))
            {
                throw new PairRecord( StringPool.Get( 8610 ), StringPool.Get(34260));
            }
            else if (order.Purpose.Length > 54)
            {
                throw new PairRecord( StringPool.Get( 8610 ), StringPool.Get(34314));
            }

            // and post for transaction
            formFields = GetHiddenFields();
            formFields.Add( new FormField( StringPool.Get(28950)
                                 , StringPool.Get(34436) ));
            formFields.Add( new FormField( StringPool.Get(29018)
                                 , StringPool.Get(34474) ));
            // The account is sent under key 34492 here, not under the 32050 used in the lookup
            // request above.
            formFields.Add( new FormField( StringPool.Get(34492)
                                 , accountKey));
            formFields.Add( new FormField( StringPool.Get(34564)
                                 , paymentEuroAmount));
            formFields.Add( new FormField( StringPool.Get(34620)
                                 , order.Purpose));
            currentDoc = Post( formFields,
                baseURL + StringPool.Get(34676));

            var sessionObj = (JsonConvert.DeserializeObject( currentDoc.Text ) as JToken);
            JToken error = sessionObj[StringPool.Get(29264)][StringPool.Get(29272)];
            if (error != null)
            {
                throw new PairRecord( StringPool.Get(10624), error[StringPool.Get(29286)].ToString());
            }
            else
            {
                String balance = sessionObj[StringPool.Get(29264)]
                    [StringPool.Get( 29304 )][StringPool.Get(34764)].ToString();
                // A status equal to pool entry 30196 gives the acknowledgement with 13098 and
                // 19070; any other value, including empty, gives 10624 and 12618, and neither case
                // throws.
                if (!String.IsNullOrEmpty(balance) && balance.Equals(StringPool.Get(30196) ))
                {
                    transaction.Message.Acknowledgement = Acknowledgement(StringPool.Get(12498),
                        StringPool.Get(13098),
                        StringPool.Get( 19070 ));
                }
                else
                {
                    transaction.Message.Acknowledgement = Acknowledgement(StringPool.Get(12498),
                        StringPool.Get(10624),
                        StringPool.Get(12618));
                }
            }
        }
    }

}
