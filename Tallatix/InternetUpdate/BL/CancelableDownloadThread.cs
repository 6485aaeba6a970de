using System.Collections.Generic;
using System.Threading;

namespace Tallatix.InternetUpdate.BL
{
    /// <summary>
    /// Downloads the given items one after the other on a background thread; an item whose download
    /// was cancelled before its turn is skipped.
    /// </summary>
    internal abstract class CancelableDownloadThread
    {
        protected readonly DownloadManager _downloadManager;
        protected readonly IContextMode _manualMode;
        private readonly List<IDownloadItem> _items;
        private Thread _thread;

        protected CancelableDownloadThread(ICollection<IDownloadItem> items, DownloadManager manager, IContextMode manualMode)
        {
            _items = new List<IDownloadItem>(items);
            _downloadManager = manager;
            _manualMode = manualMode;
        }

        public void Start()
        {
            _thread = new Thread(Run) { IsBackground = true, Name = GetType().Name };
            _thread.Start();
        }

        private void Run()
        {
            foreach (DownloadItem item in _items)
            {
                if (item.Cancel == CancelMode.none)
                {
                    DownloadSingleItem(item);
                }
            }
        }

        protected abstract void DownloadSingleItem(DownloadItem item);
    }
}
