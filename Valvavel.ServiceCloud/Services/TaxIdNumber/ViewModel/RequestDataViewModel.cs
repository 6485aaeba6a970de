using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Valvavel.ServiceCloud.Services.TaxIdNumber.Contracts;
using Valvavel.ServiceCloud.Services.TaxIdNumber.Model;
using Valvavel.ServiceCloud.Services.TaxIdNumber.Properties;

namespace Valvavel.ServiceCloud.Services.TaxIdNumber.ViewModel
{
    /// <summary>View Model for the UStIDRequestData DataRecord</summary>
    /// <summary xml:lang="de">View Model für den UStIDRequestData Datacontainer</summary>
    public class RequestDataViewModel : ViewModelBase, IDataErrorInfo, IRequestDataViewModel, IDisposable
    {

        #region Color Definition

        /// <summary>
        /// StateColorError and BackColorError are both red, and the error branches use either one
        /// for backgrounds. Color.Empty elsewhere means no override, so the control keeps its
        /// default colour.
        /// </summary>
        private static readonly Color BackColorError = Color.Red;
        private static readonly Color FontColorError = Color.White;
        private static readonly Color StateColorError = Color.Red;
        private static readonly Color StateColorValid = Color.Green;

        #endregion Color Definition

        #region Private Fields

        private string _pageTitle;
        private bool _certificateButtonVisible;
        private readonly Repository _repository;
        private TaxIdResultCode _resultCode;
        private bool _resultPrint;
        private Color _textColorOwnTaxId;
        private Color _textColorRequestTaxId;
        private Color _textColorCompanyName;
        private Color _textColorCity;
        private Color _textColorZipCode;
        private Color _textColorStreet;
        private Color _backColorOwnTaxId;
        private Color _backColorRequestTaxId;
        private Color _backColorCompanyName;
        private Color _backColorCity;
        private Color _backColorZipCode;
        private Color _backColorStreet;
        private Color _stateColorOwnTaxId;
        private Color _stateColorRequestTaxId;
        private Color _stateColorCompanyName;
        private Color _stateColorCity;
        private Color _stateColorZipCode;
        private Color _stateColorStreet;
        /// <summary>
        /// The info text, the mandatory label and the Check button start shown and enabled, while
        /// Certificate starts hidden.
        /// </summary>
        private bool _validationErrorInfoTextVisible = true;
        private bool _mandatoryFieldInfoLabelVisible = true;
        private bool _checkTaxIdButtonEnable = true;
        private RequestData _requestData = new RequestData();
        private IList<ILegalForm> _listLegalForm = new List<ILegalForm>();
        private string _resultOwnTaxId = string.Empty;
        private string _resultRequestTaxId = string.Empty;
        private DateTime _resultDateRequest = DateTime.Today;
        private DateTime _resultTimeRequest = DateTime.Now;
        private string _resultCompanyName = string.Empty;
        private string _resultCity = string.Empty;
        private string _resultZipCode = string.Empty;
        private string _resultStreet = string.Empty;
        private DateTime _resultValidFromDate = DateTime.Today;
        private DateTime _resultValidUntilDate = DateTime.Now;
        /// <summary>
        /// Starts as "" so Error does not return null before the first validation.
        /// </summary>
        private string _lastError = "";

        #endregion Private Fields

        #region Constructor

        /// <summary>
        /// The repository must not be null, because LoadData reads from it immediately.
        /// </summary>
        public RequestDataViewModel(Repository repository)
        {
            _repository = repository;
            _pageTitle = Resources.PageTitle_RequestData_Adjust;
            // Sets the initial button and info-text state. LoadData follows so the legal form list
            // matches the stored request.
            InitRequestDatePage();
            LoadData();

            // Subscribed last, after the page state and data are in place. Through this handler
            // the repository keeps a reference to this instance until Dispose removes it.
            Repository.CheckTaxIdNumberCompleted += OnCheckTaxIdNumberCompleted;
        }

        #endregion Constructor

        #region Public Properties

        /// <summary>
        /// Holds the message of whichever column the indexer checked last, not a summary of all
        /// fields. It is "" until the first check and after any column without a message.
        /// </summary>
        public string Error
        {
            get
            {
                return _lastError;
            }
        }

        /// <summary>
        /// Validation here is not read-only. Each Check method rewrites result texts and colours,
        /// and in Wizard mode may write an error text into the input field itself, which raises
        /// further property notifications. Only the six listed column names are checked. Any other
        /// name yields "" and also overwrites the message that Error returns.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                string result = null;
                switch (columnName)
                {
                    case "OwnTaxId":
                        result = CheckOwnTaxId();
                        break;
                    case "RequestTaxId":
                        result = CheckRequestTaxId();
                        break;
                    case "CompanyName":
                        result = CheckCompanyName();
                        break;
                    case "City":
                        result = CheckCity();
                        break;
                    case "ZipCode":
                        result = CheckZipCode();
                        break;
                    case "Street":
                        result = CheckStreet();
                        break;
                }

