namespace Tallatix.InternetUpdate.BL.INet
{
    public interface IInternetAccess
    {
        void DownloadFile(string url, string fileName, IContextMode manualMode);
    }

    /// <summary>
    /// Downloads through the product's web access (<see cref="LisaWebRequest"/>); an answer other than OK
    /// throws <see cref="LxWebException"/>.
    /// </summary>
    public class TallatixInternetAccess : IInternetAccess
    {
        public void DownloadFile(string url, string fileName, IContextMode manualMode)
        {
            using (LisaWebRequest request = LisaWebRequest.Create(url, manualMode))
            {
                request.ExecuteRequest();
                request.WriteToFile(fileName);
            }
        }
    }
}
