/*
 * Connects the application to a context-help and news component and to an update-guarantee
 * controller, and opens help files, help codes, URLs and videos. Init reads basic settings through
 * FilesManager into static fields. It then configures the help manager from them and starts the
 * update-guarantee controller. It records success in a per-instance flag. Every public query or
 * show method first calls IsInitalized, which runs Init lazily, so it retries until setup
 * succeeds. The help manager and settings are static and shared by all instances, while the flag
 * and parent window belong to one instance.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using Valvavel.Core.Diagnostics.Logging;
using Valvavel.Core.Diagnostics.Tracking;
using Lannetra.Components.UpdateGuaranteeController;
using LxContextHelpManagerLib;
using EBalanceData;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Diagnostics;

namespace EBalanceControl
{
    internal class HelpNews
    {
        /// <summary>
        /// Shared by all instances; each method logs only the exception message, prefixed with the
        /// class and method name.
        /// </summary>
        private static readonly Logger _log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Created by InitContextHelp and released by CleanUp; every instance uses this one static
        /// manager.
        /// </summary>
        private static ILXContextHelpManager _contextHelpManager = null;
        private static IUpdateGuaranteeController _updataGuaranteeControler = null;
        private static String _MaterialNr = String.Empty;
        private static String _VersionNr = String.Empty;
        private static String _ApplicationNr = String.Empty;
        private static String _FairUsePath = String.Empty;
        private static String _ProductId = String.Empty;
        private static String _HelpFile = String.Empty;
        private static String _HtmlPath = String.Empty;
        private static String _HelpContextFile = String.Empty;
        private static String _HelpContextPath = String.Empty;
        /// <summary>
        /// Used as a key/value pair passed to the help manager under a configurable key name, not a
        /// fixed one.
        /// </summary>
        private static String _HelpContextCompareText = String.Empty;
        private static String _HelpContextCompareValue = String.Empty;
        private static String _UpdateVersion = String.Empty;
        private static String _DemoVersion = String.Empty;
        private static String _PlusVersion = String.Empty;
        /// <summary>
        /// Set only when both InitData and InitContextHelp succeed; while false, every public call
        /// re-runs the whole Init sequence.
        /// </summary>
        private bool _isInitalized;
        /// <summary>
        /// Window handle passed to the help manager as an Int32, both at setup and when showing
        /// help and news.
        /// </summary>
        private IntPtr _parentWindow;

        public void CleanUp()
        {
            // Calls CleanUp on the manager only after a successful Init; resetting the flag makes
            // the next call initialize again with a new manager.
            if (_isInitalized)
            {
                _contextHelpManager.CleanUp();
                _contextHelpManager = null;
            }
            _isInitalized = false;
        }

        public void SetParentWindow(IntPtr parentWindow)
        {
            _parentWindow = parentWindow;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private static bool InitData()
        {
            // Stays false when FilesManager returns no data or any read throws. The caller then
            // skips all later setup.
            bool bRV = false;
            try
            {
                // Every value comes from this one data set, so one failed read leaves all later
                // fields unchanged.
                var lists = FilesManager.GetBasicData();
                if (lists != null)
                {
                    _MaterialNr = FilesManager.GetElementValue(lists, "MaterialNr");
                    _VersionNr = FilesManager.GetElementValue(lists, "VersionNr");
                    _ApplicationNr = FilesManager.GetElementValue(lists, "ApplicationNr");
                    _FairUsePath = FilesManager.GetElementValue(lists, "FairUsePath");
                    _ProductId = FilesManager.GetElementValue(lists, "ProductId");
					_HelpFile = FilesManager.GetElementValue(lists, "HelpFile");
                    _HtmlPath = FilesManager.GetElementValue(lists, "HtmlPath");
                    _HelpContextFile = FilesManager.GetElementValue(lists, "HelpContextFile");
                    _HelpContextPath = FilesManager.GetElementValue(lists, "HelpContextPath");
                    _HelpContextCompareText = FilesManager.GetElementValue(lists, "HelpContextCompareText");
                    _HelpContextCompareValue = FilesManager.GetElementValue(lists, "HelpContextCompareValue");
                    _UpdateVersion = FilesManager.GetElementValue(lists, "UpdateVersion");
                    _DemoVersion = FilesManager.GetElementValue(lists, "DemoVersion");
                    _PlusVersion = FilesManager.GetElementValue(lists, "PlusVersion");
                    bRV = true;
                }
            }
            catch (Exception ex)
            {
                _log.Error("HelpNews::InitData()->" + ex.Message);
            }
            return bRV;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private bool InitContextHelp()
        {
            // Any exception, including one from the help manager itself, is logged and yields
            // false. Init then leaves the instance uninitialized.
            bool bRV = false;
            try
            {
                _contextHelpManager = new LXContextHelpManagerClass();
                if (_contextHelpManager != null)
                {
                    _contextHelpManager.ApplicationWindow = _parentWindow.ToInt32();
                    _contextHelpManager.SetApplicationValue("MaterialNr", _MaterialNr);
                    // Only the first five characters are passed on, so "12.34.567" becomes
                    // "12.34". A VersionNr shorter than five characters throws here and makes the
                    // whole setup fail.
                    var strVersion = _VersionNr.Substring(0, 5);
                    _contextHelpManager.SetApplicationValue("VersionNr", strVersion);
                    _contextHelpManager.SetApplicationValue("ApplicationNr", _ApplicationNr);
                    // The help file is set only when configured, leaving the manager's own value
                    // otherwise.
                    if (!String.IsNullOrEmpty(_HelpFile))
                    {
                        _contextHelpManager.SetApplicationValue("ApplicationHelpFile", _HelpFile);
                    }
                    _contextHelpManager.SetApplicationValue("UpdateVersion", _UpdateVersion);
                    _contextHelpManager.SetApplicationValue("DemoVersion", _DemoVersion);
                    _contextHelpManager.SetApplicationValue("PlusVersion", _PlusVersion);
                    _contextHelpManager.SetApplicationValue(_HelpContextCompareText, _HelpContextCompareValue);
                    _contextHelpManager.HtmlPath = _HtmlPath;
                    // With no separate path configured, HelpContextFile is treated as a full path
                    // and split, e.g. "C:\\h\\ctx.xml" into "C:\\h" and "ctx.xml". The static
                    // fields keep the split values for later calls.
                    if (String.IsNullOrEmpty(_HelpContextPath))
                    {
                        _HelpContextPath = Path.GetDirectoryName(_HelpContextFile);
                        _HelpContextFile = Path.GetFileName(_HelpContextFile);
                    }
                    // The help items are loaded only when both parts are present. Setup still
                    // counts as successful without them.
                    if (!String.IsNullOrEmpty(_HelpContextPath) && !String.IsNullOrEmpty(_HelpContextFile))
                    {
                        _contextHelpManager.ReadHelpFileEx("", "", _HelpContextPath, _HelpContextFile, 0);
                    }
                    bRV = true;
                }
            }
            catch (Exception ex)
            {
                _log.Error("HelpNews::InitContextHelp()->" + ex.Message);
            }
            return bRV;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private static bool InitUpdateGuarantee()
        {
            bool bRV = false;
            try
            {
                _updataGuaranteeControler = new UpdateGuaranteeController();
                if (_updataGuaranteeControler != null)
                {
                    _updataGuaranteeControler.CreateSingleton();
                    _updataGuaranteeControler.SetFairUse(_ProductId, _FairUsePath);
                    _updataGuaranteeControler.HtmlPath = _HtmlPath;
                    _updataGuaranteeControler.DetermineInitialState();
                }
                // Returns true even when the controller is not created. Init ignores this result
                // anyway.
                bRV = true;
            }
            catch (Exception ex)
            {
                _log.Error("HelpNews::InitUpdateGuarantee()->" + ex.Message);
            }
            return bRV;
        }

        private bool Init()
        {
            if (!_isInitalized)
            {
                // The tracking scope wraps only the setup attempt and is disposed even if setup is
                // skipped on failure.
                using (Track.Scopes["EBalanceCenter.HelpNews"].Start("HelpNews::Init()"))
                {
                    if (InitData())
                    {
                        if (InitContextHelp())
                        {
                            _isInitalized = true;
                        }
                        // Runs whenever the data loaded, whether or not context help succeeded.
                        // After a failed context-help setup it runs again on each retry.
                        InitUpdateGuarantee();
                    }
                }
            }
            return _isInitalized;
        }

        /// <summary>
        /// Has the side effect of initializing. Every public entry point relies on this call before
        /// touching the manager.
        /// </summary>
        public bool IsInitalized()
        {
            return Init();
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public bool IsHelpNewsImportant(String strIndex)
        {
            bool bRV = false;
            if (IsInitalized())
            {
                try
                {
                    // The help item's XML is parsed fresh on each call; malformed or empty XML
                    // throws, is logged, and the result stays false.
                    XDocument doc = XDocument.Parse(_contextHelpManager.GetHelpItemXml(strIndex, 0));
                    if (doc != null)
                    {
                        var xroot = doc.Root;
                        if (xroot != null)
                        {
                            var xattr = xroot.Attribute("important");
                            // Only the exact attribute value "1" counts as important; "true" or "
                            // 1" do not.
                            if (xattr != null && xattr.Value == "1")
                            {
                                bRV = true;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    _log.Error("HelpNews::IsHelpNewsImportant->" + ex.Message);
                }
            }
            return bRV;
        }

        public bool HasHelpNews(string strIndex)
        {
            bool bRV = false;
            if (IsInitalized())
            {
                try
                {
                    // The manager reports presence as an int, and any nonzero value means the item
                    // exists.
                    if (_contextHelpManager.HasHelpItem(strIndex) != 0)
                    {
                        // Checking for help news can also display it. An important item not yet
                        // marked as read opens at once, while the method still returns true.
                        if (IsHelpNewsImportant(strIndex) && _contextHelpManager.IsMarkedAsReadById(strIndex) == 0)
                        {
                            ShowHelpNews(strIndex);
                        }
                        bRV = true;
                    }
                }
                catch (Exception ex)
                {
                    _log.Error("HelpNews::HasHelpNews->" + ex.Message);
                }
            }
            return bRV;
        }

        public bool HasHelpNewsActive(String strIndex)
        {
            bool bRV = false;
            if (IsInitalized())
            {
                try
                {
                    // Returns true exactly when the manager reports zero for this item, and false
                    // if setup fails or the call throws.
                    if (_contextHelpManager.IsHelpItemDisplayed(strIndex) == 0)
                    {
                        bRV = true;
                    }
                }
                catch (Exception ex)
                {
                    _log.Error("HelpNews::HasHelpNewsActive->" + ex.Message);
                }
            }
            return bRV;
        }

        public void ShowHelpNews(String strIndex)
        {
            if (IsInitalized())
            {
                try
                {
                    int handle = _parentWindow.ToInt32();
                    _contextHelpManager.ShowHelpAndNews(handle, strIndex);
                }
                catch (Exception ex)
                {
                    _log.Error("HelpNews::ShowHelpNews->" + ex.Message);
                }
            }
        }

        private static bool IsUrl(string strUrl)
        {
            return strUrl.Contains("http");
        }

        /// <summary>
        /// Hands the string to the shell to open; exceptions are not caught here.
        /// </summary>
        private static void CallUrl(string strUrl)
        {
            Process.Start(strUrl);
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void CallHelpCode(String strIndex)
        {
            if (IsInitalized())
            {
                try
                {
                    _contextHelpManager.OpenPortalWindowHelpcode(strIndex);
                }
                catch (Exception ex)
                {
                    _log.Error("HelpNews::CallHelpCode->" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Text containing "http" is opened directly, without initializing help. Any other text
        /// goes to the help portal as a help code.
        /// </summary>
        public void ShowWissen(String strIndex)
        {
            if (IsUrl(strIndex))
            {
                CallUrl(strIndex);
            }
            else
            {
                CallHelpCode(strIndex);
            }
        }

        /// <summary>
        /// FAQ and help-code requests share the same portal call as non-URL knowledge entries.
        /// </summary>
        public void ShowFAQ(String strIndex)
        {
            CallHelpCode(strIndex);
        }

        public void ShowHelpcode(String strIndex)
        {
            CallHelpCode(strIndex);
        }

        /// <summary>
        /// Nothing happens without a help file. With no context the file opens at its default page.
        /// </summary>
        public static void ShowHelpFile(String strHelpFile, String strContext)
        {
            if (!String.IsNullOrEmpty(strHelpFile))
            {
                if (String.IsNullOrEmpty(strContext))
                {
                    Help.ShowHelp(null, strHelpFile);
                }
                else
                {
                    // A leading '#' selects a numeric topic ID, and any other context is looked up
                    // in the help index.
                    if (strContext[0] == '#')
                    {
                        // Every '#' is removed, not only the first. Base 16 is used when "0x"
                        // appears: "#0x1A" becomes 26, "#123" stays 123. The number is passed on
                        // as invariant decimal text.
                        strContext = strContext.Replace("#", "");
                        // Text that is not a valid number in the chosen base throws, and this
                        // method does not catch it.
                        long iContext = Convert.ToInt64(strContext, strContext.Contains("0x") ? 16 : 10);
                        String iStrContext = iContext.ToString(CultureInfo.InvariantCulture);
                        Help.ShowHelp(null, strHelpFile, HelpNavigator.TopicId, iStrContext);
                    }
                    else
                    {
                        Help.ShowHelp(null, strHelpFile, HelpNavigator.Index, strContext);
                    }
                }
            }
        }

        /// <summary>
        /// Unlike ShowWissen, a failure to start the URL is logged rather than thrown to the
        /// caller.
        /// </summary>
        public static void ShowVideo(String strUrl)
        {
            try
            {
                Process.Start(strUrl);
            }
            catch (Exception ex)
            {
                _log.Error("HelpNews::ShowVideo->" + ex.Message);
            }
        }
    }
}