                _lastError = result ?? "";
                return _lastError;
            }
        }

        #endregion Public Properties

        #region Private Method

        /// <summary>
        /// Check the validation of OwnTaxId and submission of a notation error.
        /// If state OwnTaxId is invalid or valid, it changes the state color, the int result and the backcolor of the result area.
        /// </summary>
        /// <summary xml:lang="de">
        /// Überprüfung der Gültigkeit der OwnTaxId und Rückgabe einer eventuelle Notationsfehlermeldung an GUI.
        /// Wenn der Z. USt.-IdNr Zustand invalid oder valid ist, so wird die StatusFarbe, das Abfrageergebnis sowie die Ergebnisdarstellungshintergrundfarbe entsprechend sein Zustand angepast.
        /// </summary>
        /// <returns>Fehlermeldung wenn eine der Eingabe nicht in Ordnung ist</returns>
        private string CheckOwnTaxId()
        {
            string err = null;
            // Cleared first so the early Wizard return leaves no result text from a previous
            // check.
            ResultOwnTaxId = string.Empty;

            // In Standalone mode an empty field is not an error here. It falls through and is
            // coloured by the service result alone.
            if (string.IsNullOrEmpty(OwnTaxId) || OwnTaxId.Equals(Resources.ValidationError_UStId))
            {
                if (Repository.WizardMode == TaxIdDialogMode.Wizard)
                {
                    err = Resources.ValidationError_UStId;
                    // In Wizard mode the error text itself becomes the field's content, so the
                    // hint appears inside the box. The Equals test above recognises this
                    // placeholder on the next pass and keeps reporting it instead of checking its
                    // notation. No "DE" is prepended, because the setter only does that in
                    // Standalone mode.
                    OwnTaxId = err;
                    ColorOwnTaxId = StateColorError;
                    return err;
                }
            }

            // The placeholder is excluded so it is never reported as a notation error on top of
            // the empty-field message.
            if (!string.IsNullOrEmpty(OwnTaxId) && !OwnTaxId.Equals(Resources.ValidationError_UStId) &&
                 Helper.CheckTaxIdNotation(OwnTaxId) != TaxIdStructureCheckResult.Ok)
            {
                err = Resources.ValidationError_UStId_Structure;
                ResultOwnTaxId = err;
                StateColorOwnTaxId = StateColorError;
                // A notation error always turns the state indicator red. The red background and
                // white text appear only if the service also reported this number as faulty.
                BackColorOwnTaxId = Repository.IsOwnTaxIdNumberResultError ? BackColorError : Color.Empty;
                ColorOwnTaxId = Repository.IsOwnTaxIdNumberResultError ? FontColorError : Color.Empty;
            }
            else if (Repository.IsOwnTaxIdNumberResultError)
            {
                err = Resources.ResultState_UStId_Error;
                // Before a request is answered (NotSubmitted) the colours turn red, but no result
                // text is shown.
                ResultOwnTaxId = ResultCode == TaxIdResultCode.NotSubmitted ? string.Empty : err;
                StateColorOwnTaxId = StateColorError;
                BackColorOwnTaxId = BackColorError;
                ColorOwnTaxId = FontColorError;
            }
            else if (ResultCode == TaxIdResultCode.ValidIdNumber || Repository.IsQualifiedParticleResultError)
            {
                ResultOwnTaxId = Resources.ResultState_UStId_Valid;
                StateColorOwnTaxId = StateColorValid;
                BackColorOwnTaxId = Color.Empty;
                ColorOwnTaxId = Color.Empty;
            }
            else
            {
                ResultOwnTaxId = string.Empty;
                StateColorOwnTaxId = Color.Empty;
                BackColorOwnTaxId = Color.Empty;
                ColorOwnTaxId = Color.Empty;
            }

            return err;
        }

        /// <summary>
        /// Check the validation of RequestTaxId and submission of a notation error
        /// If state RequestTaxId is invalid or valid, it changes StateColor, ResultInfo and Backcolor of the results of hat accordante state.
        /// </summary>
        /// <summary xml:lang="de">
        /// Überprüfung der Gültigkeit der RequestTaxId und Rückgabe an eventuelle Notationsfehlermeldung an GUI.
        /// Wenn Z. USt.-IdNr Zustand invalid oder valid ist, so wird die StatusFarbe, das Abfrageergebnis, sowie die Ergebnisdarstellungshintergrundfarbe entsprechend sein Zustand angepast.
        /// </summary>
        /// <returns>Error message if one of the input isn't in order</returns>
        private string CheckRequestTaxId()
        {
            // Same rules as CheckOwnTaxId, applied to the partner's number and to
            // Repository.IsRequestTaxIdNumberResultError.
            string err = null;

            ResultRequestTaxId = string.Empty;
            if (string.IsNullOrEmpty(RequestTaxId) || RequestTaxId.Equals(Resources.ValidationError_UStId))
            {
                if (Repository.WizardMode == TaxIdDialogMode.Wizard)
                {
                    err = Resources.ValidationError_UStId;
                    RequestTaxId = err;
                    ColorRequestTaxId = StateColorError;
                    return err;
                }
            }

            if (!string.IsNullOrEmpty(RequestTaxId) && !RequestTaxId.Equals(Resources.ValidationError_UStId) &&
                Helper.CheckTaxIdNotation(RequestTaxId) != TaxIdStructureCheckResult.Ok)
            {
                err = Resources.ValidationError_UStId_Structure;
                ResultRequestTaxId = err;
                StateColorRequestTaxId = StateColorError;
                BackColorRequestTaxId = Repository.IsRequestTaxIdNumberResultError ? BackColorError : Color.Empty;
                ColorRequestTaxId = Repository.IsRequestTaxIdNumberResultError ? FontColorError : Color.Empty;
            }
            else if (Repository.IsRequestTaxIdNumberResultError)
            {
                err = Resources.ResultState_UStId_Error;
                ResultRequestTaxId = ResultCode == TaxIdResultCode.NotSubmitted ? string.Empty : err;
                StateColorRequestTaxId = StateColorError;
                BackColorRequestTaxId = BackColorError;
                ColorRequestTaxId = FontColorError;
            }
            else if (ResultCode == TaxIdResultCode.ValidIdNumber || Repository.IsQualifiedParticleResultError)
            {
                ResultRequestTaxId = Resources.ResultState_UStId_Valid;
                StateColorRequestTaxId = StateColorValid;
                BackColorRequestTaxId = Color.Empty;
                ColorRequestTaxId = Color.Empty;
            }
            else
            {
                ResultRequestTaxId = string.Empty;
                StateColorRequestTaxId = Color.Empty;
                BackColorRequestTaxId = Color.Empty;
                ColorRequestTaxId = Color.Empty;
            }

            return err;
        }

        /// <summary>
        /// Check the validation of Company name and return an error message.  
        /// If the state CompanyName isn't VALID or isn't NO_CORRECT, it renders the error message for the valid.  
        /// If the state companyName isn't VALID, NO_CORRECT or INVALID, it sets the attribute with codierung error, otherwise, it clears all attributes. 
        /// </summary>
        /// <summary xml:lang="de">
        /// Überprüfung der Firmennamen und Rückgabe an Fehlermeldung.
        /// Falls der Firmename Zustand ist nicht Valide und nicht Korrekt, so wird eine Fehleritätsmeldung für das Gültigkeit abgefertigt.
        /// Wenn das Firmename Zustand nicht Valide, nicht Korrekt, oder nicht Ungültig lautet, so werden die Attributen für einen fehlerhaften Codierung gesetzt, anderenfalls sind alle Attributen gelöscht.
        /// </summary>
        /// <returns>Fehlermeldung für Validität</returns>
        private string CheckCompanyName()
        {
            string err = null;
            if (string.IsNullOrEmpty(CompanyName) || CompanyName.Equals(Resources.ValidationError_CompanyName))
            {
                if (Repository.WizardMode == TaxIdDialogMode.Wizard)
                {
                    err = Resources.ValidationError_CompanyName;
                    CompanyName = err;
                    ColorCompanyName = StateColorError;
                    return err;
                }
            }

            // Once the name is non-empty, only the field state from the service decides the
            // colours. The entered text itself is not checked further.
            if (Repository.ResultData.ResultCompanyName == TaxIdResultFieldState.Valid)
            {
                StateColorCompanyName = StateColorValid;
                BackColorCompanyName = Color.Empty;
                ColorCompanyName = Color.Empty;
            }
            else if (Repository.ResultData.ResultCompanyName != TaxIdResultFieldState.Valid &&
               Repository.ResultData.ResultCompanyName != TaxIdResultFieldState.ResultOfEstimation &&
                    !string.IsNullOrEmpty(ResultCompanyName))
            {
                // The service's state text is replaced by a fixed resource message, which is also
                // returned as the binding error. The next check then sees a non-empty
                // ResultCompanyName and stays in this branch.
                err = Resources.ResultState_CompanyName_Error;
                ResultCompanyName = err;
                StateColorCompanyName = StateColorError;
                BackColorCompanyName = BackColorError;
                ColorCompanyName = FontColorError;
            }
            else if (Repository.ResultData.ResultCompanyName != TaxIdResultFieldState.Valid &&
                Repository.ResultData.ResultCompanyName != TaxIdResultFieldState.ResultOfEstimation &&
                    string.IsNullOrEmpty(ResultCompanyName))
            {
                // Reached when the state is neither Valid nor ResultOfEstimation but no text is
                // present, e.g. after ClearAllStateFields. The indicator is blank while the box
                // stays red with white text.
                StateColorCompanyName = Color.Empty;
                BackColorCompanyName = StateColorError;
                ColorCompanyName = FontColorError;
            }
            else
            {
                // ResultOfEstimation ends here. Its text is cleared and the field shows no
                // colours, like an untouched field.
                ResultCompanyName = string.Empty;
                StateColorCompanyName = Color.Empty;
                BackColorCompanyName = Color.Empty;
                ColorCompanyName = Color.Empty;
            }

            return err;
        }

        /// <summary>
        /// Check the validation of city and return an error message.
        /// If the city state isn't VALID or isn't NO_CORRECT, it renders the error message for the validity.
        /// If the city state isn't VALID, NO_CORRECT or INVALID, it sets the attributes with coding error, otherwise, it clears all attributes.
        /// </summary>
        /// <summary xml:lang="de">
        /// Überprüfung der Stadt und Rückgabe an Fehlermeldung.
        /// Falls der Stadt Zustand ist nicht Valide und nicht Korrekt, so wird eine Fehleritätsmeldung für das Gültigkeit abgefertigt.
        /// Wenn der Stadt Zustand nicht Valide, nicht Korrekt, oder nicht Ungültig lautet, so werden die Attributen für einen fehlerhaften Codierung gesetzt, anderenfalls sind alle Attributen gelöscht.
        /// </summary>
        /// <returns>Fehlermeldung für Validität</returns>
        private string CheckCity()
        {
            string err = null;
            if (string.IsNullOrEmpty(City) || City.Equals(Resources.ValidationError_City))
            {
                if (Repository.WizardMode == TaxIdDialogMode.Wizard)
                {
                    err = Resources.ValidationError_City;
                    City = err;
                    ColorCity = StateColorError;
                    return err;
                }
            }

            if (Repository.ResultData.ResultCity == TaxIdResultFieldState.Valid)
            {
                StateColorCity = StateColorValid;
                BackColorCity = Color.Empty;
                ColorCity = Color.Empty;
            }
            else if (Repository.ResultData.ResultCity != TaxIdResultFieldState.Valid &&
                     Repository.ResultData.ResultCity != TaxIdResultFieldState.ResultOfEstimation &&
                     !string.IsNullOrEmpty(ResultCity))
            {
                // Unlike the company name, the service's own state text for the city is returned
                // as the binding error.
                err = ResultCity;
                StateColorCity = StateColorError;
                BackColorCity = BackColorError;
                ColorCity = FontColorError;
            }
            else if (Repository.ResultData.ResultCity != TaxIdResultFieldState.Valid &&
                     Repository.ResultData.ResultCity != TaxIdResultFieldState.ResultOfEstimation &&
                     string.IsNullOrEmpty(ResultCity))
            {
                // As with the company name, a non-valid state without text gives a red box with a
                // blank indicator.
                StateColorCity = Color.Empty;
                BackColorCity = BackColorError;
                ColorCity = FontColorError;
            }
            else
            {
                ResultCity = string.Empty;
                StateColorCity = Color.Empty;
                BackColorCity = Color.Empty;
                ColorCity = Color.Empty;
            }

            return err;
        }

        /// <summary>
        /// Check the validation of ZipCode and return an error message.
        /// If the ZipCode state isn't VALID or isn't NO_CORRECT, it renders the error message for ZipCode state. 
        /// If the ZipCode state isn't VALID, NO_CORRECT or INVALID, it sets the attributes with coding error, otherwise, it clears all attributes.
        /// </summary>
        /// <summary xml:lang="de">
        /// Überprüfung der Postleitzahl und Rückgabe an Fehlermeldung
        /// Falls der Postleitzahl Zustand ist nicht Valide und nicht Korrekt, so wird eine Fehleritätsmeldung für das Gültigkeit abgefertigt.
        /// Wenn der Postleitzahl Zustand nicht Valide, nicht Korrekt, oder nicht Ungültig lautet, so werden die Attributen für einen fehlerhaften Codierung gesetzt, anderenfalls sind alle Attributen gelöscht.
        /// </summary>
        /// <returns>Fehlermeldung für Validität</returns>
        private string CheckZipCode()
        {
            string err = null;
            // Zip code and street are optional. They have no empty-input check and no Wizard
            // placeholder, and they are not part of AllMandatoryFieldsSetAndValid.
            if (Repository.ResultData.ResultZipCode == TaxIdResultFieldState.Valid)
            {
                StateColorZipCode = StateColorValid;
                BackColorZipCode = Color.Empty;
                ColorZipCode = Color.Empty;
            }
            else if (Repository.ResultData.ResultZipCode != TaxIdResultFieldState.Valid &&
                Repository.ResultData.ResultZipCode != TaxIdResultFieldState.ResultOfEstimation &&
                    !string.IsNullOrEmpty(ResultZipCode))
            {
                // The service's state text is returned as the binding error.
                err = ResultZipCode;
                StateColorZipCode = StateColorError;
                BackColorZipCode = BackColorError;
                ColorZipCode = FontColorError;
            }
            else
            {
                // A non-valid state without text ends here and is shown uncoloured, unlike company
                // name and city. Because ServerResponseToProperty leaves the text empty for
                // QualifiedNonParticle, that state lands in this branch.
                ResultZipCode = string.Empty;
                StateColorZipCode = Color.Empty;
                BackColorZipCode = Color.Empty;
                ColorZipCode = Color.Empty;
            }

            return err;
        }

        /// <summary>
        /// Check the validation of street and return an error message.
        /// If the street state isn't VALID or isn't NO_CORRECT, it renders the error message for the validity.
        /// If the street state isn't VALID, NO_CORRECT or INVALID, it sets the attributes with coding error, otherwise, it clears all attributes.
        /// </summary>
        /// <summary xml:lang="de">
        /// Überprüfung der Straße und Rückgabe an Fehlermeldung
        /// Falls der Straße Zustand ist nicht Valide und nicht Korrekt, so wird eine Fehleritätsmeldung für das Gültigkeit abgefertigt.
        /// Wenn der Straße Zustand nicht Valide, nicht Korrekt, oder nicht Ungültig lautet, so werden die Attributen für einen fehlerhaften Codierung gesetzt, anderenfalls sind alle Attributen gelöscht.
        /// </summary>
        /// <returns>Fehlermeldung für Validität</returns>
        private string CheckStreet()
        {
            string err = null;
            // Same rules as CheckZipCode, applied to the street.
            if (Repository.ResultData.ResultStreet == TaxIdResultFieldState.Valid)
            {
                StateColorStreet = StateColorValid;
                BackColorStreet = Color.Empty;
                ColorStreet = Color.Empty;
            }
            else if (Repository.ResultData.ResultStreet != TaxIdResultFieldState.Valid &&
                Repository.ResultData.ResultStreet != TaxIdResultFieldState.ResultOfEstimation &&
                    !string.IsNullOrEmpty(ResultStreet))
            {
                err = ResultStreet;
                StateColorStreet = StateColorError;
                // StateColorError is the same red as BackColorError, so the box matches the other
                // fields' error background.
                BackColorStreet = StateColorError;
                ColorStreet = FontColorError;
            }
            else
            {
                ResultStreet = string.Empty;
                StateColorStreet = Color.Empty;
                BackColorStreet = Color.Empty;
                ColorStreet = Color.Empty;
            }

            return err;
        }

        internal void OnCheckTaxIdNumberCompleted(object sender, EventArgs args)
        {
            // Must run before the button flags below. Each input setter that receives a changed
            // value calls EnableCheckAndDisableCertificateButton, which enables Check and hides
            // Certificate again. Setting the flags first would let those calls undo them.
            ServerResponseToProperty();
            PageTitle = Resources.PageTitle_RequestData_Result;
            ValidationErrorInfoTextVisible = false;
            CheckTaxIdButtonEnable = false;

            // A faulty tax ID, or a missing or malformed mandatory field, keeps Certificate
            // hidden. The address result texts just loaded are cleared again, while the tax ID
            // results and ResultCode remain.
            if (Repository.IsRequestTaxIdNumberResultError ||
                Repository.IsOwnTaxIdNumberResultError ||
                !AllMandatoryFieldsSetAndValid)
            {
                CertificateButtonVisible = false;
                ClearAllStateFields(false);
                // In Wizard mode the label keeps whatever visibility it had before the answer
                // arrived.
                if (Repository.WizardMode == TaxIdDialogMode.Standalone)
                {
                    MandatoryFieldInfoLabelVisible = true;
                }
            }
            else
            {
                // Certificate is offered both with and without deviations in the other fields. The
                // only difference is the mandatory-field label, which Wizard mode leaves untouched
                // when the repository reports any result error.
                if (Repository.IsAnyResultError)
                {
                    CertificateButtonVisible = true;
                    if (Repository.WizardMode == TaxIdDialogMode.Standalone)
                    {
                        MandatoryFieldInfoLabelVisible = false;
                    }
                }
                else
                {
                    CertificateButtonVisible = true;
                    MandatoryFieldInfoLabelVisible = false;
                }
            }
        }

        /// <summary>
        /// RequestTaxId reads from _requestData, so it must be assigned before the legal forms are
        /// loaded for the stored number.
        /// </summary>
        private void LoadData()
        {
            _requestData = Repository.RequestData;
            GetMemberStateLegalForm();
        }

        /// <summary>
        /// Get a list of MemberStateLegalForm from XML file depends on the country code
        /// </summary>
        /// <summary xml:lang="de"> Holt eine String Liste des Bezeichnungs für eine Mitgliedsstaat Rechtsform aus der XMLDatei, je nach Länder Code.</summary>
        private void GetMemberStateLegalForm()
        {
            // The country code is the first two characters, e.g. "DE123456789" gives "DE". Values
            // of two characters or fewer, including empty and null, are passed on unchanged.
            var countryCode = RequestTaxId;
            if (!string.IsNullOrEmpty(RequestTaxId) && RequestTaxId.Length > 2)
            {
                countryCode = RequestTaxId.Substring(0, 2);
            }

            // The old list is emptied in place before it is replaced, so any holder of the
            // previous instance sees it empty.
            _listLegalForm.Clear();
            LegalFormList = Helper.ReadCountryLegalForm(countryCode);
        }

        /// <summary>
        /// Convert Sever response to the corresponding property and than this value will be set as Model property.   
        /// This method will make these processing for the all field on the request result.  
        /// Moreover, it will change the state color and the background color of result area. <br />
        /// I.e. the value color for THEIR_TAXForInformation is red and for VALID it is green. <br />
        /// I guess that it is on the wrong place why  this functionality is more like a Model functionality.
        /// In this case we create a "Fat" controller.
        /// </summary>
        /// <summary xml:lang="de"> 
        /// Die Serverantwort konvertieren an die entsprechende Property und anschließend wird diese Wert für Model property gesetzt.  
        /// Diese methode wird diese Verarbeitung für die alle Feld des Abfrageresultats durchführen. <br />
        /// Darüber hinaus, wird diese methode die Statusfarbe und die Hintergrundfarbe des Ergebnisdarstellung ändern. <br />
        /// I.e. Z. Firma hat im THEIR_TAXForInformation Zustand die Statusfarbe rot und im VALID Zustand die Farbe grün. <br />
        /// Ich denke das diese Funktionalität ist im falschen Bereich, da diese Funktionalität ist wahrscheinlicher eine Model Funktionalität. 
        /// In diese Fall habe wir einen Fat Controller geschaffen.
        /// </summary>
        private void ServerResponseToProperty()
        {
            // Copies the repository's request and result into the bindable properties. The inputs
            // go through their setters, so in Standalone mode OwnTaxId gets the "DE" prefix if it
            // is missing. RequestTaxId is trimmed and reloads the legal forms, and every input
            // whose value differs resets the buttons.
            var requestData = Repository.RequestData;
            var resultData = Repository.ResultData;

            OwnTaxId = requestData.OwnTaxId;
            RequestTaxId = requestData.RequestTaxId;
            CompanyName = requestData.CompanyName;
            Street = requestData.Street;
            City = requestData.City;
            ZipCode = requestData.ZipCode;
            Print = requestData.Print;
            ResultCode = resultData.ResultCode;
            ResultRequestDate = resultData.ResultRequestDate;
            ResultRequestTime = resultData.ResultRequestTime;
            ResultCompanyName = Repository.StateInfoText(resultData.ResultCompanyName);
            // QualifiedNonParticle yields an empty text for street and zip code, so CheckStreet
            // and CheckZipCode show those fields uncoloured. Company name and city get no such
            // exception and go through StateInfoText for every state.
            ResultStreet = resultData.ResultStreet == TaxIdResultFieldState.QualifiedNonParticle ? string.Empty : Repository.StateInfoText(resultData.ResultStreet);
            ResultZipCode = resultData.ResultZipCode == TaxIdResultFieldState.QualifiedNonParticle ? string.Empty : Repository.StateInfoText(resultData.ResultZipCode);
            ResultCity = Repository.StateInfoText(resultData.ResultCity);
            ResultValidFromDate = resultData.ResultValidFromDate;
            ResultValidUntilDate = resultData.ResultValidUntilDate;
        }

        /// <summary>
        /// Clear all state fields for the new request result.  
        /// If the parameter to true then all ResultTaxId's are also clear. 
        /// </summary>
        /// <summary xml:lang="de">
        /// Zustandsfelder werden löschen für die neue AbfrageResultat.  
        /// Wann der Parameter auf true gesetzt ist so wird die Zustandsfelder von Z. Usd.IdNr auch gelöscht.  
        /// </summary>
        /// <param name="clearTaxIdStateFields">Flag to clear own and request tax id state fields</param>
        private void ClearAllStateFields(bool clearTaxIdStateFields)
        {
            //clear own- and requesttaxid state fields
            if (clearTaxIdStateFields)
            {
                // NotSubmitted also keeps CheckOwnTaxId and CheckRequestTaxId from showing their
                // error text until a new answer arrives.
                ResultCode = TaxIdResultCode.NotSubmitted;
                ResultOwnTaxId = string.Empty;
                ResultRequestTaxId = string.Empty;
            }
            //clear all state fields
            ResultCompanyName = string.Empty;
            // Only the displayed texts are cleared; the field states in ResultData stay. The next
            // check of company name or city can therefore take the branch for a non-valid state
            // without text.
            ResultStreet = string.Empty;
            ResultZipCode = string.Empty;
            ResultCity = string.Empty;
        }

        /// <summary>
        /// Enables the 'Check' button, shows the mandatory field info and hides the 'Certificate' button.
        /// </summary>
        private void EnableCheckAndDisableCertificateButton()
        {
            // Called by every input setter on a real change. Any edit invalidates the last result,
            // so Check is enabled again and Certificate stays hidden until a new answer arrives.
            CheckTaxIdButtonEnable = true;
            MandatoryFieldInfoLabelVisible = true;
            CertificateButtonVisible = false;
        }

        #endregion Private Method

        #region Interface implementation

        /// <summary>
        /// Implements the request data page object of Model interface.
        /// </summary>
        /// <summary xml:lang="de">Ausfüllung der Anfrage-Datencontainer Seitenobjkekt vom Modell Schittstelle notwendige methoden für einen Model View (MVC) Band.</summary>

        #region Private Properties

        private Repository Repository
        {
            get
            {
                return _repository;
            }
        }

        #endregion

        /// <summary>
        /// Initializes the request data page. Shows valid information and error button 'Check' inactive and certificate 
        /// button invisible.
        /// </summary>
        /// <summary xml:lang="de">Initialisiert die Anfragedatenseite. Lässt die Gültigkeitsinformationen und Fehlerknöpfe erscheinen. Certifikatknopf wird unsichtbar und die Überprüfungsknopf deaktiviert.</summary>
        public void InitRequestDatePage()
        {
            // Certificate starts hidden, so it can only appear after OnCheckTaxIdNumberCompleted.
            ValidationErrorInfoTextVisible = true;
            CertificateButtonVisible = false;
            CheckTaxIdButtonEnable = true;
        }

        /// <summary>
        /// OwnTaxId and LegalForm are left as they are; only the partner data and the results are
        /// reset. Each setter that sees a changed value re-enables Check.
        /// </summary>
        public void ClearAllDataFields()
        {
            var requestData = new RequestData();
            var resultData = new ResultData();

            RequestTaxId = requestData.RequestTaxId;
            CompanyName = requestData.CompanyName;
            Street = requestData.Street;
            City = requestData.City;
            ZipCode = requestData.ZipCode;
            Print = requestData.Print;
            ResultCode = resultData.ResultCode;
            ResultRequestDate = resultData.ResultRequestDate;
            ResultRequestTime = resultData.ResultRequestTime;
            // Result texts come from StateInfoText with the default field states rather than being
            // set to empty, and without the QualifiedNonParticle exception.
            ResultCompanyName = Repository.StateInfoText(resultData.ResultCompanyName);
            ResultStreet = Repository.StateInfoText(resultData.ResultStreet);
            ResultZipCode = Repository.StateInfoText(resultData.ResultZipCode);
            ResultCity = Repository.StateInfoText(resultData.ResultCity);
            ResultValidFromDate = resultData.ResultValidFromDate;
            ResultValidUntilDate = resultData.ResultValidUntilDate;
            ResultOwnTaxId = string.Empty;
            ResultRequestTaxId = string.Empty;
        }

        /// <summary>
        /// Initiates a request to PrüfDaVG service to validate the given UstId.
        /// </summary>
        /// <summary xml:lang="de">Bewirkt eine Abfrage an den PrüfDaVG Dienst um eine gegebene UStId zu überprüfen.</summary>
        public void CheckTaxIdNumber()
        {
            // Print is written into _requestData before the call, so the request sent carries the
            // flag. Check always sends false; ordering the certificate always sends true.
            Print = false;
            Repository.CheckTaxIdNumberAsync(_requestData);
        }

        /// <summary>
        /// Initiates a request to PrüfDaVG service to validate the given UstId and 
        /// print the certificate with the result.
        /// </summary>
        /// <summary xml:lang="de">Bewirkt eine Abfrage an den PrüfDaVG Dienst um eine gegebene UStId zu überprüfen und die Bestätigung druck.</summary>
        public void OrderCertificationDocument()
        {
            Print = true;
            Repository.CheckTaxIdNumberAsync(_requestData);
        }

        /// <summary>
        /// Reset the request and the result.
        /// </summary>
        /// <summary xml:lang="de">Zurücksetzen auf den ursprünglichen Eingabezustand der Seite.</summary>
        public void ResetRequestResult()
        {
            // Also resets ResultCode to NotSubmitted. The colours are not touched here and follow
            // on the next validation pass.
            ClearAllStateFields(true);
            EnableCheckAndDisableCertificateButton();
        }

        /// <summary>
        /// Determine the state of all mandatory fields, if as much as one is not set or  wrong, the method return false.
        /// </summary>
        /// <summary xml:lang="de">Ermittlung der Zustände aller mandatory-Felder, falls auch nur einer nicht gesetzt oder falsch ist, gibt die Methode false zurück.</summary>
        /// <returns>true, if all mandatory fields are correct and set</returns>
        public bool AllMandatoryFieldsSetAndValid
        {
            get
            {
                // Street and zip code are optional. Because || short-circuits, the notation checks
                // run only when all four fields are non-empty. The Wizard placeholder texts for
                // company name and city are non-empty and pass this test.
                return !(string.IsNullOrEmpty(OwnTaxId) ||
                    string.IsNullOrEmpty(RequestTaxId) ||
                    string.IsNullOrEmpty(CompanyName) ||
                    string.IsNullOrEmpty(City) ||
                    Helper.CheckTaxIdNotation(OwnTaxId) != TaxIdStructureCheckResult.Ok ||
                    Helper.CheckTaxIdNotation(RequestTaxId) != TaxIdStructureCheckResult.Ok);
            }
        }

        /// <summary>
        /// Implements the request data page object of Model interface.
        /// </summary>
        /// <summary xml:lang="de">Ausfüllung der Anfrage-Datencontainer Seitenobjkekt vom Modell Schittstelle notwendige Eingenschaften für einen Model View (MVC) Band.</summary>

        #region Properties

        /// <summary>
        /// Determines whether the static validation information text is visible or not.
        /// </summary>
        /// <summary xml:lang="de">Ermittelt wann das statische Gültigkeitsinformationstext sichtbbar ist oder nicht.</summary>
        public bool ValidationErrorInfoTextVisible
        {
            get
            {
                return _validationErrorInfoTextVisible;
            }
            set
            {
                _validationErrorInfoTextVisible = value;
                OnPropertyChanged("ValidationErrorInfoTextVisible");
            }
        }

        /// <summary>
        /// Determines whether the button 'Certificate' is visible or not.
        /// </summary>
        /// <summary xml:lang="de">Ermittelt wann eine Certifikatknopf sichtbbar ist oder nicht.</summary>
        public bool CertificateButtonVisible
        {
            get
            {
                return _certificateButtonVisible;
            }
            set
            {
                _certificateButtonVisible = value;
                OnPropertyChanged("CertificateButtonVisible");
            }
        }

        /// <summary>
        /// Determines whether the button 'Check' is enable or not.
        /// </summary>
        /// <summary xml:lang="de">Ermittelt wann ein Überprüfungsknopf aktiviert ist oder nicht</summary>
        public bool CheckTaxIdButtonEnable
        {
            get
            {
                return _checkTaxIdButtonEnable;
            }
            set
            {
                _checkTaxIdButtonEnable = value;
                OnPropertyChanged("CheckTaxIdButtonEnable");
            }
        }

        /// <summary>
        /// Determines whether the optional message text is visible or not.
        /// </summary>
        /// <summary xml:lang="de">Ermittelt wann das facultatives Informationstext sichtbbar ist oder nicht.</summary>
        public bool MandatoryFieldInfoLabelVisible
        {
            get
            {
                return _mandatoryFieldInfoLabelVisible;
            }
            set
            {
                _mandatoryFieldInfoLabelVisible = value;
                OnPropertyChanged("MandatoryFieldInfoLabelVisible");
            }
        }

        /// <summary>
        /// Specifies a list of MemberStateLegalForm
        /// Use  GetMemberStateLegalForm() to set the valid list.
        /// </summary>
        /// <summary xml:lang="de">
        /// Liste der möglichen LegalForm.
        /// Benutze die Methode GetMemberStateLegalForm() um eine korrekte Liste zusetzten.
        /// </summary>
        public IList<ILegalForm> LegalFormList
        {
            get
            {
                return _listLegalForm;
            }

            private set
            {
                // A notification is raised only when a different list instance arrives; refilling
                // the same instance raises nothing.
                if (ReferenceEquals(value, _listLegalForm))
                {
                    return;
                }
                _listLegalForm = value;
                OnPropertyChanged("LegalFormList");
            }
        }

        /// <summary>
        /// Specifies OwnTaxId
        /// Own Tax number of the API user.
        /// </summary>
        /// <summary xml:lang="de">
        /// Z. Ust IdNr of the API user.
        /// </summary>
        public string OwnTaxId
        {
            get
            {
                return _requestData.OwnTaxId;
            }
            set
            {
                // Null is ignored, so a binding cannot clear the field with null. The comparison
                // uses the untrimmed value, so " X" after "X" still passes and resets the buttons.
                if (value == _requestData.OwnTaxId || value == null)
                {
                    return;
                }

                var localTaxId = value ;
                localTaxId = localTaxId.Trim();
                // In Standalone mode a missing "DE" is prepended, e.g. "123456789" becomes
                // "DE123456789". The test is case-sensitive and looks anywhere in the string, so
                // "12DE34" is kept as is and "de1" becomes "DEde1". Whitespace-only input trims to
                // "" and gets no prefix.
                if (Repository.WizardMode == TaxIdDialogMode.Standalone && !localTaxId.Contains("DE") && !string.IsNullOrEmpty(localTaxId))
                {
                    localTaxId = localTaxId.Insert(0, "DE");
                }

                _requestData.OwnTaxId = localTaxId;

                EnableCheckAndDisableCertificateButton();
                OnPropertyChanged("OwnTaxId");
            }
        }

        /// <summary>
        /// Specifies RequestTaxId
        /// Tax number of the merchant you are questioning.
        /// </summary>
        /// <summary xml:lang="de">
        /// Z. USt IdNr der Unternehmen der abgefragt wird.
        /// </summary>
        public string RequestTaxId
        {
            get
            {
                return _requestData.RequestTaxId;
            }
            set
            {
                // Same null and trim rules as OwnTaxId, but no prefix is added. The first two
                // characters are later taken as the partner's country code.
                if (value == _requestData.RequestTaxId || value == null)
                {
                    return;
                }

                var localTaxId = value;
                _requestData.RequestTaxId = localTaxId.Trim();

                EnableCheckAndDisableCertificateButton();
                OnPropertyChanged("RequestTaxId");
                // Runs after the notification and reloads the legal forms for the country of the
                // new number on every accepted change.
                GetMemberStateLegalForm();
            }
        }

        /// <summary>
        /// Specifies the CompanyName
        /// Name of the merchant you are questioning.
        /// </summary>
        /// <summary xml:lang="de">
        /// Firmenname der Unternehmen der abgefragt wird.
        /// </summary>
        public string CompanyName
        {
            get
            {
                return _requestData.CompanyName;
            }
            set
            {
                // Null is accepted here, unlike the tax ID setters, and the value is stored
                // untrimmed.
                if (value == _requestData.CompanyName)
                {
                    return;
                }
                _requestData.CompanyName = value;
                EnableCheckAndDisableCertificateButton();
                OnPropertyChanged("CompanyName");
            }
        }

        /// <summary>
        /// Specifies LegalForm
        /// UStIDLegalForm of the merchant you are questioning.
        /// </summary>
        /// <summary xml:lang="de">
        /// UStIDRechtsform der Unternehmen der abgefragt wird.
        /// </summary>
        public string LegalForm
        {
            get
            {
                return _requestData.LegalForm;
            }
            set
            {
                if (value == _requestData.LegalForm)
                {
                    return;
                }
                _requestData.LegalForm = value;
                EnableCheckAndDisableCertificateButton();
                OnPropertyChanged("LegalForm");
            }
        }

        /// <summary>
        /// Specifies Street
        /// Street of the merchant you are questioning.
        /// </summary>
        /// <summary xml:lang="de">
        /// Straße der Unternehmen der abgefragt wird.
        /// </summary>
        public string Street
        {
            get
            {
                return _requestData.Street;
            }
            set
            {
                if (value == _requestData.Street)
                {
                    return;
                }

                _requestData.Street = value;
                EnableCheckAndDisableCertificateButton();
                OnPropertyChanged("Street");
            }
        }

        /// <summary>
        /// Specifies ZipCode
        /// ZipCode of the merchant you are questioning. 
        /// </summary>
        /// <summary xml:lang="de">
        /// Postleitazahl der Unternehmen der abgefragt wird.
        /// </summary>
        public string ZipCode
        {
            get
            {
                return _requestData.ZipCode;
            }
            set
            {
                if (value == _requestData.ZipCode)
                {
                    return;
                }
                _requestData.ZipCode = value;
                EnableCheckAndDisableCertificateButton();
                OnPropertyChanged("ZipCode");
            }
        }

        /// <summary>
        /// Specifies City
        /// City of the merchant you are questioning.
        /// </summary>
        /// <summary xml:lang="de">
        /// Stadt der Unternehmen der abgefragt wird.
        /// </summary>
        public string City
        {
            get
            {
                return _requestData.City;
            }
            set
            {
                if (value == _requestData.City)
                {
                    return;
                }
                _requestData.City = value;
                EnableCheckAndDisableCertificateButton();
                OnPropertyChanged("City");
            }
        }

        /// <summary>
        /// Determines the state of printing
        /// </summary>
        /// <summary xml:lang="de">Ermittelt der Zustand des Druck.</summary>
        public bool Print
        {
            get
            {
                return _requestData.Print;
            }
            set
            {
                // Print changes do not reset the buttons, so CheckTaxIdNumber and
                // OrderCertificationDocument can set it without hiding Certificate.
                if (value == _requestData.Print)
                {
                    return;
                }
                _requestData.Print = value;
                OnPropertyChanged("Print");
            }
        }

        /// <summary>
        /// Specifies ResultOwnTaxId
        /// In which state is the submitted own tax id number
        /// </summary>
        /// <summary xml:lang="de">
        /// In welchem Zustand befindet sich der eingegebene Z. USt.-IdNr
        /// </summary>
        public string ResultOwnTaxId
        {
            get
            {
                return _resultOwnTaxId;
            }
            set
            {
                if (value == _resultOwnTaxId)
                {
                    return;
                }

                _resultOwnTaxId = value;
                OnPropertyChanged("ResultOwnTaxId");
            }
        }

        /// <summary>
        /// Specifies ResultRequestTaxId
        /// In which state is the submitted tax id number
        /// </summary>
        /// <summary xml:lang="de">
        /// In welchem Zustand befindet sich der eingegebene USt.-IdNr
        /// </summary>
        public string ResultRequestTaxId
        {
            get
            {
                return _resultRequestTaxId;
            }
            set
            {
                if (value == _resultRequestTaxId)
                {
                    return;
                }

                _resultRequestTaxId = value;
                OnPropertyChanged("ResultRequestTaxId");
            }
        }

        /// <summary>
        /// Specifies ResultRequestDate
        /// That was the date of the request
        /// </summary>
        /// <summary xml:lang="de">
        /// Das Datum der letzten Abfrage
        /// </summary>
        public DateTime ResultRequestDate
        {
            get
            {
                return _resultDateRequest;
            }
            set
            {
                if (value == _resultDateRequest)
                {
                    return;
                }

                _resultDateRequest = value;
                OnPropertyChanged("ResultRequestDate");
            }
        }

        /// <summary>
        /// Specifies ResultRequestTime
        /// That was the time of the request
        /// </summary>
        /// <summary xml:lang="de">
        /// Die Zeit der letzten Abfrage
        /// </summary>
        public DateTime ResultRequestTime
        {
            get
            {
                return _resultTimeRequest;
            }
            set
            {
                if (value == _resultTimeRequest)
                {
                    return;
                }

                _resultTimeRequest = value;
                OnPropertyChanged("ResultRequestTime");
            }
        }

        /// <summary>
        /// Specifies the ResultCode
        /// The result of the request <see cref="TaxIdResultCode" />. 
        /// </summary>
        /// <summary xml:lang="de">
        /// Das Ergebnis der Z. USt.IdNr Abfrage <see cref="TaxIdResultCode" />. 
        /// </summary>
        public TaxIdResultCode ResultCode
        {
            get
            {
                return _resultCode;
            }
            set
            {
                if (value == _resultCode)
                {
                    return;
                }

                _resultCode = value;
                // A new ResultCode does not recolour the tax ID fields by itself. The colours
                // follow on the next indexer call.
                OnPropertyChanged("ResultCode");
            }
        }

        /// <summary>
        /// Specifies ResultCompanyName
        /// Result of company name validation
        /// </summary>
        /// <summary xml:lang="de">
        /// Ergebnis der Firmenname Validierung
        /// </summary>
        public string ResultCompanyName
        {
            get
            {
                return _resultCompanyName;
            }
            set
            {
                if (value == _resultCompanyName)
                {
                    return;
                }

                _resultCompanyName = value;
                OnPropertyChanged("ResultCompanyName");
            }
        }

        /// <summary>
        /// Specifies ResultCity
        /// Result of city validation
        /// </summary>
        /// <summary xml:lang="de">
        /// Ergebnis der Stadt Validierung
        /// </summary>
        public string ResultCity
        {
            get
            {
                return _resultCity;
            }
            set
            {
                if (value == _resultCity)
                {
                    return;
                }

                _resultCity = value;
                OnPropertyChanged("ResultCity");
            }
        }

        /// <summary>
        /// Specifies ResultZipCode
        /// Result of zip code validation
        /// </summary>
        /// <summary xml:lang="de">
        /// Ergebnis der Postleitzahl Validierung
        /// </summary>
        public string ResultZipCode
        {
            get
            {
                return _resultZipCode;
            }
            set
            {
                if (value == _resultZipCode)
                {
                    return;
                }

                _resultZipCode = value;
                OnPropertyChanged("ResultZipCode");
            }
        }

        /// <summary>
        /// Specifies ResultStreet
        /// Result of street validation
        /// </summary>
        /// <summary xml:lang="de">
        /// Ergebnis der Straße Validierung
        /// </summary>
        public string ResultStreet
        {
            get
            {
                return _resultStreet;
            }
            set
            {
                if (value == _resultStreet)
                {
                    return;
                }

                _resultStreet = value;
                OnPropertyChanged("ResultStreet");
            }
        }

        /// <summary>
        /// Specifies ResultValidFromDate
        /// Result of valid from date
        /// </summary>
        /// <summary xml:lang="de">
        /// Ergebnis des Gültigkeitsbeginn
        /// </summary>
        public DateTime ResultValidFromDate
        {
            get
            {
                return _resultValidFromDate;
            }
            set
            {
                if (value == _resultValidFromDate)
                {
                    return;
                }

                _resultValidFromDate = value;
                OnPropertyChanged("ResultValidFromDate");
            }
        }

        /// <summary>
        /// Specifies ResultValidUntilDate
        /// Result of valid until date
        /// </summary>
        /// <summary xml:lang="de">
        /// Ergebnis des Gültigkeitsende
        /// </summary>
        public DateTime ResultValidUntilDate
        {
            get
            {
                return _resultValidUntilDate;
            }
            set
            {
                if (value == _resultValidUntilDate)
                {
                    return;
                }

                _resultValidUntilDate = value;
                OnPropertyChanged("ResultValidUntilDate");
            }
        }

        /// <summary>
        /// Determines the state of printing result
        /// </summary>
        /// <summary xml:lang="de">Ermittelt der Zustand des Druck des Ergebnis.</summary>
        public bool ResultPrint
        {
            get
            {
                return _resultPrint;
            }
            set
            {
                if (value == _resultPrint)
                {
                    return;
                }
                _resultPrint = value;
                OnPropertyChanged("ResultPrint");
            }
        }

        /// <summary>
        /// Determine the page title text.
        /// </summary>
        ///<summary xml:lang="de">
        /// Ersmittelt des Seitenüberschrifttext
        ///</summary>
        public string PageTitle
        {
            get
            {
                return _pageTitle;
            }
            // Switched to the result title when an answer arrives. Nothing in this class switches
            // it back.
            private set
            {
                if (value == _pageTitle)
                {
                    return;
                }
                _pageTitle = value;
                OnPropertyChanged("PageTitle");
            }
        }

        /// <summary>
        /// Specifies the color of the CIN state indicator.
        /// </summary>
        /// <summary xml:lang="de">
        /// Color des Z. USt. IdNr Statusanzeige.
        /// </summary>
        public Color ColorOwnTaxId
        {
            get
            {
                return _textColorOwnTaxId;
            }
            set
            {
                // The colour setters raise a notification on every assignment, even with the same
                // colour, so each validation pass refreshes all bound colours.
                _textColorOwnTaxId = value;
                OnPropertyChanged("ColorOwnTaxId");
            }
        }

        /// <summary>
        /// Specifies the color of the UstId state indicator.
        /// </summary>
        /// <summary xml:lang="de">
        /// Color des USt. IdNr Statusanzeige.
        /// </summary>
        public Color ColorRequestTaxId
        {
            get
            {
                return _textColorRequestTaxId;
            }
            set
            {
                _textColorRequestTaxId = value;
                OnPropertyChanged("ColorRequestTaxId");
            }
        }

        /// <summary>
        /// Specifies the color of the company name state indicator.
        /// </summary>
        /// <summary xml:lang="de">
        /// Color des Firmenname Statusanzeige.
        /// </summary>
        public Color ColorCompanyName
        {
            get
            {
                return _textColorCompanyName;
            }
            set
            {
                _textColorCompanyName = value;
                OnPropertyChanged("ColorCompanyName");
            }
        }

        /// <summary>
        /// Specifies the color of the city state indicator.
        /// </summary>
        /// <summary xml:lang="de">
        /// Color des Stadt Statusanzeige.
        /// </summary>
        public Color ColorCity
        {
            get
            {
                return _textColorCity;
            }
            set
            {
                _textColorCity = value;
                OnPropertyChanged("ColorCity");
            }
        }

        /// <summary>
        /// Specifies the color of the zip code state indicator.
        /// </summary>
        /// <summary xml:lang="de">
        /// Color des Postleitzahl Statusanzeige.
        /// </summary>
        public Color ColorZipCode
        {
            get
            {
                return _textColorZipCode;
            }
            set
            {
                _textColorZipCode = value;
                OnPropertyChanged("ColorZipCode");
            }
        }

        /// <summary>
        /// Specifies the color of the street state indicator.
        /// </summary>
        /// <summary xml:lang="de">
        /// Color des Straße Statusanzeige.
        /// </summary>
        public Color ColorStreet
        {
            get
            {
                return _textColorStreet;
            }
            set
            {
                _textColorStreet = value;
                OnPropertyChanged("ColorStreet");
            }
        }

        /// <summary>
        /// Specifies the background color of the CIN state indicator. Accordance to the state, the background of the state indicator
        /// will be changed on red or green.
        /// </summary>
        /// <summary xml:lang="de">
        /// Hintergrundfarbe der Z. USt. IdNr Statusanzeige. Je nachdem im Fall einer Fehlerhafte Ergebnis kann die Hintergrundfarbe
        /// auf Grün oder auf Rot geändert werden.
        /// </summary>
        public Color BackColorOwnTaxId
        {
            get
            {
                return _backColorOwnTaxId;
            }
            set
            {
                _backColorOwnTaxId = value;
                OnPropertyChanged("BackColorOwnTaxId");
            }
        }

        /// <summary>
        /// Specifies the background color of the UstId state indicator. Accordance to the state, the background of the state indicator
        /// will be changed on red or green.
        /// </summary>
        /// <summary xml:lang="de">
        /// Hintergrundfarbe der USt. IdNr Statusanzeige. Je nachdem im Fall einer Fehlerhafte Ergebnis kann die Hintergrundfarbe
        /// auf Grün oder auf Rot geändert werden.
        /// </summary>
        public Color BackColorRequestTaxId
        {
            get
            {
                return _backColorRequestTaxId;
            }
            set
            {
                _backColorRequestTaxId = value;
                OnPropertyChanged("BackColorRequestTaxId");
            }
        }

        /// <summary>
        /// Specifies the background color of the company name state indicator. Accordance to the state, the background of the state indicator
        /// will be changed on red or green.
        /// </summary>
        /// <summary xml:lang="de">
        /// Hintergrundfarbe der Firmenname Statusanzeige. Je nachdem im Fall einer Fehlerhafte Ergebnis kann die Hintergrundfarbe auf Grün
        /// oder auf Rot geändert werden.
        /// </summary>
        public Color BackColorCompanyName
        {
            get
            {
                return _backColorCompanyName;
            }
            set
            {
                _backColorCompanyName = value;
                OnPropertyChanged("BackColorCompanyName");
            }
        }

        /// <summary>
        /// Specifies the background color of the city state indicator. Accordance to the state, the background of the state indicator will be
        /// changed on red or green.
        /// </summary>
        /// <summary xml:lang="de">
        /// Hintergrundfarbe der Stadt Statusanzeige. Je nachdem im Fall einer Fehlerhafte Ergebnis kann die Hintergrundfarbe auf Grün
        /// oder auf Rot geändert werden.
        /// </summary>
        public Color BackColorCity
        {
            get
            {
                return _backColorCity;
            }
            set
            {
                _backColorCity = value;
                OnPropertyChanged("BackColorCity");
            }
        }

        /// <summary>
        /// Specifies the background color of the zip code state indicator. Accordance to the state, the background of the state indicator will be
        /// changed on red or green.
        /// </summary>
        /// <summary xml:lang="de">
        /// Hintergrundfarbe der Postleitzahl Statusanzeige. Je nachdem im Fall einer Fehlerhafte Ergebnis kann die Hintergrundfarbe
        /// auf Grün oder auf Rot geändert werden.
        /// </summary>
        public Color BackColorZipCode
        {
            get
            {
                return _backColorZipCode;
            }
            set
            {
                _backColorZipCode = value;
                OnPropertyChanged("BackColorZipCode");
            }
        }

        /// <summary>
        /// Specifies the background color of the street state indicator. Accordance to the state, the background of the state indicator will be
        /// changed on red or green.
        /// </summary>
        /// <summary xml:lang="de">
        /// Hintergrundfarbe der Straße Statusanzeige. Je nachdem im Fall einer Fehlerhafte Ergebnis kann die Hintergrundfarbe
        /// auf Grün oder auf Rot geändert werden.
        /// </summary>
        public Color BackColorStreet
        {
            get
            {
                return _backColorStreet;
            }
            set
            {
                _backColorStreet = value;
                OnPropertyChanged("BackColorStreet");
            }
        }

        /// <summary>
        /// Specifies the state color of the CIN state indicator. Accordance to the state, the attribute collor of the state indicator
        /// will be changed on red or green.
        /// </summary>
        /// <summary xml:lang="de">
        /// Statusfarbe der Z. USt. IdNr Statusanzeige. Je nachdem im Fall einer Fehlerhafte Ergebnis kann die Statusfarbe
        /// auf Grün oder auf Rot geändert werden.
        /// </summary>
        public Color StateColorOwnTaxId
        {
            get
            {
                return _stateColorOwnTaxId;
            }
            set
            {
                _stateColorOwnTaxId = value;
                OnPropertyChanged("StateColorOwnTaxId");
            }
        }

        /// <summary>
        /// Specifies the state color of the UstId state indicator. Accordance to the state, the attribute collor of the state indicator
        /// will be changed on red or green.
        /// </summary>
        /// <summary xml:lang="de">
        /// Statusfarbe der USt. IdNr Statusanzeige. Je nachdem im Fall einer Fehlerhafte Ergebnis kann die Statusfarbe
        /// auf Grün oder auf Rot geändert werden.
        /// </summary>
        public Color StateColorRequestTaxId
        {
            get
            {
                return _stateColorRequestTaxId;
            }
            set
            {
                _stateColorRequestTaxId = value;
                OnPropertyChanged("StateColorRequestTaxId");
            }
        }

        /// <summary>
        /// Specifies the state color of the company name state indicator. Accordance to the state, the attribute collor of the state indicator
        /// will be changed on red or green.
        /// </summary>
        /// <summary xml:lang="de">
        /// Statusfarbe der Firmenname Statusanzeige. Je nachdem im Fall einer Fehlerhafte Ergebnis kann die Statusfarbe
        /// auf Grün oder auf Rot geändert werden.
        /// </summary>
        public Color StateColorCompanyName
        {
            get
            {
                return _stateColorCompanyName;
            }
            set
            {
                _stateColorCompanyName = value;
                OnPropertyChanged("StateColorCompanyName");
            }
        }

        /// <summary>
        /// Specifies the state color of the city state indicator. Accordance to the state, the attribute collor of the state indicator
        /// will be changed on red or green.
        /// </summary>
        /// <summary xml:lang="de">
        /// Statusfarbe der Stadt Statusanzeige. Je nachdem im Fall einer Fehlerhafte Ergebnis kann die Statusfarbe
        /// auf Grün oder auf Rot geändert werden.
        /// </summary>
        public Color StateColorCity
        {
            get
            {
                return _stateColorCity;
            }
            set
            {
                _stateColorCity = value;
                OnPropertyChanged("StateColorCity");
            }
        }

        /// <summary>
        /// Specifies the state color of the zip code state indicator. Accordance to the state, the attribute collor of the state indicator
        /// will be changed on red or green.
        /// </summary>
        /// <summary xml:lang="de">
        /// Statusfarbe der Postleitzahl Statusanzeige. Je nachdem im Fall einer Fehlerhafte Ergebnis kann die Statusfarbe
        /// auf Grün oder auf Rot geändert werden.
        /// </summary>
        public Color StateColorZipCode
        {
            get
            {
                return _stateColorZipCode;
            }
            set
            {
                _stateColorZipCode = value;
                OnPropertyChanged("StateColorZipCode");
            }
        }

        /// <summary>
        /// Specifies the state color of the street state indicator. Accordance to the state, the attribute collor of the state indicator
        /// will be changed on red or green.
        /// </summary>
        /// <summary xml:lang="de">
        /// Statusfarbe der Straße Statusanzeige. Je nachdem im Fall einer Fehlerhafte Ergebnis kann die Statusfarbe
        /// auf Grün oder auf Rot geändert werden.
        /// </summary>
        public Color StateColorStreet
        {
            get
            {
                return _stateColorStreet;
            }
            set
            {
                _stateColorStreet = value;
                OnPropertyChanged("StateColorStreet");
            }
        }
        #endregion Properties  

        #endregion Interface implementation

        #region IDisposable Members

        public void Dispose()
        {
            // Pass disposing as true since this public method is explicitly called by the user.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only the explicit disposal path unsubscribes. Without it, the repository's event
            // keeps this view model reachable.
            if (!disposing || Repository == null)
            {
                return;
            }

            Repository.CheckTaxIdNumberCompleted -= OnCheckTaxIdNumberCompleted;
        }
        #endregion
    }
}
