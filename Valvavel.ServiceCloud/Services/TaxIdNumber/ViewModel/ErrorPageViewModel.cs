/*
 * Drives the error page of the tax ID wizard. It listens to the repository's check-completed and
 * check-error events and turns each outcome into an error text and a button state. A later button
 * click is mapped back to either service activation or a new check through MainViewModel. The
 * private button state links the two sides: setting it updates the bound button text and
 * visibility, and ErrorPageButtonClicked reads it to pick the action. Dispose detaches both event
 * handlers from the repository.
 */
using System;
using Valvavel.ServiceCloud.Services.TaxIdNumber.Contracts;
using Valvavel.ServiceCloud.Services.TaxIdNumber.Model;


namespace Valvavel.ServiceCloud.Services.TaxIdNumber.ViewModel
{
  public class ErrorPageViewModel : ViewModelBase, IErrorPageViewModel, IDisposable
  {
    /// <summary>
    /// Decides what the single page button shows and what a click on it does.
    /// </summary>
    enum ErrorButtonState
    {
      Invisible,
      ActivateService,
      RetryCheck
    }

    #region members
    private string _errorDescription;

    private ErrorButtonState _buttonState;
    private bool _retryButtonVisible;
    private string _retryButtonText;
    private readonly Repository _repository;
    private readonly MainViewModel _mainViewModel;
    #endregion

    #region construction
    public ErrorPageViewModel( Repository repository, MainViewModel mainViewModel )
    {
      _repository = repository;
      _mainViewModel = mainViewModel;

      // Until Dispose runs, the repository holds these delegates, so this object stays reachable
      // and keeps reacting to every check.
      Repository.CheckTaxIdNumberCompleted += OnCheckTaxIdNumberCompleted;
      Repository.CheckTaxIdNumberError += OnCheckTaxIdNumberError;

    }
    #endregion

    #region properties
    public string ErrorDescription
    {
      get
      {
        return _errorDescription;
      }
      set
      {
        _errorDescription = value;
        OnPropertyChanged( "ErrorDescription" );
      }
    }

    /// <summary>
    /// The ErrorPageButtonState setter sets this together with ErrorPageButtonText, so both bound
    /// values change as a pair.
    /// </summary>
    public bool ErrorPageButtonVisible
    {
      get
      {
        return _retryButtonVisible;
      }
      set
      {
        _retryButtonVisible = value;
        OnPropertyChanged( "ErrorPageButtonVisible" );
      }
    }

    public string ErrorPageButtonText
    {
      get
      {
        return _retryButtonText;
      }
      set
      {
        _retryButtonText = value;
        OnPropertyChanged( "ErrorPageButtonText" );
      }
    }

    private Repository Repository
    {
      get
      {
        return _repository;
      }
    }
    #endregion

    /// <summary>
    /// Setting this raises change notifications for text and visibility. For example, RetryCheck
    /// sets the retry label and shows the button, while Invisible clears the text and hides it.
    /// </summary>
    private ErrorButtonState ErrorPageButtonState
    {
      get
      { return _buttonState; }

      set
      {
        _buttonState = value;
        switch ( value )
        {
          case ErrorButtonState.Invisible:
            ErrorPageButtonText = "";
            ErrorPageButtonVisible = false;
            break;
          case ErrorButtonState.ActivateService:
            ErrorPageButtonText = "Service freischalten";
            ErrorPageButtonVisible = true;
            break;
          case ErrorButtonState.RetryCheck:
            ErrorPageButtonText = "Prüfung wiederholen";
            ErrorPageButtonVisible = true;
            break;
        }
      }
    }


    /// <summary>
    /// Acts on the state left by the most recent event. ActivateService closes the wizard first and
    /// then makes the service usable. RetryCheck asks MainViewModel to run the check again, and
    /// Invisible does nothing.
    /// </summary>
    public void ErrorPageButtonClicked( IntPtr winHandel )
    {
      switch ( ErrorPageButtonState )
      {
        case ErrorButtonState.ActivateService:
          {
            _mainViewModel.CloseTaxIdWizard();
            Repository.MakeServiceUsable();
            break;
          }
        case ErrorButtonState.RetryCheck:
          {
            _mainViewModel.RetryCheckTaxIdNumberAfterError();
            break;
          }
        default:
          {
            break;
          }
      }
    }



    #region EventHandler
    /// <summary>
    /// Only results other than Valid and None are shown as errors, with the repository's text for
    /// that result code. A Valid or None result leaves the page unchanged.
    /// </summary>
    private void OnCheckTaxIdNumberCompleted( object sender, System.EventArgs args )
    {
      ResultData result = Repository.ResultData;
      // wenn die Prüfung negativ verlaufen ist, setzen wir den Fehlertext und beschriften die Button-Steuerung
      // über die Eigenschaften ErrorDescription und ErrorPageButtonState
      if ( result.ResultCode != TaxIdResultCode.Valid &&
        result.ResultCode != TaxIdResultCode.None )
      {
        ErrorDescription = Repository.GetWebServiceResultErrorDescription( result.ResultCode );
        ErrorPageButtonState = ErrorButtonState.RetryCheck;
        ErrorPageButtonVisible = true;
      }
    }

    /// <summary>
    /// Offline, Timeout, UnknownError and any unlisted code offer a retry. ConnectFailure shows the
    /// timeout text with no button. Expired and grace-period accounts show the repository's state
    /// text with no button. ServiceNoAccount offers activation.
    /// </summary>
    private void OnCheckTaxIdNumberError( object sender, ErrorEventArgs requestErrorEventArgs )
    {
      switch ( requestErrorEventArgs.Error )
      {
        case ErrorCode.Offline:
          {
            ErrorDescription = Properties.Resources.ErrorText_Offline;
            ErrorPageButtonState = ErrorButtonState.RetryCheck;
            break;
          };
        case ErrorCode.ConnectFailure:
          {
            ErrorDescription = Properties.Resources.ErrorText_TimeOut;
            ErrorPageButtonState = ErrorButtonState.Invisible;
            break;
          };
        case ErrorCode.Timeout:
          {
            ErrorDescription = Properties.Resources.ErrorText_TimeOut;
            ErrorPageButtonState = ErrorButtonState.RetryCheck;
            break;
          };
        case ErrorCode.UnknownError:
          {
            ErrorDescription = Properties.Resources.ErrorText_TimeOut;
            ErrorPageButtonState = ErrorButtonState.RetryCheck;
            break;
          };
        case ErrorCode.ServiceExpired:
          {
            ErrorDescription = Repository.StateDescription.Text;
            ErrorPageButtonState = ErrorButtonState.Invisible;
            break;
          };
        case ErrorCode.ServiceGracePeriod:
          {
            ErrorDescription = Repository.StateDescription.Text;
            ErrorPageButtonState = ErrorButtonState.Invisible;
            break;
          };
        case ErrorCode.ServiceNoAccount:
          {
            ErrorDescription = Repository.StateDescription.Text;
            ErrorPageButtonState = ErrorButtonState.ActivateService;
            break;
          };

        default:
          {
            ErrorDescription = Properties.Resources.ErrorText_TimeOut;
            ErrorPageButtonState = ErrorButtonState.RetryCheck;
            break;
          };
      }
    }
    #endregion

    #region Dispose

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
          Repository.CheckTaxIdNumberError -= OnCheckTaxIdNumberError;
        }
      }
    }
    #endregion
  }
}
