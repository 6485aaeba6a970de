/*
 * Binds a Model to an IInfoView, so the view shows the model's info bag and the service cloud
 * certificate list and can ask for one or all certificates to be deleted. WireEvents subscribes to
 * the two named delete requests. Each handler looks up the certificate type by name, invokes a
 * delete method on it by reflection and reports the boolean result through ShowInfo.
 */
using System;
using System.Collections.Generic;
using Valvavel.ServiceCloud.Core;
using System.Reflection;
using Tallatix.Common.Exceptions;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace Valvavel.ServiceCloud.Core.UI.ServiceCloudDiagnose {
    public class InfoPageController : ControllerBase<Model, IInfoView> {

        /// <summary>
        /// Helper Class to show informations about the cloud 
        /// </summary>
        /// <param name="model">Model to show infomation about. Expects to be an cloud environment instance</param>
        /// <param name="view">A view that implements <see cref="IInfoView" /></param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public InfoPageController(Model model, IInfoView view) : base(model, view) {
            Initialize(model, view);
        }

        #region ControllerBase impl

        protected override void WireEvents() {
            View.RegisterListener<IServiceCloudCertificateInfo>("DeleteCertificate", DeleteCertificate);
            View.RegisterListener<int>("DeleteAllCertificates", DeleteAllCertificates);
        }

        protected override void UnwireEvents() {
            // Uses the same names and handler delegates as WireEvents, so each subscription made
            // there is removed here.
            View.UnregisterListener<IServiceCloudCertificateInfo>("DeleteCertificate", DeleteCertificate);
            View.UnregisterListener<int>("DeleteAllCertificates", DeleteAllCertificates);
        }

        protected override void SetViewState() 
        {
            View.Data = Model.Infobag;
         
            // The certificate type is resolved by its full name at run time, and both delete
            // handlers repeat the same lookup.
            Type _impl = Utils.GetTypeFromCore("Valvavel.ServiceCloud.Core.Certificate");
            PropertyInfo pi = _impl.GetProperty("ServiceCloudCertificates");
            // A null target reads the property as static, and the value is cast to the certificate
            // info list, so a missing property or a value of another type throws here.
            View.Certificates = (IList<IServiceCloudCertificateInfo>) pi.GetValue(null, new object[] { } );            
            
        }

        #endregion

        #region private member


        /// <summary>
        /// Delete the given certifcate
        /// </summary>
        /// <param name="args">contains the certificate to be deleted</param>
        private void DeleteCertificate(object sender, PropertyChangeRequestEventArgs<IServiceCloudCertificateInfo> args) {

            Type _impl = Utils.GetTypeFromCore("Valvavel.ServiceCloud.Core.Certificate");
            string methodName = "DeleteSCCertificate";

            MethodInfo method = _impl.GetMethod(methodName);

            // A missing method becomes a UserException whose message includes the method name.
            if (method == null) {
                string msg = string.Format(CultureInfo.InvariantCulture, "The class {0} could not be loaded.", methodName);
                throw new UserException(msg, "DeleteCertificate", msg);
            }

            // The Type object is passed as the target, which reflection ignores only for a static
            // method. The single argument is the certificate from the request, and the result is
            // unboxed to bool, so the method must return bool.
            bool delResult = (bool) method.Invoke(_impl, new object[] { args.RequestedValue });

            if (delResult) {
                View.ShowInfo("certdelOk", "Certificate was deleted");
            }
            else {
                View.ShowInfo("certdelError", "Certificate could not be deleted");
            }            
        }

        [SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "Valvavel.ServiceCloud.Core.UI.ServiceCloudDiagnose.IInfoView.ShowInfo(System.String,System.String)")]
        private void DeleteAllCertificates(object sender, PropertyChangeRequestEventArgs<int> args) {


            Type _impl = Utils.GetTypeFromCore("Valvavel.ServiceCloud.Core.Certificate");
            string methodName = "DeleteAllServiceCloudCertificates";

            MethodInfo method = _impl.GetMethod(methodName);

            if (method == null) {
                string msg = string.Format(CultureInfo.InvariantCulture, "The class {0} could not be loaded.", methodName);
                throw new UserException(msg, "DeleteCertificate", msg);
            }

            // Invoked with an empty argument array, so the int carried in the request plays no
            // part in the call.
            bool delResult = (bool)method.Invoke(_impl, new object[] { });

            if (delResult) {
                View.ShowInfo("certdelOk", "All certificate were deleted");
            }
            else {
                View.ShowInfo("certdelError", "Not all certificates could not be deleted");
            }   
        }

        #endregion
    }
}
