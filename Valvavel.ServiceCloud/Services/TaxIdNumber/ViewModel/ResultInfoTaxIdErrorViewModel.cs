/*
 * Presents the outcome of a tax ID check on the result page. When the repository reports a
 * finished check, the handler copies both requested IDs and the error text for the result code
 * into bindable properties. Each ID field's result text and its back, font and state colors are
 * worked out inside the IDataErrorInfo indexer from the repository's flags, so these properties
 * change as a side effect of being validated. Error returns whatever the last indexer call
 * produced. BackToRequestDataEdit hands navigation back to MainViewModel, and Dispose detaches the
 * event handler.
 */
using System.ComponentModel;
using Valvavel.ServiceCloud.Services.TaxIdNumber.Contracts;
using System.Drawing;
using Valvavel.ServiceCloud.Services.TaxIdNumber.Model;
using System;
using Valvavel.ServiceCloud.Services.TaxIdNumber.Properties;

namespace Valvavel.ServiceCloud.Services.TaxIdNumber.ViewModel
{
  public class ResultInfoTaxIdErrorViewModel : ViewModelBase, IDataErrorInfo, IResultInfoTaxIdErrorViewModel, IDisposable
  {
    #region members
    private string _pageTitle;
    private Repository _repository;
    private MainViewModel _mainViewModel;
    private string _ownTaxId;
    private string _requestTaxId;
    private string _resultOwnTaxId;
    private string _resultRequestTaxId;
    private string _errorDescription;
    private Color _backColorOwnTaxId;
    private Color _colorOwnTaxId;
    private Color _backColorRequestTaxId;
    private Color _colorRequestTaxId;
    private Color _stateColorOwnTaxId;
    private Color _stateColorRequestTaxId;

    /// <summary>
    /// A field with an error gets white text on red, and its state marker is red for an invalid ID
    /// and green for a valid one. Color.Empty is used to clear all of these.
    /// </summary>
    private readonly static Color BackColorError = Color.Red;
    private readonly static Color FontColorError = Color.White;
    private readonly static Color StateColorError = Color.Red;
    private readonly static Color StateColorValid = Color.Green;
    /// <summary>
    /// Starts visible. The completed handler hides it in test mode, and nothing in this class shows
    /// it again.
    /// </summary>
    private bool _backToDataEditButtonVisible = true;
    /// <summary>
    /// Reset at the start of each indexer call, so Error only reflects the column validated most
    /// recently.
    /// </summary>
    private string _lastError = "";

    #endregion

    #region construction
    public ResultInfoTaxIdErrorViewModel(Repository repository, MainViewModel mainViewModel)
    {
      _mainViewModel = mainViewModel;
      _repository = repository;
      // Die Seiten-Titelzeile setzen wir statisch.
      _pageTitle = Resources.PageTitle_RequestData_Result;

      Repository.CheckTaxIdNumberCompleted += OnCheckTaxIdNumberCompleted;

    }
    #endregion

    #region Error Processing
    #region IDataErrorInfo members

    /// <summary>
    /// The last reported error or an empty string if not error occurred.
    /// </summary>
    public string Error
    {
      get
      {
        return _lastError;
      }
    }

