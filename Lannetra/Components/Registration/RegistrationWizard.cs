/*
 * Exposes the registration dialog to COM clients. Every product property reads and writes one
 * shared ProductModel, and StartRegistration runs a modal RegistrationWizardForm over that model.
 * Name, material number and variant must be set before StartRegistration or IsRegistered, or those
 * calls throw InvalidOperationException. The form from the latest StartRegistration is kept, so
 * RegistrationResult can report its outcome until the next run or disposal.
 */
#define CODE_ANALYSIS

using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Lannetra.Components.Registration.Model;
using Lannetra.Components.Registration.Wizard;

namespace Lannetra.Components.Registration
{
    /// <summary>
    /// With ClassInterfaceType.None and this default interface, COM clients reach the class only
    /// through the members of IRegistrationWizard.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IRegistrationWizard))]
    [ProgId("Lannetra.Components.Registration.RegistrationWizard")]
    [ComVisible(true)]
    [Guid("3BC8D7CA-F654-43C1-932D-7720144E1A9C")]
    public class RegistrationWizard : IRegistrationWizard, IDisposable
    {
        /// <summary>
        /// Holds every value set through the properties, and is passed to each new form, so values
        /// set before StartRegistration reach the dialog.
        /// </summary>
        private ProductModel _productModel = new ProductModel();
        private RegistrationWizardForm _wizard;

        public RegistrationWizard()
        {
            _wizard = null;
        }

        /// <summary>
        /// Returns Unknown until StartRegistration has created a form; after that, it returns the
        /// last form's result, converted by numeric value to this enum.
        /// </summary>
        public RegistrationResult RegistrationResult
        {
            get
            {
                if (_wizard == null)
                    return RegistrationResult.Unknown;

                return (RegistrationResult)_wizard.RegistrationResult;
            }
        }

        public string ProductName
        {
            get { return _productModel.Name; }
            set { _productModel.Name = value; }
        }

        public string MaterialNumber
        {
            get { return _productModel.MaterialNumber; }
            set { _productModel.MaterialNumber = value; }
        }

        public string Variant
        {
            get { return _productModel.Variant; }
            set { _productModel.Variant = value; }
        }

        public string Version
        {
            get { return _productModel.Version; }
            set { _productModel.Version = value; }
        }

        public string SerialNumber
        {
            get { return _productModel.SerialNumber; }
            set { _productModel.SerialNumber = value; }
        }

        public string ProductXmlDirectoryPath
        {
            get { return _productModel.DirectoryPath; }
            set { _productModel.DirectoryPath = value; }
        }

        public string DatabaseGuid
        {
            get { return _productModel.DatabaseGuid; }
            set { _productModel.DatabaseGuid = value; }
        }

        public DateTime InstallDate
        {
            get { return _productModel.InstallDate; }
            set { _productModel.InstallDate = value; }
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "Will always return RegistrationResult.Error in case of an internal error")]
        public virtual RegistrationResult StartRegistration()
        {
            // This call runs outside the try block, so a missing required value reaches the caller
            // as InvalidOperationException instead of being turned into Error.
            VerifyState();

            try
            {
                // The form from the previous run is disposed before it is replaced, so at most one
                // form is held.
                if (_wizard != null)
                    _wizard.Dispose();

                _wizard = new RegistrationWizardForm(_productModel);
                // ShowDialog blocks until the form closes, so the result read next is the final
                // one.
                _wizard.ShowDialog();
                return (RegistrationResult)_wizard.RegistrationResult;
            }
            catch
            {
                // Any exception from creating or showing the form is reported as Error rather than
                // thrown to the COM caller.
                return RegistrationResult.Error;
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "Will return false in case of an internal error")]
        public virtual bool IsRegistered()
        {
            VerifyState();

            try
            {
                return _productModel.IsProductRegistered();
            }
            catch
            {
                // Any exception from the registration check is reported as not registered.
                return false;
            }
        }

        /// <summary>
        /// Only Name, MaterialNumber and Variant must be non-null. Version, SerialNumber,
        /// DatabaseGuid and the directory path may still be null when a call goes ahead.
        /// </summary>
        private void VerifyState()
        {
            if (_productModel.Name == null)
                throw new InvalidOperationException();

            if (_productModel.MaterialNumber == null)
                throw new InvalidOperationException();

            if (_productModel.Variant == null)
                throw new InvalidOperationException();

            var installDate = _productModel.InstallDate;
        }

        #region IDisposable Support

        private bool _disposed;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The form is disposed only when disposing is true. Setting _disposed makes repeated calls
        /// do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_wizard != null)
                        _wizard.Dispose();
                }

                _disposed = true;
            }
        }

        /// <summary>
        /// Throws ObjectDisposedException, carrying the runtime type name, once Dispose has run.
        /// </summary>
        protected void CheckIfObjectIsDisposed()
        {
            if (_disposed)
                throw new ObjectDisposedException(GetType().ToString());
        }

        #endregion
    }
}
