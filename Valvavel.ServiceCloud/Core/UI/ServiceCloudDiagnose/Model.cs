/*
 * Holds one InfoBag, created along with the model, which callers read or replace through Infobag.
 */
namespace Valvavel.ServiceCloud.Core.UI.ServiceCloudDiagnose
{
    public class Model
    {
        #region InfoBag

        public InfoBag Infobag
        {
            get { return _infobag; }
            set { _infobag = value; }
        }
        /// <summary>
        /// Created at construction, so Infobag is not null unless null is assigned.
        /// </summary>
        private InfoBag _infobag = new InfoBag();

        #endregion
    }
}