    /// <summary>
    /// Indexer used for validating the passed property.
    /// The error string is stored internal to a public accessible property.
    /// </summary>
    /// <param name="columnName"></param>
    public string this[string columnName]
    {
      get
      {
        // Cleared first, so a column without an error, or any other column name, yields an empty
        // string.
        _lastError = "";
        // UStId prüfen
        switch ( columnName )
        {
          // Outcomes in order of priority. If there is too little data and the field is empty, the
          // field is marked red with no text. If the repository reports an error for this ID, the
          // error text and red colors are shown. If the overall result is Valid or there is a
          // qualified-particle error, the valid text and a green marker are shown. Anything else
          // clears the text and colors.
          case "OwnTaxId":
            {
              // wenn Felder leer und nicht genug Daten eingegeben, dann den Fehler-Status sofort setzen
              if ( Repository.IsNotEnoughDataForRequest && String.IsNullOrEmpty( OwnTaxId ) )
              {
                // The state color is not touched here and keeps whatever value it had before.
                ResultOwnTaxId = String.Empty;
                BackColorOwnTaxId = BackColorError;
                ColorOwnTaxId = FontColorError;
              }
              else
              {
                // Only this branch fills _lastError, so only a repository error for the own ID
                // makes the indexer and Error return a message for this column.
                if ( Repository.IsOwnTaxIdNumberResultError )
                {
                  _lastError = Resources.ResultState_UStId_Error;
                  ResultOwnTaxId = _lastError;
                  BackColorOwnTaxId = BackColorError;
                  ColorOwnTaxId = FontColorError;
                  StateColorOwnTaxId = StateColorError;
                }
                else if ( ( Repository.ResultData.ResultCode == TaxIdResultCode.Valid )
                  || Repository.IsQualifiedParticleResultError )
                {
                  // A qualified-particle error still leads to the valid text for this ID, the same
                  // as a Valid overall result.
                  ResultOwnTaxId = Resources.ResultState_UStId_Valid;
                  BackColorOwnTaxId = Color.Empty;
                  ColorOwnTaxId = Color.Empty;
                  StateColorOwnTaxId = StateColorValid;
                }
                else
                {
                  ResultOwnTaxId = String.Empty;
                  BackColorOwnTaxId = Color.Empty;
                  ColorOwnTaxId = Color.Empty;
                  StateColorOwnTaxId = Color.Empty;
                }
              }
              break;
            };
          // Same priority order as OwnTaxId, applied to the requested ID's empty check, error flag
          // and properties.
          case "RequestTaxId":
            {
              // wenn Felder leer und nicht genug Daten eingegeben, dann den Fehler-Status sofort setzen
              if ( Repository.IsNotEnoughDataForRequest && String.IsNullOrEmpty( RequestTaxId ) )
              {
                ResultRequestTaxId = String.Empty;
                BackColorRequestTaxId = BackColorError;
                ColorRequestTaxId = FontColorError;
              }
              else
              {
                if ( Repository.IsRequestTaxIdNumberResultError )
                {
                  _lastError = Resources.ResultState_UStId_Error;
                  ResultRequestTaxId = _lastError;
                  BackColorRequestTaxId = BackColorError;
                  ColorRequestTaxId = FontColorError;
                  StateColorRequestTaxId = StateColorError;
                }
                else if ( ( Repository.ResultData.ResultCode == TaxIdResultCode.Valid )
                  || Repository.IsQualifiedParticleResultError )
                {
                  ResultRequestTaxId = Resources.ResultState_UStId_Valid;
                  BackColorRequestTaxId = Color.Empty;
                  ColorRequestTaxId = Color.Empty;
                  StateColorRequestTaxId = StateColorValid; ;
                }
                else
                {
                  ResultRequestTaxId = String.Empty;
                  BackColorRequestTaxId = Color.Empty;
                  ColorRequestTaxId = Color.Empty;
                  StateColorRequestTaxId = Color.Empty;
                }
              }
              break;
            };
          default:
            {
              _lastError = "";
              break;
            }
        }
        return _lastError;
      }
    }
    #endregion

    #region Event Handler
    // Die folgende Methode wird aufgerufen, wenn die Abfrage zur UStId bzw. Wirtschafts-IdNr abgeschlossen ist.
    internal void OnCheckTaxIdNumberCompleted( object sender, System.EventArgs args )
    {
      // wir übergeben die Anfragedaten an die ViewModel-Eigenschaften, um damit die Anzeige zu aktualisieren.
      var requestData = Repository.RequestData;
      // The setters skip equal values, so a repeated check with the same IDs raises no
      // notification for these two properties.
      OwnTaxId = requestData.OwnTaxId;
      RequestTaxId = requestData.RequestTaxId;
      // The description is looked up for the overall result code, even when that code is Valid.
      ErrorDescription = Repository.GetWebServiceResultErrorDescription( Repository.ResultData.ResultCode );
      // im Prüfbetrieb darf der Knopf nicht sichtbar sein!
      if ( Repository.WizardMode == TaxIdDialogMode.Test )
        BackToDataEditButtonVisible = false;
    }

    #endregion
    #endregion

    #region properties
    private Repository Repository
    {
      get
      {
        return _repository;
      }
    }
    public string PageTitle
    {
      get
      {
        return _pageTitle;
      }
      set
      {
        // Each setter in this region returns early on an equal value, so change notifications are
        // raised only on an actual change.
        if ( _pageTitle == value )
        {
          return;
        }
        _pageTitle = value;
        OnPropertyChanged( "PageTitle" );
      }
    }

    public string ErrorDescription
    {
      get
      {
        return _errorDescription;
      }
      set
      {
        if ( _errorDescription == value )
        {
          return;
        }
        _errorDescription = value;
        OnPropertyChanged( "ResultTaxIdErrorInfoText" );
      }
    }

