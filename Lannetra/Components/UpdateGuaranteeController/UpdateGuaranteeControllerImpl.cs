/*
 * Works out update-guarantee and update state for each regular-license serial number known to a
 * fair-use COM object and publishes the results as context-help values. Callers first set the
 * fair-use object through SetFairUse or SetFairUseInterface, then call DetermineInitialState once.
 * That call walks the serial numbers, recomputes guarantee start and end dates, counts available
 * and potential updates per product code, and compares installed versions with those stored under
 * a per-user registry key. It then picks the serial number with the latest guarantee start date as
 * the source for the day counters. UpdateOnlineState then triggers a news download, sets the
 * blocking flag and starts an STA thread that updates online serial-number data; StartRegistration
 * opens a registration wizard for qualifying subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Valvavel.Core.Diagnostics.Logging;
using Valvavel.Core.WinControls;
using Valvavel.InstallationService.Client;
using Valvavel.InstallationService.Common;
using Valvavel.ServiceCloud.Core;
using Tallatix.Common.ContextHelpInterface;
using LXFAIRUSELib;
using LxContextHelpManagerLib;
using Microsoft.Win32;
using Lannetra.Components.Registration;
using LogManager = Valvavel.Core.Diagnostics.Logging.LogManager;

namespace Lannetra.Components.UpdateGuaranteeController
{
    /// <summary>
    /// Holds state filled by DetermineInitialState and read by the later calls, so those calls see
    /// default values (zero counts, false flags) if it has not run. Dispose only releases the
    /// fair-use object.
    /// </summary>
    internal sealed class UpdateGuaranteeControllerImpl : IDisposable
    {
        /// <summary>
        /// Per-user registry root; each product code gets its own subkey holding a "Version" value
        /// from the last start, and ClearStartupUserRegistryData removes the whole tree.
        /// </summary>
        private const string _regLastStart = @"Software\Tallatix\UpdateGuaranteeController\LastStart";

        /// <summary>
        /// The serial number with the latest GuaranteeStartDate; it stays null when no
        /// regular-license serial number exists, and every branch that reads its dates checks for
        /// that.
        /// </summary>
        private ISerialNumberInfo _lastGuaranteeStartDateSerialNumber;

        /// <summary>
        /// Filled from the InstallationServiceClient property or created on demand in
        /// IterateThoughSerialNumbers; CreateRegistrationComponentForSerialNrInfo calls it without
        /// a null check.
        /// </summary>
        private IInstallationServiceClient _installationServiceClient;
        /// <summary>
        /// Defaults to IsRegistered, which builds a wizard for each check;
        /// SetContextHelpApplicationValues calls it through the property, so a replacement changes
        /// only that check.
        /// </summary>
        private Func<ISerialNumberInfo, bool> _isRegisteredProvider;
        /// <summary>
        /// Set only at the end of a successful DetermineInitialState, so a call that throws leaves
        /// it false.
        /// </summary>
        private bool _initialized;

        /// <summary>
        /// ORed over every serial number in IterateThoughSerialNumbers and read by the background
        /// thread that RegisterAsync starts.
        /// </summary>
        private bool _guaranteeDateChanged;

        private IBusinessPlatform _businessPlatform;
        /// <summary>
        /// Backing store of InfoCenterNewsId, overwritten on every read of that property.
        /// </summary>
        private string _infoCenterNewsId;

        /// <summary>
        /// Filled only by IterateThoughSerialNumbers and never cleared; the registration and
        /// context-help code reads from it.
        /// </summary>
        private readonly IList<ISerialNumberInfo> _serialNumberInfoList =
            new List<ISerialNumberInfo>();

        /// <summary>
        /// Clock used only by GetDaysAfter; the other time checks in this class read DateTime.Now
        /// directly.
        /// </summary>
        private Func<DateTime> _dateTimeNowProvider = () => DateTime.Now;

        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Subfolder of HtmlPath that DetermineInfoCenterProperties searches for the start-page
        /// news document.
        /// </summary>
        private const string _htmlStartpageSubdir = @"Startpage";

        /// <summary>
        /// Wires the default registration check; replace it through IsRegisteredProvider when the
        /// check should not create wizards.
        /// </summary>
        public UpdateGuaranteeControllerImpl()
        {
            _isRegisteredProvider = IsRegistered;
        }

        /// <summary>
        /// Any non-zero result of the "erstversion" option check counts as true.
        /// </summary>
        internal static bool IsFirstVersion(IFairUse7 fairUse, ISerialNumberInfo serialNumberInfo)
        {
            return fairUse.IsOption2("erstversion", serialNumberInfo.SerialNumber) != 0;
        }

        /// <summary>
        /// Returns the serial numbers that qualify for registration: update-guarantee model,
        /// subscription contract and the first-version option. The list is empty until
        /// IterateThoughSerialNumbers has filled _serialNumberInfoList, and FairUseInstance must be
        /// set.
        /// </summary>
        private IEnumerable<ISerialNumberInfo> GetSerialNumberInfosForRegistration()
        {
            IList<ISerialNumberInfo> resultsList = new List<ISerialNumberInfo>();
            foreach (ISerialNumberInfo info in _serialNumberInfoList)
            {
                if (info.UpdateGuaranteeModel &&
                    info.ContractType == (int) enumContractType.Subscription &&
                    IsFirstVersion(FairUseInstance, info))
                {
                    resultsList.Add(info);
                }
            }
            return resultsList;
        }

        /// <summary>
        /// Builds a registration wizard for one serial number; on success the caller owns it and
        /// must dispose it, as the using blocks in StartRegistration and IsRegistered do.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private IRegistrationWizard CreateRegistrationComponentForSerialNrInfo(ISerialNumberInfo info)
        {
            if (String.IsNullOrEmpty(info.FullProductCode))
            {
                throw new ArgumentException("SerialNumberInfo must provide FullProductCode", "info");
            }

            // A code of exactly five characters is also rejected, because Insert at index 5 needs
            // a sixth character to follow it.
            if (info.FullProductCode.Length <= 5)
            {
                throw new ArgumentException(
                    "SerialNumberInfo must provide FullProductCode with sufficient lenght (at least 5)", "info");
            }

            // Places a dot after the fifth character; for example, "1234567" becomes "12345.67".
            string materialNumber = info.FullProductCode.Insert(5, ".");

            IRegistrationWizard wizard = new RegistrationWizard();
            try
            {
                wizard.ProductName = info.ProductName;
                wizard.MaterialNumber = materialNumber;
                // A failed version lookup is only logged, so the wizard is returned without a
                // Version value and the rest of the setup still runs.
                try
                {
                    Version version = _installationServiceClient.GetInstalledVersion(info.FullProductCode);
                    // Major and two-digit minor: version 5.3 gives "5.03".
                    wizard.Version = string.Format(CultureInfo.InvariantCulture, "{0}.{1:D2}", version.Major,
                                                   version.Minor);
                }
                catch (Exception err)
                {
                    _logger.Error(CultureInfo.InvariantCulture,
                                  "Could not determine the correct version from InstallationServiceClient: {0}",
                                  err.Message);
                }
                wizard.InstallDate = info.InstallationDate;
                wizard.SerialNumber = info.SerialNumber;
                wizard.ProductXmlDirectoryPath = ProductXmlDirectoryPath;


                // DatabaseGuid is taken from the context-help manager's "LicenseKey" application
                // value.
                ILXContextHelpManager contexthelp = ComFactory.CreateComObject<LXContextHelpManagerClass>();
                wizard.DatabaseGuid = contexthelp.GetApplicationValue("LicenseKey");
                // Managed stand-ins of the COM servers have nothing to release.
                if (Marshal.IsComObject(contexthelp))
                    Marshal.ReleaseComObject(contexthelp);
            }
            catch (Exception)
            {
                // Any other failure disposes the half-built wizard before rethrowing, so the
                // caller never receives it.
                wizard.Dispose();
                throw;
            }

            return wizard;
        }

        /// <summary>
        /// Runs the wizard for each qualifying serial number in turn. Each wizard is disposed when
        /// its iteration ends, including when the user declines, and any exception is logged and
        /// rethrown.
        /// </summary>
        public void StartRegistration()
        {
            try
            {
                IEnumerable<ISerialNumberInfo> resultsList = GetSerialNumberInfosForRegistration();
                foreach (ISerialNumberInfo info in resultsList)
                {
                    using (IRegistrationWizard registrationWizard = CreateRegistrationComponentForSerialNrInfo(info))
                    {
                        // An already registered product gets a Yes/No question; No skips it, and
                        // Yes runs the registration again.
                        if (registrationWizard.IsRegistered())
                        {
                            if (MessageBox.Show(String.Format(CultureInfo.CurrentUICulture,
                                                              "Sie haben bereits eine neue Version für '{0}' angefordert. Möchten Sie die neue Version erneut anfordern? Hiermit können Sie z.B. Ihre Empfängeradresse korrigieren. ",
                                                              info.ProductName),
                                                "Neue Version anfordern",
                                                MessageBoxButtons.YesNo,
                                                MessageBoxIcon.Question) == DialogResult.No)
                            {
                                continue;
                            }
                        }
                        registrationWizard.StartRegistration();
                    }
                }
            }
            catch (Exception error)
            {
                _logger.Error(CultureInfo.InvariantCulture, "Error performing the registration {0}", error.Message);
                throw;
            }
        }

        /// <summary>
        /// Whole days from dateTime to the clock's now, truncated toward zero: 3.9 days gives 3 and
        /// -0.5 days gives 0. Future dates give negative values.
        /// </summary>
        private int GetDaysAfter(DateTime dateTime)
        {
            DateTime now = _dateTimeNowProvider();
            return (int) (now - dateTime).TotalDays;
        }

        /// <summary>
        /// A null object gives defaultValue, and callers pass Int32.MinValue so "no date" stays
        /// apart from any real day count; a non-null value must be a boxed DateTime.
        /// </summary>
        internal int GetDaysAfter(object objDateTime, int defaultValue)
        {
            if (objDateTime == null)
                return defaultValue;

            var value = (DateTime) objDateTime;
            return GetDaysAfter(value);
        }

        /// <summary>
        /// Safe to call more than once, since FairUseInstance is null after the first call and the
        /// release is skipped.
        /// </summary>
        public void Cleanup()
        {
            // Cleanup releases the COM object even when it was handed in through
            // SetFairUseInterface.
            // Managed stand-ins of the COM servers have nothing to release.
            if (FairUseInstance != null && Marshal.IsComObject(FairUseInstance))
                Marshal.ReleaseComObject(FairUseInstance);
            FairUseInstance = null;
        }

        /// <summary>
        /// Creates a fresh fair-use COM object, starts its module under a name built from a fixed
        /// prefix and the current day of the month, and only then checks that fairuse.xml exists in
        /// fairUseDirectory. A missing file throws after FairUseInstance has been replaced, so
        /// SetEnvironment is not called.
        /// </summary>
        public void SetFairUse(string pid, string fairUseDirectory)
        {
            FairUseInstance = new FairUseClass();
            FairUseInstance.StartModule(String.Format(CultureInfo.InvariantCulture, "_wally_{0}", DateTime.Now.Day));
            string xmlFileName = Path.Combine(fairUseDirectory, "fairuse.xml");
            if (!File.Exists(xmlFileName))
            {
                throw new InvalidOperationException("the fairuse.xml file Does not exist: " + xmlFileName);
            }

            FairUseInstance.SetEnvironment(pid, fairUseDirectory);
        }

        /// <summary>
        /// Uses a fair-use object created by the caller; the cast throws InvalidCastException if
        /// the object does not implement IFairUse7.
        /// </summary>
        public void SetFairUseInterface(
            [MarshalAs(UnmanagedType.IDispatch)] object fairUse)
        {
            FairUseInstance = (IFairUse7) fairUse;
        }

        /// <summary>
        /// Compares the installed version of a product with the version stored at its last start,
        /// then stores the current version for the next call. The flags start false and keep that
        /// value when no version is installed or the service call fails with
        /// InstallServiceClientException; other exceptions propagate.
        /// </summary>
        internal static void CalculateFirstStartAndUpdatesInstalled(IInstallationServiceClient client,
                                                                    string materialNr,
                                                                    out bool firstStart,
                                                                    out bool updatesInstalled,
                                                                    out bool majorUpdatesInstalled)
        {
            // Empty input also throws here; IterateThoughSerialNumbers never sends an empty code
            // because it skips those first.
            if (String.IsNullOrEmpty(materialNr))
                throw new ArgumentNullException("materialNr");

            firstStart = false;
            updatesInstalled = false;
            majorUpdatesInstalled = false;
            try
            {
                Version version = client.GetInstalledVersion(materialNr);
                // With no installed version the registry is left untouched, so a later start still
                // counts as the first.
                if (version == null)
                    return;

                string keyName = _regLastStart + "\\" + materialNr;
                // CreateSubKey opens the key or creates it, so the value is missing only on the
                // first start.
                using (RegistryKey subKeyRoot = Registry.CurrentUser.CreateSubKey(keyName))
                {
                    if (subKeyRoot != null)
                    {
                        string versionRegStr = subKeyRoot.GetValue("Version") as string;

                        if (String.IsNullOrEmpty(versionRegStr))
                            firstStart = true;
                        else
                        {
                            Version lastStartVersion;
                            // An unparsable stored value leaves both update flags false, and the
                            // value is still overwritten below.
                            if (Version.TryParse(versionRegStr, out lastStartVersion))
                            {
                                // Stored 5.2 with 5.3 installed gives updatesInstalled true and
                                // majorUpdatesInstalled false; stored 4.9 with 5.0 installed sets
                                // both.
                                updatesInstalled = lastStartVersion < version;
                                majorUpdatesInstalled = lastStartVersion.Major < version.Major;
                            }
                        }

                        // The Version object is written as its string form, which Version.TryParse
                        // reads back on the next start.
                        subKeyRoot.SetValue("Version", version);
                    }
                }
            }
            catch (InstallServiceClientException error)
            {
                _logger.Error(
                    CultureInfo.InvariantCulture,
                    "CalculateFirstStartAndUpdatesInstalled: Call to InstallationClientService failed: {0}",
                    error.Message);
            }
        }

        /// <summary>
        /// Deleting the tree with throwOnMissingSubKey false does nothing when the key is absent;
        /// afterwards every product reports a first start again.
        /// </summary>
        public static void ClearStartupUserRegistryData()
        {
            Registry.CurrentUser.DeleteSubKeyTree(_regLastStart, false);
        }

        /// <summary>
        /// Non-null values must both be boxed DateTime and are compared by value; otherwise the
        /// reference check is true only when both are null.
        /// </summary>
        public static bool IsEquivalentDateObject(object date1, object date2)
        {
            if (date1 != null && date2 != null)
                return ((DateTime) date1) == ((DateTime) date2);

            return (date1 == date2);
        }

        /// <summary>
        /// Returns the guarantee end date. It is start plus 365 days unless the previous serial
        /// number carries an end date. For a non-first version the previous end date is returned
        /// unchanged, with no year added. Any exception is logged and falls back to start plus 365
        /// days.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private static DateTime DetermineGuaranteeEndDate(IFairUse7 fairUse, ISerialNumberInfo serInfo, DateTime guaranteeStartDate)
        {
            try
            {
                string prevSerialNumber =
                    fairUse.GetPreviousSerialNr(serInfo.SerialNumber);
                if (prevSerialNumber != null)
                {
                    SerialNumberInfo prevSerialNrInfo =
                        fairUse.GetSerialNrInfo(prevSerialNumber);
                    if (prevSerialNrInfo != null)
                    {
                        if (prevSerialNrInfo.GuaranteeEndDate != null)
                        {
                            var prevEndDate =
                                (DateTime)prevSerialNrInfo.GuaranteeEndDate;
                            // A first version whose previous guarantee ends 1 to 31 whole days
                            // after the new start takes over that end as its start. If it ends 20
                            // days after the start, the result is 385 days after the original
                            // start. A gap under one day, or 32 days or more, leaves the start
                            // unchanged.
                            if (IsFirstVersion(fairUse, serInfo))
                            {
                                TimeSpan diff = prevEndDate - guaranteeStartDate;
                                if (0 < (diff).Days &&
                                    diff.Days < 32)
                                {
                                    guaranteeStartDate = prevEndDate;
                                }
                            }
                            else
                            {
                                return prevEndDate;
                            }
                        }
                    }
                }
            }
            catch (Exception error)
            {
                _logger.Error(CultureInfo.InvariantCulture,
                              "DetermineGuaranteeEndDate failed: {0}", error.Message);
            }
            // guaranteeStartDate is a local copy, so a moved start affects only this end date and
            // not the start date the caller stores.
            return guaranteeStartDate + TimeSpan.FromDays(365);
        }

        /// <summary>
        /// Recomputes a serial number's guarantee dates in place and reports whether the start or
        /// end date differed from the stored value. The start is the earlier of InstallationDate
        /// and OnlineInstallationDate.
        /// </summary>
        internal static bool UpdateGuaranteeDates(IFairUse7 fairUse, ISerialNumberInfo serInfo)
        {
            bool hasChanged = false;
            DateTime guaranteeStartDate = serInfo.InstallationDate;
            if (serInfo.OnlineInstallationDate != null)
            {
                var onlineInstallationDate = (DateTime)serInfo.OnlineInstallationDate;
                if (onlineInstallationDate < serInfo.InstallationDate)
                {
                    _logger.Info(CultureInfo.InvariantCulture, " onlineInstallationDate ({0}) < serInfo.InstallationDate({1}) ", onlineInstallationDate, serInfo.InstallationDate);
                    guaranteeStartDate = onlineInstallationDate;
                    _logger.Info(CultureInfo.InvariantCulture, " therefore  guaranteeStartDate set to onlineInstallationDate  (=  {0})", guaranteeStartDate);
                }
            }

            // Only expiring contract types get an end date; for the others any existing
            // GuaranteeEndDate is left as it is.
            if (IsSerialNumberExpiringType(fairUse, serInfo))
            {
                DateTime newGuaranteeEndDate = DetermineGuaranteeEndDate(fairUse, serInfo, guaranteeStartDate);
                if (!IsEquivalentDateObject(serInfo.GuaranteeEndDate, newGuaranteeEndDate))
                {
                    hasChanged = true;
                    serInfo.GuaranteeEndDate = newGuaranteeEndDate;
                }
            }
            // The start date is checked for every contract type, so a newly found earlier online
            // installation date alone marks the info as changed.
            if (!IsEquivalentDateObject(serInfo.GuaranteeStartDate, guaranteeStartDate))
            {
                hasChanged = true;
                serInfo.GuaranteeStartDate = guaranteeStartDate;
            }
            return hasChanged;
        }

        /// <summary>
        /// Subscriptions always expire, regular contracts only when the "singlepurchase" option is
        /// set, and every other contract type is treated as non-expiring.
        /// </summary>
        internal static bool IsSerialNumberExpiringType(IFairUse7 fairUse, ISerialNumberInfo serInfo)
        {
            bool expiringType = false;
            var contractType = (enumContractType) serInfo.ContractType;
            if (contractType == enumContractType.Subscription)
            {
                expiringType = true;
            }
            else if (contractType == enumContractType.Regular)
            {
                expiringType = (fairUse.IsOption2("singlepurchase", serInfo.SerialNumber) != 0);
            }

            return expiringType;
        }

        /// <summary>
        /// Splits the fair-use serial list on ';' and keeps one regular-license info per product
        /// code. A later entry replaces an earlier one in the same position. For "A;B;C", where A
        /// and C share a product code, the result is C then B.
        /// </summary>
        public static ICollection<ISerialNumberInfo> GetRealSerialNumberInfos(IFairUse7 fairUseInstance)
        {
            IList<ISerialNumberInfo> resultsList = new List<ISerialNumberInfo>();
            string serialNoList = fairUseInstance.GetSerialNrList();
            foreach (string serialNoKey in serialNoList.Split(';'))
            {
                ISerialNumberInfo serialNumberInfo = fairUseInstance.GetSerialNrInfo(serialNoKey);
                if (serialNumberInfo != null && serialNumberInfo.LicenseType == (int) enumLicenseType.licRegular)
                {
                    // FirstOrDefault returns null when there is no match, and IndexOf(null) is
                    // then -1 because the list holds only non-null infos.
                    ISerialNumberInfo earlier = resultsList.FirstOrDefault(x => x.ProductCode == serialNumberInfo.ProductCode);
                    int index = resultsList.IndexOf(earlier);
                    if (index == -1)
                    {
                        resultsList.Add(serialNumberInfo);
                    }
                    else
                    {
                        resultsList[index] = serialNumberInfo;
                    }
                }
            }
            return resultsList;
        }

        /// <summary>
        /// Fills _serialNumberInfoList, the update counters and flags, the product-code arrays and
        /// the day counters from the latest-started serial number. Failures of either update query
        /// only leave that count at zero.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void IterateThoughSerialNumbers()
        {
            _logger.Info("IterateThoughSerialNumbers: begin");

            Valvavel.Core.Diagnostics.Tracking.Track.Trackers["UpdateGuaranteeController"].
                Start("IterateThoughSerialNumbers", "Begin");

            // Reset before counting; the incremented property keeps its value if a later step
            // throws, while the available count is only published at the end.
            PotentialUpdatesAvailableCount = 0;
            int updatesAvailableCount = 0;

            // Creates a real client only when none was injected through InstallationServiceClient.
            if (InstallationServiceClient == null)
                InstallationServiceClient = new InstallationServiceClient();

            IInstallationServiceClient installationClientWrapper = InstallationServiceClient;

            IList<string> productCodes = new List<string>();
            IList<string> fullProductCodes = new List<string>();

            ICollection<ISerialNumberInfo> realSerialNumberInfos = GetRealSerialNumberInfos(FairUseInstance);
            IList<IUpdate> availableUpdates = null;
            IList<PotentialUpdate> availablePotentialUpdates = null;

            Valvavel.Core.Diagnostics.Tracking.Track.Trackers["UpdateGuaranteeController"].
                Start("GetAvailableUpdatesToInstall", "Begin");
            try
            {
                availableUpdates = installationClientWrapper.GetAvailableUpdatesToInstall();
            }
            catch (InstallServiceClientException ex)
            {
                _logger.Error(CultureInfo.InvariantCulture, "GetAvailableUpdatesToInstall failed: {0}", ex.Message);
            }
            Valvavel.Core.Diagnostics.Tracking.Track.Trackers["UpdateGuaranteeController"].
                Stop("GetAvailableUpdatesToInstall", "End");

            Valvavel.Core.Diagnostics.Tracking.Track.Trackers["UpdateGuaranteeController"].
                Start("GetPotentialUpdates", "Begin");
            // Unlike the available-updates call above, any exception here is caught, not just
            // InstallServiceClientException.
            try
            {
                availablePotentialUpdates = installationClientWrapper.GetPotentialUpdates();
            }
            catch (Exception error)
            {
                _logger.Error(CultureInfo.InvariantCulture, "Could not evaluate GetPotentialUpdates: {0}", error.Message);
            }
            Valvavel.Core.Diagnostics.Tracking.Track.Trackers["UpdateGuaranteeController"].
                Stop("GetPotentialUpdates", "End");

            foreach (ISerialNumberInfo serInfo in realSerialNumberInfos)
            {
                _logger.Info("Seriennummer: " + serInfo.SerialNumber);
                // Updates the dates before the info is stored, so the Max below sees the
                // recomputed GuaranteeStartDate of each entry.
                _guaranteeDateChanged |= UpdateGuaranteeDates(FairUseInstance, serInfo);
                _serialNumberInfoList.Add(serInfo);

                _logger.Info(CultureInfo.InvariantCulture, "Product {0} : UpdateGuaranteeModel={1}", serInfo.ProductCode, serInfo.UpdateGuaranteeModel);

                string productCode = serInfo.ProductCode;
                productCodes.Add(productCode);
                fullProductCodes.Add(serInfo.FullProductCode);

                // An empty product code is still added to both arrays but skips update counting
                // and the version comparison.
                if (String.IsNullOrEmpty(productCode))
                {
                    _logger.Error(
                        "Invalid product configuration. GetProductCodeFromSerialNr returned empty ProductCode for serialnumber " +
                        serInfo.SerialNumber);
                    continue;
                }

                // Each product counts at most once, however many matching updates the list holds.
                if (availableUpdates != null)
                {
                    if (availableUpdates.Any(update => update.ProductId == productCode))
                    {
                        updatesAvailableCount++;
                    }
                }

                if (availablePotentialUpdates != null)
                {
                    if (availablePotentialUpdates.Any(update => update.ProductId == productCode))
                    {
                        PotentialUpdatesAvailableCount++;
                    }
                }

                // These flags are ORed across products, so one product on its first start or with
                // new updates sets the flag for the whole controller.
                bool inner_first;
                bool inner_updates;
                bool inner_major_updates;
                CalculateFirstStartAndUpdatesInstalled(installationClientWrapper,
                                                       productCode, out inner_first,
                                                       out inner_updates, out inner_major_updates);

                FirstStart = FirstStart || inner_first;
                UpdatesInstalled = UpdatesInstalled || inner_updates;
                MajorUpdatesInstalled = MajorUpdatesInstalled || inner_major_updates;
            }
            ProductCodes = productCodes.ToArray();
            FullProductCodes = fullProductCodes.ToArray();

            if (_serialNumberInfoList.Count == 0)
            {
                _logger.Error("Es ist keine Seriennummer mit einer regulären Lizenz vorhanden.");
            }
            else
            {
                try
                {
                    // On tied start dates First picks the earliest entry in list order; a null
                    // GuaranteeStartDate makes the cast throw, which is logged and rethrown.
                    DateTime lastGuaranteeStartDate =
                        _serialNumberInfoList.Max(s => (DateTime) s.GuaranteeStartDate);
                    _lastGuaranteeStartDateSerialNumber =
                        _serialNumberInfoList.First(s => (DateTime) s.GuaranteeStartDate == lastGuaranteeStartDate);
                }
                catch (Exception)
                {
                    _logger.Error(CultureInfo.InvariantCulture, "Error detecting the last guarantee start date");
                    throw;
                }
            }

            // The day counters and contract type are set only when a serial number was found;
            // otherwise they keep their defaults.
            if (_lastGuaranteeStartDateSerialNumber != null)
            {
                ContractType = (ContractType) _lastGuaranteeStartDateSerialNumber.ContractType;
                DaysSinceInstallation =
                    GetDaysAfter(_lastGuaranteeStartDateSerialNumber.InstallationDate);
                // Int32.MinValue marks a missing start date, following the GetDaysAfter
                // convention.
                DaysAfterGuaranteeStartDate =
                    GetDaysAfter(_lastGuaranteeStartDateSerialNumber.GuaranteeStartDate, Int32.MinValue);
                LastGuaranteeStartDate =
                    (DateTime) _lastGuaranteeStartDateSerialNumber.GuaranteeStartDate;
            }
            UpdatesAvailableCount = updatesAvailableCount;

            Valvavel.Core.Diagnostics.Tracking.Track.Trackers["UpdateGuaranteeController"].
                Stop("IterateThoughSerialNumbers", "End");

            _logger.Info("IterateThoughSerialNumbers: end");
        }

        /// <summary>
        /// Copied from the chosen serial number in DetermineInitialState and passed to context help
        /// both as a data-compare value and as "1"/"0".
        /// </summary>
        private bool UpdateGuaranteeModel { get; set; }

        /// <summary>
        /// Entry point that must run once after FairUseInstance is set; a second successful call
        /// throws. Serial-number iteration, the end-date counter, the single-purchase flag and the
        /// context-help values run in that order, because SetContextHelpApplicationValues reads all
        /// of them. Exceptions are logged with stack and rethrown.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public void DetermineInitialState()
        {
            try
            {
                _logger.Info("DetermineInitialState");

                if (_initialized)
                {
                    throw new InvalidOperationException("Cannot initialize twice");
                }

                if (FairUseInstance == null)
                {
                    throw new InvalidOperationException("Fairuse must be set.");
                }

                IterateThoughSerialNumbers();

                if (_lastGuaranteeStartDateSerialNumber != null)
                {
                    UpdateGuaranteeModel = _lastGuaranteeStartDateSerialNumber.UpdateGuaranteeModel;
                    // The end-date counter is used only for guarantee-model products with a
                    // plausible end date; otherwise Int32.MinValue signals that it does not apply.
                    if (_lastGuaranteeStartDateSerialNumber.UpdateGuaranteeModel &&
                        IsGuaranteeEndDateValid(_lastGuaranteeStartDateSerialNumber.GuaranteeEndDate))
                    {
                        DaysAfterGuaranteeEndDate =
                            GetDaysAfter(_lastGuaranteeStartDateSerialNumber.GuaranteeEndDate, Int32.MinValue);
                    }
                    else
                    {
                        DaysAfterGuaranteeEndDate = Int32.MinValue;
                    }
                    // IsSinglePurchase is assigned before SetContextHelpApplicationValues, which
                    // publishes it.
                    IsSinglePurchase = FairUseInstance.IsOption2("singlepurchase",
                                                                 _lastGuaranteeStartDateSerialNumber.SerialNumber) != 0;
                    SetContextHelpApplicationValues();

                    // The info form appears only when the Debug registry value is set, and it is
                    // modal, so it blocks until closed.
                    if (CanShowSerialNrInfo())
                    {
                        ShowSerialNrInfo();
                    }
                }
                // Reached even when no serial number was found, so a later call still throws
                // "Cannot initialize twice".
                _initialized = true;
                _logger.Info(CultureInfo.InvariantCulture,
                              "UpdateGuaranteeModel: {0}", UpdateGuaranteeModel);
                _logger.Info(CultureInfo.InvariantCulture,
                              "ContractType: {0}", ContractType);
                _logger.Info(CultureInfo.InvariantCulture,
                              "DaysSinceInstallation {0}",DaysSinceInstallation);
            }
            catch (Exception e)
            {
                _logger.Error(CultureInfo.InvariantCulture, "An exception occured in DetermineInitialState: {0} \r\nStack: {1}",
                    e.Message, e.StackTrace);
                throw;
            }
        }

        /// <summary>
        /// A missing end date or one whose year is below 2000 is not used for the days-after-end
        /// counter.
        /// </summary>
        private static bool IsGuaranteeEndDateValid(object guaranteeEndDate)
        {
            if (guaranteeEndDate == null)
                return false;

            return ((DateTime)guaranteeEndDate).Year >= 2000;
        }

        /// <summary>
        /// True when the controller key holds any non-empty "Debug" value; a missing key or value
        /// gives false.
        /// </summary>
        private static bool CanShowSerialNrInfo()
        {
            using (var key = Registry.CurrentUser.OpenSubKey(@"Software\Tallatix\UpdateGuaranteeController"))
            {
                if (key != null)
                {
                    string debugValue = (string)key.GetValue("Debug");
                    if (!string.IsNullOrEmpty(debugValue))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Changes made in the form are written back through SaveSerialNrInfo only when it closes
        /// with OK.
        /// </summary>
        private void ShowSerialNrInfo()
        {
            using (var form = new ShowSerialNumberInfoForm((SerialNumberInfo) _lastGuaranteeStartDateSerialNumber))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    FairUseInstance.SaveSerialNrInfo((SerialNumberInfo)_lastGuaranteeStartDateSerialNumber);
                }
            }
        }

        /// <summary>
        /// Default registration check; it builds and disposes a full wizard, so it needs the
        /// installation client and a COM context-help manager.
        /// </summary>
        private bool IsRegistered(ISerialNumberInfo info)
        {
            using (IRegistrationWizard wizard = CreateRegistrationComponentForSerialNrInfo(info))
            {
                return wizard.IsRegistered();
            }
        }            

        /// <summary>
        /// Publishes the computed state to a new context-help manager, which it releases at the
        /// end. Apart from the final release, every value is sent in sequence through DataCompare
        /// or SetApplicationValue.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1804:RemoveUnusedLocals", MessageId = "result")]
        internal void SetContextHelpApplicationValues()
        {
            ILXContextHelpManager contextHelp = ComFactory.CreateComObject<LXContextHelpManagerClass>();
            DataCompare.SetDataCompareValue(contextHelp, DataCompareName.DaysAfterGuaranteeEndDate, DaysAfterGuaranteeEndDate);
            DataCompare.SetDataCompareValue(contextHelp, DataCompareName.DaysAfterGuaranteeStartDate, DaysAfterGuaranteeStartDate);
            DataCompare.SetDataCompareValue(contextHelp, DataCompareName.DaysSinceInstallation, DaysSinceInstallation);

            // German culture with user overrides off, so the "d" pattern always gives
            // day.month.four-digit-year short dates.
            var ciDeDe = new CultureInfo("de-DE", false);
            bool hasMoreThanOneSerialInfo = _serialNumberInfoList.Count > 1;

            if (_serialNumberInfoList.Count > 0)
            {
                // Uses the oldest start date across all serial numbers, while
                // UpdateGuaranteeStartDate below uses the latest one.
                DateTime oldestGuaranteeStartDate = _serialNumberInfoList.Min(s => (DateTime)s.GuaranteeStartDate);
                string guaranteeDateStr = oldestGuaranteeStartDate.ToString("d", ciDeDe);
                DataCompare.SetDataCompareValue(contextHelp, DataCompareName.JahreOhneHotline, guaranteeDateStr);
            }

            DataCompare.SetDataCompareValue(contextHelp, DataCompareName.IsMultiWorkplace, hasMoreThanOneSerialInfo);
            DataCompare.SetDataCompareValue(contextHelp, DataCompareName.FirstStart, FirstStart);

            // Stays true when no serial number qualifies for registration; one unregistered
            // candidate makes it false and stops the loop.
            bool userHasRegistered = true;
            IEnumerable<ISerialNumberInfo> resultsList = GetSerialNumberInfosForRegistration();
            foreach (ISerialNumberInfo info in resultsList)
            {
                if (!IsRegisteredProvider(info))
                {
                    userHasRegistered = false;
                    break;
                }
            }
            // This slot receives the all-registered result computed above.
            DataCompare.SetDataCompareValue(contextHelp, DataCompareName.UserPressedNegativeButton, userHasRegistered);
            // The contract type is sent only as a boolean: whether it is Reseller.
            DataCompare.SetDataCompareValue(contextHelp, DataCompareName.ContractType, ContractType == ContractType.Reseller);
            string strGuaranteeStartDate = LastGuaranteeStartDate.ToString("d", ciDeDe);
            DataCompare.SetDataCompareValue(contextHelp, DataCompareName.UpdateGuaranteeStartDate, strGuaranteeStartDate);

            // will be set before calling SetContextHelpApplicationValues()
            DataCompare.SetDataCompareValue(contextHelp, DataCompareName.ShowPopupWithMajorUpdate, MajorUpdatesInstalled);
            DataCompare.SetDataCompareValue(contextHelp, DataCompareName.UpdateGuaranteeModel, UpdateGuaranteeModel);
            DataCompare.SetDataCompareValue(contextHelp, DataCompareName.UpdatesAvailableCount, UpdatesAvailableCount);
            DataCompare.SetDataCompareValue(contextHelp, DataCompareName.PotentialUpdatesAvailableCount, PotentialUpdatesAvailableCount);
            DataCompare.SetDataCompareValue(contextHelp, DataCompareName.UpdatesInstalled, UpdatesInstalled);

            // The serial-number values and IsSinglePurchase are sent only when a latest-started
            // serial number exists.
            if (_lastGuaranteeStartDateSerialNumber != null)
            {
                string fullProductCode = _lastGuaranteeStartDateSerialNumber.FullProductCode;
                contextHelp.SetApplicationValue("FullProductCode", fullProductCode);
                string serialNumberString = _lastGuaranteeStartDateSerialNumber.SerialNumber;
                contextHelp.SetApplicationValue("SerialNumber", serialNumberString);

                DataCompare.SetDataCompareValue(contextHelp, DataCompareName.IsSinglePurchase, IsSinglePurchase);
            }

            int guaranteeModelNum = UpdateGuaranteeModel ? 1 : 0;
            contextHelp.SetApplicationValue("UpdateGuaranteeModel", guaranteeModelNum.ToString(CultureInfo.InvariantCulture));
            _logger.Info(CultureInfo.InvariantCulture, "values successfully set in ContextHelp");

            // The blocking flag is also set here, so DetermineInitialState publishes it before
            // UpdateOnlineState refreshes it.
            SetContextHelpShowBlocking(contextHelp);
            // Managed stand-ins of the COM servers have nothing to release.
            if (Marshal.IsComObject(contextHelp))
                Marshal.ReleaseComObject(contextHelp);
        }

        /// <summary>
        /// ShowBlocking is false only while now lies strictly between the inactive span's start and
        /// end that the news provider reports, and true at the bounds and outside.
        /// </summary>
        private static void SetContextHelpShowBlocking(ILXContextHelpManager contextHelp)
        {
            using (var infoCenterNewsProvider = new InfoCenterNewsProvider())
            {
                infoCenterNewsProvider.Initialize();
                DateTime startDate;
                DateTime endDate;
                infoCenterNewsProvider.GetInactiviteTimeSpan(out startDate, out endDate);

                DateTime now = DateTime.Now;
                bool showBlocking = true;
                if (startDate < now && now < endDate)
                    showBlocking = false;

                _logger.Info(CultureInfo.InvariantCulture,
                              "ShowBlocking = {0}", showBlocking);
                DataCompare.SetDataCompareValue(contextHelp, DataCompareName.ShowBlocking, showBlocking);
            }
        }

        /// <summary>
        /// Reads the online state on the calling thread and releases the manager there. The STA
        /// thread then gets only the bool, the business platform, the fair-use object and the
        /// date-changed flag.
        /// </summary>
        private void RegisterAsync()
        {
            ILXContextHelpManager contextHelp = ComFactory.CreateComObject<LXContextHelpManagerClass>();
            bool isOnline = contextHelp.IsOnline() != 0;
            // Managed stand-ins of the COM servers have nothing to release.
            if (Marshal.IsComObject(contextHelp))
                Marshal.ReleaseComObject(contextHelp);

            // The lambda reads the fields when the thread runs, not when it is created.
            var startupThread = new Thread(
                () =>
                    {
                        AccountManager.UpdateOnlineSerialNumberInformation(_businessPlatform, FairUseInstance, isOnline,
                                                                           _guaranteeDateChanged);
                    });
            // The apartment state must be set before Start; calling it on a running thread throws.
            startupThread.SetApartmentState(ApartmentState.STA);

            _logger.Info(CultureInfo.InvariantCulture,
                          "call UpdateOnlineSerialNumberInformation in a separate thread '{0}'",
                          startupThread.Name);
            startupThread.Start();
        }

        /// <summary>
        /// Meant to run after DetermineInitialState, whose FirstStart and UpdatesInstalled flags
        /// decide whether the news download is synchronous and forced. A business platform set
        /// through the property is kept; otherwise the kernel's platform is used. Returns once the
        /// background thread has started.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public void UpdateOnlineState()
        {
            DownloadNewsAsync(UpdatesInstalled || FirstStart);

            ILXContextHelpManager contextHelp = ComFactory.CreateComObject<LXContextHelpManagerClass>();
            try
            {
                SetContextHelpShowBlocking(contextHelp);
            }
            finally
            {
                // Managed stand-ins of the COM servers have nothing to release.
                if (Marshal.IsComObject(contextHelp))
                    Marshal.ReleaseComObject(contextHelp);
            }

            if (_businessPlatform == null)
                _businessPlatform = ServiceCloudKernel.BusinessPlatform;

            RegisterAsync();
        }

        public int DaysSinceInstallation { get; set; }

        public int DaysAfterGuaranteeEndDate { get; set; }

        public int DaysAfterGuaranteeStartDate { get; set; }

        public DateTime LastGuaranteeStartDate { get; set; }

        public int UpdatesAvailableCount { get; set; }

        public int PotentialUpdatesAvailableCount
        {
            get; set;
        }

        /// <summary>
        /// Reading it runs DetermineInfoCenterProperties through InfoCenterNewsId, so HtmlPath must
        /// be set and a COM call happens on each read. It returns 1 when a news document identifier
        /// was found.
        /// </summary>
        public int ShowInfoCenterAtStart
        {
            get
            {
                if (!String.IsNullOrEmpty(InfoCenterNewsId))
                {
                    return 1;
                }
                return 0;
            }
        }

        /// <summary>
        /// Looks for the offline and online news document under HtmlPath's start-page folder and
        /// stores the identifier found, which may be null or empty.
        /// </summary>
        private void DetermineInfoCenterProperties()
        {
            if (String.IsNullOrEmpty(HtmlPath))
                throw new InvalidOperationException("Please set HTML Path first");

            string startPageDirectory = Path.Combine(HtmlPath, _htmlStartpageSubdir);

            ILXContextHelpManager contextHelp = ComFactory.CreateComObject<LXContextHelpManagerClass>();

            string newsIdentifier;
            using (var provider = new InfoCenterNewsProvider())
            {
                provider.Initialize();
                provider.GetOfflineAndOnlineNewsDocument(contextHelp, startPageDirectory,
                                                                  out newsIdentifier);
            }
            // Managed stand-ins of the COM servers have nothing to release.
            if (Marshal.IsComObject(contextHelp))
                Marshal.ReleaseComObject(contextHelp);
            InfoCenterNewsId = newsIdentifier;
        }

        /// <summary>
        /// The provider is disposed as soon as the download call returns.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public void DownloadNewsAsync(bool syncAndForce)
        {
            using (InfoCenterNewsProvider provider = new InfoCenterNewsProvider())
            {
                provider.Initialize();
                provider.DownloadNewsAsync(syncAndForce, null);
            }
        }

        /// <summary>
        /// Each read recomputes the identifier, so a value assigned through the setter lasts only
        /// until the next read.
        /// </summary>
        public string InfoCenterNewsId
        {
            get
            {
                DetermineInfoCenterProperties();
                return _infoCenterNewsId;
            }
            set
            {
                _infoCenterNewsId = value;
            }
        }

        public ContractType ContractType { get; set; }

        public bool FirstStart { get; set; }

        public bool UpdatesInstalled { get; set; }

        public String HtmlPath { get; set; }

        public bool HasUserRegistered { get; set; }


        /// <summary>
        /// Setting this before DetermineInitialState replaces the client it would otherwise create.
        /// </summary>
        public IInstallationServiceClient InstallationServiceClient
        {
            get { return _installationServiceClient; }
            set { _installationServiceClient = value; }
        }

        public IBusinessPlatform BusinessPlatform
        {
            get { return _businessPlatform; }
            set { _businessPlatform = value; }
        }

        /// <summary>
        /// Set through SetFairUse or SetFairUseInterface and released in Cleanup;
        /// DetermineInitialState throws when it is null.
        /// </summary>
        public IFairUse7 FairUseInstance { get; set; }

        public DateTime LastSerialNumberInstallationDate { get; set; }

        private bool IsSinglePurchase { get; set; }

        public bool MajorUpdatesInstalled { get; set; }

        /// <summary>
        /// Replaces the clock behind the day counters; set it before DetermineInitialState so all
        /// counters use it.
        /// </summary>
        public Func<DateTime> DateTimeNowProvider
        {
            get { return _dateTimeNowProvider; }
            set { _dateTimeNowProvider = value; }
        }

        public string ProductXmlDirectoryPath { get; set; }
        public string[] ProductCodes { get; set; }
        public string[] FullProductCodes { get; set; }

        /// <summary>
        /// Replacing this changes only the all-registered value sent to context help;
        /// StartRegistration still asks each wizard.
        /// </summary>
        public Func<ISerialNumberInfo,bool> IsRegisteredProvider
        {
            get { return _isRegisteredProvider; }
            set { _isRegisteredProvider = value; }
        }

        /// <summary>
        /// Releases only the fair-use object through Cleanup.
        /// </summary>
        public void Dispose()
        {
            Cleanup();
        }
    }
}