    public bool BackToDataEditButtonVisible
    {
      get
      {
        return _backToDataEditButtonVisible;
      }
      set
      {
        if ( _backToDataEditButtonVisible == value )
        {
          return;
        }
        _backToDataEditButtonVisible = value;
        OnPropertyChanged( "BackToDataEditButtonVisible" );
      }
    }

    public string OwnTaxId
    {
      get
      {
        return _ownTaxId;
      }
      set
      {
        if ( _ownTaxId == value )
        {
          return;
        }
        _ownTaxId = value;
        OnPropertyChanged( "OwnTaxId" );
      }
    }

    public string RequestTaxId
    {
      get
      {
        return _requestTaxId;
      }
      set
      {
        if ( _requestTaxId == value )
        {
          return;
        }
        _requestTaxId = value;
        OnPropertyChanged( "RequestTaxId" );
      }
    }

    public string ResultOwnTaxId
    {
      get
      {
        return _resultOwnTaxId;
      }
      set
      {
        if ( _resultOwnTaxId == value )
        {
          return;
        }
        _resultOwnTaxId = value;
        OnPropertyChanged( "ResultOwnTaxId" );
      }
    }

    public string ResultRequestTaxId
    {
      get
      {
        return _resultRequestTaxId;
      }
      set
      {
        if ( _resultRequestTaxId == value )
        {
          return;
        }
        _resultRequestTaxId = value;
        OnPropertyChanged( "ResultRequestTaxId" );
      }
    }

    /// <summary>
    /// Color equality compares the whole value, so assigning Color.Empty again raises no second
    /// notification.
    /// </summary>
    public Color BackColorOwnTaxId
    {
      get
      {
        return _backColorOwnTaxId;
      }
      set
      {
        if ( _backColorOwnTaxId == value )
        {
          return;
        }
        _backColorOwnTaxId = value;
        OnPropertyChanged( "BackColorOwnTaxId" );
      }
    }

    public Color ColorOwnTaxId
    {
      get
      {
        return _colorOwnTaxId;
      }
      set
      {
        if ( _colorOwnTaxId == value )
        {
          return;
        }
        _colorOwnTaxId = value;
        OnPropertyChanged( "ColorOwnTaxId" );
      }
    }

    public Color BackColorRequestTaxId
    {
      get
      {
        return _backColorRequestTaxId;
      }
      set
      {
        if ( _backColorRequestTaxId == value )
        {
          return;
        }
        _backColorRequestTaxId = value;
        OnPropertyChanged( "BackColorRequestTaxId" );
      }
    }

    public Color ColorRequestTaxId
    {
      get
      {
        return _colorRequestTaxId;
      }
      set
      {
        if ( _colorRequestTaxId == value )
        {
          return;
        }
        _colorRequestTaxId = value;
        OnPropertyChanged( "ColorRequestTaxId" );
      }
    }

    public Color StateColorOwnTaxId
    {
      get
      {
        return _stateColorOwnTaxId;
      }
      set
      {
        if ( _stateColorOwnTaxId == value )
        {
          return;
        }
        _stateColorOwnTaxId = value;
        OnPropertyChanged( "StateColorOwnTaxId" );
      }
    }

    public Color StateColorRequestTaxId
    {
      get
      {
        return _stateColorRequestTaxId;
      }
      set
      {
        if ( _stateColorRequestTaxId == value )
        {
          return;
        }
        _stateColorRequestTaxId = value;
        OnPropertyChanged( "StateColorRequestTaxId" );
      }
    }

    #endregion

    #region public methods

    /// <summary>
    /// Falls die Prüfung der UStId oder Wirtschafts Id-Nr fehlgeschlagen ist,
    /// kann man über diese Methode zurück in den Dateneingabemodus kehren.
    /// </summary>
    public void BackToRequestDataEdit()
    {
      // This class only delegates the move back to data entry; the navigation itself happens in
      // MainViewModel.
      _mainViewModel.BackToDateEditAfterError();
    }
    #endregion

    #region Dispose
    /// <summary>
    /// Removes the only subscription made in the constructor, so the repository stops calling into
    /// this page.
    /// </summary>
    public void Dispose()
    {
      Dispose( true );
      GC.SuppressFinalize( this );
    }
    protected virtual void Dispose( bool disposing )
    {
      if ( disposing )
      {
        if ( Repository != null )
        {
          Repository.CheckTaxIdNumberCompleted -= OnCheckTaxIdNumberCompleted;
        }
      }
    }
    #endregion
  }
}
