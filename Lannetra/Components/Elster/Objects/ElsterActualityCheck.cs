/*
 * Decides whether the installed ELSTER module fits the running application and, when it does not,
 * tells the user what to do through task dialogs. IsUpToDate drives everything: it runs
 * CheckElsterInstallation under a status bar, then turns the CheckResult into a return value and,
 * for most failures, a dialog. The check reads a last-update date from the current user's
 * registry, the LDC registration under the local machine key, the ELSTER install directory and the
 * version of its executable, and asks the update service for pending packages. Most of these
 * values are read once per instance and cached in nullable or null-checked fields. A test override
 * in the registry can replace the real result.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using Lannetra.Common.UI.TaskDialog;
using Lannetra.Components.Elster.Interfaces;
using Lannetra.Components.Elster.Objects.Helpers;
using Valvavel.Core.Diagnostics.Logging;
using PelraVio.General;
using Tallatix.Components.LxWebAccess;
using Tallatix.InternetUpdate;
using Tallatix.Lisa.Interfaces;
using Microsoft.Win32;

// ReSharper disable RedundantExtendsListEntry

namespace Lannetra.Components.Elster.Objects
{
	/// <summary>
	/// managed implementation of the in elster used c++ IElsterActualiytCheck
	/// </summary>
	[Guid("B6F086B4-AB37-47DA-BFA0-836CB6D65C3A")]
	[ComVisible(true)]
	public class ElsterActualityCheck : IElsterActualityCheck
	{
		/// <summary>
		/// One logger shared by all instances; warnings about update-service failures and the
		/// package-count results are written here.
		/// </summary>
		private static readonly Logger Log = LogManager.GetCurrentClassLogger();

		/// <summary>
		/// Set by CheckElsterInstallationRelease just before the update query; IsUpToDate uses it
		/// only for the ElsterNeedsUpdate case, which is reached only after this assignment.
		/// </summary>
		private ILisaUpdates _lisa;
		/// <summary>
		/// LDC identifier built from the derived application year, such as "Elster2017"; also
		/// passed to ShowLisa when the user accepts an update.
		/// </summary>
		private string _ldcIdentifier;
		/// <summary>
		/// Lazy cache for ElsterInstalled; null means the directory and executable have not been
		/// probed yet.
		/// </summary>
		private bool? _elsterInstalled;
		/// <summary>
		/// Cached parse of the registry date; stays null while the value is missing or unparseable,
		/// so later reads try again.
		/// </summary>
		private DateTime? _lastUpdate;
		private Version _appVersion;
		private Version _elsterVersion;
		private string _elsterInstallationPath;
		/// <summary>
		/// Raw registry string; empty rather than null once read, so the key is opened at most once
		/// per instance.
		/// </summary>
		private string _lastUpdateFromRegistry;
		/// <summary>
		/// Cached override read from the Optionen registry key; null when no valid override is
		/// present.
		/// </summary>
		private CheckResult? _testCheckResult;

		/// <summary>
		/// Local-machine key whose subkeys, named by LDC identifier, hold an "ldc" value with the
		/// LDC file path.
		/// </summary>
		private const string ElsterInstallRegKey = "Software\\Tallatix\\Installiert";
		private const string ElsterRegKeyPath = "Software\\Tallatix\\Elektronische Steueranmeldung";
		/// <summary>
		/// Full path with hive prefix, used with RegUtil and handed to the update service; it names
		/// the same LastUpdate value that LastUpdateFromRegistry reads through ElsterRegKeyPath and
		/// LastUpdateRegKeyName.
		/// </summary>
		private const string LastUpdateRegKey = "HKCU\\Software\\Tallatix\\Elektronische Steueranmeldung\\LastUpdate";
		private const string LastUpdateRegKeyName = "LastUpdate";
		/// <summary>
		/// A stored last-update date equal to this value turns the whole check off (see
		/// CheckIsSuppressed).
		/// </summary>
		private static readonly DateTime SuppressionDate = new DateTime(1899, 12, 31);
		private string _lisaExceptionMessage;

		/// <summary>
		/// Major version of the ELSTER module paired with each application's base version in
		/// MainVersions2015.
		/// </summary>
		private const int ElsterMainVersion2015 = 15;
		/// <summary>
		/// Base major version used for every program id when AppIsEBalance is set, in place of the
		/// MainVersions2015 lookup.
		/// </summary>
		private const int EbalanceMainVersion2015 = 3;

		/// <summary>
		/// Dictionary mit Haupt-Hersteller di in 2015 (x.x.x.0000) mit demr Elster-Version (x.x.15.x) verinstalliert ist
		/// </summary>
		private static readonly Dictionary<ElsterProgramId, int> MainVersions2015 =
			new Dictionary<ElsterProgramId, int>
			{
				{ElsterProgramId.Sonstige, ElsterMainVersion2015},
				{ElsterProgramId.Desktop_Classic, ElsterMainVersion2015},
				{ElsterProgramId.Desktop_2019, 20},
				{ElsterProgramId.LxFakturaDesktop, 19},
				{ElsterProgramId.Pay, 28},
				{ElsterProgramId.Auftrag, 22}
			};

		/// <summary>
		/// Constructor to initialize a new instance of this class
		/// </summary>
		public ElsterActualityCheck()
		{
			// A default of 1 reaches the update service as 0, because
			// CheckElsterInstallationRelease passes DaysToCheck - 1.
			DaysToCheck = 1;
		}

		/// <summary>
		/// When true, AppVersionYear and ElsterOutdated ignore programId and use
		/// EbalanceMainVersion2015, so the dictionary lookup cannot fail.
		/// </summary>
		public bool AppIsEBalance { get; set; }

		public int DaysToCheck { get; set; }

		[SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
		public bool IsUpToDate(IntPtr parentWindow, string exeToShutdown, ElsterProgramId programId)
		{
			// Checked before any registry or file access, so a missing name fails even when the
			// check would have passed.
			if(string.IsNullOrEmpty(exeToShutdown))
			{
				throw new ArgumentException("The name of the application that has to be terminated in case of an update has to be given", "exeToShutdown");
			}

			// NoResult, the enum default, and every failure except the first two cases return
			// false; only InstallationOk returns true.
			switch(CheckElsterInstallationWithStatusReport(parentWindow, programId))
			{
				case CheckResult.NoResult:
					return false;
				case CheckResult.InstallationOk:
					return true;
				case CheckResult.LdcNotCorrectlyInstalled:
					// The LDC registration is missing or its file is absent; a repair install is
					// suggested and the call fails.
					LxTaskDialog.MessageBox(
						new WindowWrapper(parentWindow),
						"ELSTER-Aktualitätsprüfung",
						"Aktualitätsprüfung kann nicht durchgeführt werden",
						"Es sind nicht alle Programmkomponenten korrekt installiert.\n\nFühren Sie eine Reparaturinstallation Ihres Tallatix Programmes durch und rufen Sie den Vorgang erneut auf.",
						eTaskDialogButtons.OK,
						eSysIcons.Warning);
					return false;
				// GetLisa threw while creating the service, so no update query was made.
				case CheckResult.LisaInitError:
					LxTaskDialog.MessageBox(
						new WindowWrapper(parentWindow),
						"ELSTER-Aktualitätsprüfung",
						"Aktualitätsprüfung kann nicht durchgeführt werden",
						"Der Tallatix Info Service ist nicht korrekt installiert.\n\nFühren Sie eine Reparaturinstallation Ihres Tallatix Programmes durch und rufen Sie den Vorgang erneut auf.\n\nTritt der Fehler erneut auf, wenden Sie sich an den technischen  Softwaresupport. Die Servicenummern finden Sie in Ihrem Tallatix Programm unter '? - Online Support - Hotline'.",
						eTaskDialogButtons.OK,
						eSysIcons.Warning);
					return false;
				// Only LxWebAccessException from the package query leads here; every other
				// exception from that query becomes LisaException.
				case CheckResult.InternetConnectionError:
					LxTaskDialog.MessageBox(
						new WindowWrapper(parentWindow),
						"ELSTER-Aktualitätsprüfung",
						"Aktualitätsprüfung kann nicht durchgeführt werden",
						"Es besteht momentan keine Internetverbindung.\n\nÜberprüfen Sie Ihre Interneteinstellungen und rufen Sie den Vorgang erneut auf.",
						eTaskDialogButtons.OK,
						eSysIcons.Warning);
					return false;
				// The answer only decides whether the update service is started; the method
				// returns false either way, since the caller must first close for the install.
				case CheckResult.ElsterNeedsUpdate:
					if(LxTaskDialog.MessageBox(
						new WindowWrapper(parentWindow),
						"ELSTER-Aktualitätsprüfung",
						"Ihr ELSTER-Modul ist nicht aktuell",
						"Sie müssen Ihr ELSTER-Modul aktualisieren. Für die Installation ist es notwendig, dass Ihr Tallatix Programm geschlossen ist.\n\nMöchten Sie jetzt die Aktualisierung des ELSTER-Moduls durchführen?",
						eTaskDialogButtons.YesNo,
						eSysIcons.Question) == System.Windows.Forms.DialogResult.Yes)
					{
						// _lisa is set here because ElsterNeedsUpdate comes only from
						// CheckElsterInstallationRelease after GetLisa succeeded; TestCheckResult
						// cannot supply this case.
						_lisa.ShowLisa(true, _ldcIdentifier, exeToShutdown, false);
					}

					return false;
				case CheckResult.ElsterNotInstalled:
				case CheckResult.ElsterOutdated:
					// Both cases show the same download dialog and return false.
					return HandleElsterNotInstalledOrOutdated(parentWindow, programId);
				case CheckResult.LisaException:
					// The user may choose to continue, which marks today as checked, yet this call
					// still reports false.
					HandleLisaExceptionError(parentWindow);
					return false;
				default:
					// Reached for a CheckResult outside the listed members, such as an
					// out-of-range number taken from the test override.
					throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// Runs the check through PendingOperationStatusBar and returns the Result it stores; the
		/// using block disposes the status bar once the value has been taken.
		/// </summary>
		private CheckResult CheckElsterInstallationWithStatusReport(IntPtr parentWindow, ElsterProgramId programId)
		{
			using(var pendingOperation = new PendingOperationStatusBar<CheckResult>())
			{
				pendingOperation.StartOperation(() => CheckElsterInstallation(parentWindow, programId));
				return pendingOperation.Result;
			}
		}

		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "parentWindow", Justification = "Used in RELEASE mode")]
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "programId", Justification = "Used in RELEASE mode")]
		private CheckResult CheckElsterInstallation(IntPtr parentWindow, ElsterProgramId programId)
		{
			// A registry override wins, except ElsterNeedsUpdate, which would need the update
			// service object that only the real check creates.
			var result = TestCheckResult;
			if(result.HasValue && result != CheckResult.ElsterNeedsUpdate)
			{
				return result.Value;
			}

			return CheckElsterInstallationRelease(parentWindow, programId);
		}

		/// <summary>
		/// Button id 0 is "OK" in LisaExceptionTaskDialog and ends here; id 1, "Weiter", goes on to
		/// the extra dialog.
		/// </summary>
		private void HandleLisaExceptionError(IntPtr parentWindow)
		{
			if(LisaExceptionTaskDialog(_lisaExceptionMessage).Show() == 0)
			{
				return;
			}

			LisaExceptionTaskDialogAdditionalInfo.Show(parentWindow);
			// Writes today's date, so a later instance whose LastUpdateToday holds skips the LDC
			// and update-service steps and only checks the local installation.
			SetLastUpdateKey();
		}

		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Confidence limit is checked and handled accordingly")]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used in RELEASE mode")]
		private CheckResult CheckElsterInstallationRelease(IntPtr parentWindow, ElsterProgramId programId)
		{
			// Checks run cheapest first: suppression date, then today's date, then LDC, then the
			// network query, and each early return skips the rest.
			if(CheckIsSuppressed)
			{
				return CheckResult.InstallationOk;
			}

			// Already checked today, so the update service is not asked again; the local install
			// and version must still match.
			if(LastUpdateToday)
			{
				return CheckIfRequiredElsterIsReallyInstalled(programId);
			}

			// Worked example: Desktop_2019 maps to 20, so an application with major version 22
			// yields 2015 + 2 = 2017 and the identifier "Elster2017".
			_ldcIdentifier = GetLdcIdentifier(AppVersionYear(programId));

			if(LdcNotCorrectlyInstalled(_ldcIdentifier))
			{
				return CheckResult.LdcNotCorrectlyInstalled;
			}

			// Only reached once the file exists; a blank or unreadable file is replaced from the
			// install directory's RoF folder, and the check carries on whether or not that copy
			// worked.
			if(LdcContentNotCorrect(_ldcIdentifier))
			{
				HandleLdcWithCorruptContent(_ldcIdentifier);
			}

			_lisa = GetLisa();

			if(_lisa == null)
			{
				return CheckResult.LisaInitError;
			}

			try
			{
				// Subtracting one converts DaysToCheck into the value the update service expects;
				// with the default of 1 it receives 0.
				if(ElsterUpdateAvailable(_lisa, _ldcIdentifier, parentWindow, LastUpdateRegKey, DaysToCheck - 1))
				{
					return CheckResult.ElsterNeedsUpdate;
				}
			}
			catch(LxWebAccessException ex)
			{
				Log.Warn(ex, "LxWebAccessException while checking LISA for updates");
				return CheckResult.InternetConnectionError;
			}
			catch(Exception ex)
			{
				Log.Warn(ex, "General exception thrown by LISA");
				_lisaExceptionMessage = ex.Message;
				return CheckResult.LisaException;
			}

			// No update pending, yet the module may still be missing or older than the application
			// needs, and the same tests as in the same-day case apply.
			return CheckIfRequiredElsterIsReallyInstalled(programId);
		}

		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used in DEBUG mode")]
		private CheckResult CheckElsterInstallationDev()
		{
			if(CheckIsSuppressed)
			{
				return CheckResult.InstallationOk;
			}

			if(LastUpdateToday)
			{
				return CheckResult.InstallationOk;
			}

			if(!ElsterInstalled)
			{
				return CheckResult.ElsterNotInstalled;
			}

			return CheckResult.InstallationOk;
		}

		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used in RELEASE mode")]
		private int AppVersionYear(ElsterProgramId programId)
		{
			// programId must be one of the six dictionary keys unless AppIsEBalance is set; any
			// other id throws KeyNotFoundException.
			var mainVersionElster2015 = AppIsEBalance ? EbalanceMainVersion2015 : MainVersions2015[programId];

			// The application major version is taken as counting one per year from its 2015 base
			// value.
			return 2015 + (AppVersion.Major - mainVersionElster2015);
		}

		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used in RELEASE mode")]
		private CheckResult CheckIfRequiredElsterIsReallyInstalled(ElsterProgramId programId)
		{
			// Clearing the stored date means the next call cannot take the same-day shortcut and
			// runs the full check again.
			if(!ElsterInstalled)
			{
				RemoveLastUpdateKey();
				return CheckResult.ElsterNotInstalled;
			}

			// ElsterVersion is only read after ElsterInstalled is true here, so it is not null at
			// this point.
			if(ElsterOutdated(programId))
			{
				RemoveLastUpdateKey();
				return CheckResult.ElsterOutdated;
			}

			return CheckResult.InstallationOk;
		}

		private bool ElsterInstalled
		{
			get
			{
				// Computed once; a later install or removal during the object's lifetime is not
				// seen.
				if(!_elsterInstalled.HasValue)
				{
					// A null path from ElsterInstallationPath makes Directory.Exists return false,
					// so a missing registry key counts as not installed.
					if(!Directory.Exists(ElsterInstallationPath))
					{
						_elsterInstalled = false; // Elster directory does not exist
					}
					else if(!File.Exists(Path.Combine(ElsterInstallationPath, "LxElster.exe")))
					{
						_elsterInstalled = false; // executable of Elster application not found
					}
					else
					{
						_elsterInstalled = true;
					}
				}

				// ReSharper disable once PossibleInvalidOperationException
				return _elsterInstalled.Value;
			}
		}

		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used in RELEASE mode")]
		private bool ElsterOutdated(ElsterProgramId programId)
		{
			// Same base lookup and precondition as AppVersionYear.
			var appMainVersionWithElsterVersion2015 = AppIsEBalance ? EbalanceMainVersion2015 : MainVersions2015[programId];

			// Worked example: Pay maps to 28; an application with major version 30 needs ELSTER
			// major 15 + 2 = 17, so an installed major of 16 is outdated while 17 or 18 is not.
			var mainVersionWithElsterMainVersion2015 = ElsterMainVersion2015 + (AppVersion.Major - appMainVersionWithElsterVersion2015);
			return mainVersionWithElsterMainVersion2015 > ElsterVersion.Major;
		}

		private bool LastUpdateToday
		{
			get
			{
				var lastUpdate = LastUpdate;
				var today = DateTime.Today;

				if(!lastUpdate.HasValue)
				{
					return false;
				}

				// The parsed date has no time part, so equality with DateTime.Today means the
				// stored day is the current local day.
				return lastUpdate == today;
			}
		}

		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used in RELEASE mode")]
		private Version AppVersion
		{
			get
			{
				// Parsed from the running process's file version string and cached on first use.
				return _appVersion ?? (_appVersion = new Version(Process.GetCurrentProcess().MainModule.FileVersionInfo.FileVersion));

			}
		}

		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used in RELEASE mode")]
		private Version ElsterVersion
		{
			get
			{
				// Stays null while the module is absent; a null result is not cached, so each read
				// probes again.
				return _elsterVersion ?? (_elsterVersion = ElsterInstalled ? GetElsterModuleVersion(ElsterInstallationPath, "LxElster.exe") : null);
			}
		}

		private string ElsterInstallationPath
		{
			get
			{
				// A missing key leaves the field null, so the key is reopened on every access; a
				// key without "Prog" gives an empty string.
				if(_elsterInstallationPath == null)
				{
					RegistryKey regKeyInstallationPath = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Tallatix\Elektronische Steueranmeldung\Verzeichnisse", false);
					if(regKeyInstallationPath != null)
					{
						_elsterInstallationPath = regKeyInstallationPath.GetValue("Prog", string.Empty).ToString();
					}
				}

				return _elsterInstallationPath;
			}
		}

		private bool CheckIsSuppressed
		{
			get
			{
				var lastUpdate = LastUpdate;
				// Same comparison as LastUpdateToday, but against the fixed SuppressionDate rather
				// than today.
				var today = SuppressionDate;

				if(!lastUpdate.HasValue)
				{
					return false;
				}

				return lastUpdate == today;
			}
		}

		private DateTime? LastUpdate
		{
			get
			{
				DateTime result;

				// The stored text must be exactly eight digits in yyyyMMdd form under the
				// invariant culture; an empty value from RemoveLastUpdateKey gives null.
				if(!_lastUpdate.HasValue && !string.IsNullOrEmpty(LastUpdateFromRegistry) &&
					DateTime.TryParseExact(LastUpdateFromRegistry, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
				{
					_lastUpdate = result;
				}

				return _lastUpdate;
			}
		}

		private string LastUpdateFromRegistry
		{
			get
			{
				if(_lastUpdateFromRegistry == null)
				{
					RegistryKey regKeyElsterLastUpdate = Registry.CurrentUser.OpenSubKey(ElsterRegKeyPath, false);
					// A missing key or value becomes an empty string, which LastUpdate treats as
					// "no date".
					_lastUpdateFromRegistry = regKeyElsterLastUpdate != null ? regKeyElsterLastUpdate.GetValue(LastUpdateRegKeyName, string.Empty).ToString() : string.Empty;
				}

				return _lastUpdateFromRegistry;
			}
		}

		private CheckResult? TestCheckResult
		{
			get
			{
				CheckResult result;

				// Enum.TryParse accepts a member name, case-sensitive, or any integer text; an
				// empty string fails and leaves the override unset.
				if(!_testCheckResult.HasValue && Enum.TryParse(TestCheckResultFromRegistry(), out result))
				{
					_testCheckResult = result;
				}

				return _testCheckResult;
			}
		}

		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used in RELEASE mode")]
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Lisa has to be loaded in a safe way")]
		private static ILisaUpdates GetLisa()
		{
			try
			{
				// Any failure while creating the service is turned into null, which the caller
				// reports as LisaInitError.
				return new LisaImplementation();
			}
			catch
			{
				return null;
			}
		}

		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used in RELEASE mode")]
		private static bool LdcExists(string ldcIdentifier)
		{
			// GetPathToLdc returns an empty string when unregistered, and File.Exists on an empty
			// path is false.
			return File.Exists(GetPathToLdc(ldcIdentifier));
		}

		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used in RELEASE mode")]
		private static bool LdcNotCorrectlyInstalled(string ldcIdentifier)
		{
			// An empty identifier is rejected before any registry lookup.
			return string.IsNullOrEmpty(ldcIdentifier) || !LdcExists(ldcIdentifier);
		}

		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used in RELEASE mode")]
		private static bool LdcContentNotCorrect(string ldcIdentifier)
		{
			string ldcContent;

			try
			{
				ldcContent = File.ReadAllText(GetPathToLdc(ldcIdentifier));
			}
			catch(Exception ex)
			{
				// A file that cannot be read for lack of rights is treated as fine, since its
				// content cannot be judged.
				if(ex is UnauthorizedAccessException)
				{
					return false;
				}

				// Other I/O failures, including a file removed since the existence test, count as
				// corrupt and trigger the restore.
				if(ex is IOException)
				{
					return true;
				}

				// Any other exception type reaches the caller unchanged.
				throw;
			}

			// A file holding only whitespace counts as corrupt, like an empty one.
			return string.IsNullOrWhiteSpace(ldcContent);
		}

		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used in RELEASE mode")]
		private static string GetPathToLdc(string ldcIdentifier)
		{
			var path = string.Empty;
			// Joins the install key and the identifier into one subkey path; the "ldc" value under
			// it holds the file path.
			var keyPath = string.Format(CultureInfo.InvariantCulture, "{0}\\\\{1}", ElsterInstallRegKey, ldcIdentifier);

			RegistryKey ldcKey = Registry.LocalMachine.OpenSubKey(keyPath);
			if(ldcKey != null)
			{
				path = ldcKey.GetValue("ldc", string.Empty).ToString();
			}

			return path;
		}

		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used in RELEASE mode")]
		private static string GetLdcIdentifier(int appVersionYear)
		{
			// Worked example: year 2017 gives "Elster2017".
			return string.Format(CultureInfo.InvariantCulture, "Elster{0}", appVersionYear);
		}

		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used in RELEASE mode")]
		private static bool ElsterUpdateAvailable(ILisaUpdates lisa, string lxinstalliert, IntPtr parentWindow, string regKeyToLastCheckDate, int daysToCheck)
		{
			Log.Info("ILisaUpdates::GetUpdatePackageCount");

			var rlastcheckbeforedays = 0;
			// The ref argument is filled by the service and only logged; the two flags are passed
			// as false and true on every call.
			var updatesAvailable = lisa.GetUpdatePackageCount(lxinstalliert, parentWindow, regKeyToLastCheckDate, daysToCheck, false, true, ref rlastcheckbeforedays);

			Log.Info(CultureInfo.InvariantCulture, "ILisaUpdates::GetUpdatePackageCount returns {4} (lxinstalliert: {0}, regKeyToLastCheckDate: {1}, daysToCheck: {2}, rlastCheckBeforeDays: {3})",
				lxinstalliert, regKeyToLastCheckDate, daysToCheck, rlastcheckbeforedays, updatesAvailable);

			// Any package count above zero counts as an update; zero or a negative count does not.
			return updatesAvailable > 0;
		}

		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used in RELEASE mode")]
		private static Version GetElsterModuleVersion(string elsterInstallationPath, string elsterModuleName)
		{
			// Reads the file version of the named module; the caller makes sure the file exists
			// first.
			return new Version(FileVersionInfo.GetVersionInfo(Path.Combine(elsterInstallationPath, elsterModuleName)).FileVersion);
		}

		private static void SetLastUpdateKey()
		{
			// Written in the yyyyMMdd format that LastUpdate parses, so the same-day shortcut can
			// match it.
			RegUtil.SetRegString(LastUpdateRegKey, DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
		}

		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used in RELEASE mode")]
		private static void RemoveLastUpdateKey()
		{
			// An empty string fails the LastUpdate parse, which disables both the same-day and the
			// suppression shortcuts.
			RegUtil.SetRegString(LastUpdateRegKey, string.Empty);
		}

		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used in RELEASE mode")]
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Confidence limit is checked and handled accordingly")]
		private static void HandleLdcWithCorruptContent(string ldcIdentifier)
		{
			// The install directory is read here again through RegUtil, separate from the cached
			// ElsterInstallationPath.
			var elsterInstallationPath = RegUtil.GetRegString(@"HKEY_LOCAL_MACHINE\SOFTWARE\Tallatix\Elektronische Steueranmeldung\Verzeichnisse\Prog");
			if(!Directory.Exists(elsterInstallationPath))
			{
				return;
			}

			var pathToLdc = GetPathToLdc(ldcIdentifier);

			var ldcName = Path.GetFileName(pathToLdc);
			// Without a registered LDC path there is no file name to restore, so nothing is done.
			if(string.IsNullOrEmpty(ldcName))
			{
				return;
			}

			// The replacement is taken from the RoF subfolder under the ELSTER install directory,
			// with the same file name.
			var pathToRoFLdc = Path.Combine(elsterInstallationPath, "RoF", ldcName);

			try
			{
				// Overwrites the corrupt file; any failure is swallowed, and the caller continues
				// with the file as it is.
				File.Copy(pathToRoFLdc, pathToLdc, true);
			}
			catch
			{
			}
		}

		private static string TestCheckResultFromRegistry()
		{
			// Reads the test override; a missing key or value returns an empty string, which
			// TestCheckResult ignores.
			RegistryKey regKeyElsterLastUpdate = Registry.CurrentUser.OpenSubKey(@"Software\Tallatix\Elektronische Steueranmeldung\Optionen", false);
			if(regKeyElsterLastUpdate == null)
			{
				return string.Empty;
			}

			return regKeyElsterLastUpdate.GetValue(@"ActualityCheckResult", string.Empty).ToString();
		}

		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "Not static in RELEASE mode")]
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "programId", Justification = "Used in RELEASE mode")]
		private static bool HandleElsterNotInstalledOrOutdated(IntPtr parentWindow, ElsterProgramId programId)
		{
			// Always returns false after the dialog; programId plays no part in the result.
			ElsterNotInstalledTaskDialog.Show(parentWindow);
			return false;
		}

		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used in RELEASE mode")]
		private static VistaTaskDialog ElsterNotInstalledTaskDialog
		{
			get
			{
				// A new dialog object is built on each access.
				return new VistaTaskDialog
				{
					EnableHyperlinks = true,
					Content =
						"Die Aktualisierung des ELSTER-Moduls über den Tallatix Info Service ist fehlgeschlagen." +
						"\n\n" +
						"Sie können das aktuelle ELSTER-Modul über den folgenden Link herunterladen und installieren: <A HREF=\"https://support.vendor.example/support\">Tallatix Online Support</A>." +
						"\n\n" +
						"Tritt der Fehler erneut auf, wenden Sie sich an den technischen  Softwaresupport. Die Servicenummern finden Sie in Ihrem Tallatix Programm unter '? - Online Support - Hotline'.",
					MainInstruction = "Ihr ELSTER-Modul ist nicht aktuell",
					WindowTitle = "ELSTER-Aktualitätsprüfung",
					CommonButtons = VistaTaskDialogCommonButtons.OK,
					Callback = (dialog, args, data) =>
					{
						// Hyperlink clicks open the link target with Process.Start; every
						// notification returns false.
						if(args.Notification == VistaTaskDialogNotification.HyperlinkClicked)
						{
							Process.Start(args.Hyperlink);
						}

						return false;
					},
					MainIcon = VistaTaskDialogIcon.Warning,
					Width = 230
				};
			}
		}

		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used in DEBUG mode")]
		private static VistaTaskDialog ElsterNotInstalledTaskDialogDev
		{
			get
			{
				// OK and Cancel prompt worded for a developer machine, built fresh on each access.
				return new VistaTaskDialog
				{
					Content = "Dear developer, the ELSTER module is not properly installed on your dev machine.\n\nShall this actualisation check for the ELSTER module be supressed for today?",
					MainInstruction = "Your ELSTER-Modul is out-of-date",
					WindowTitle = "ELSTER-Aktualitätsprüfung",
					CommonButtons = VistaTaskDialogCommonButtons.OK | VistaTaskDialogCommonButtons.Cancel,
					MainIcon = VistaTaskDialogIcon.Error,
				};
			}
		}

		/// <summary>
		/// Buttons use custom ids 0 for "OK" and 1 for "Weiter"; HandleLisaExceptionError compares
		/// the id returned by Show.
		/// </summary>
		private static VistaTaskDialog LisaExceptionTaskDialog(string exceptionMessage)
		{
			return new VistaTaskDialog
			{
				Content =
					string.Format(CultureInfo.InvariantCulture, "Der Tallatix Info Service meldet: {0}.", exceptionMessage) +
					"\n\n" +
					"Wenden Sie sich an den technischen  Softwaresupport. Die Servicenummern finden Sie in Ihrem Tallatix Programm unter '? - Online Support - Hotline'." +
					"\n\nFür zeitkritische Steuerdatenfälle nutzen Sie die Schaltfläche \"Weiter\".",
				MainInstruction = "Aktualitätsprüfung kann nicht durchgeführt werden",
				WindowTitle = "ELSTER-Aktualitätsprüfung",
				Callback = (dialog, args, data) =>
				{
					if(args.Notification == VistaTaskDialogNotification.HyperlinkClicked)
					{
						Process.Start(args.Hyperlink);
					}

					return false;
				},
				MainIcon = VistaTaskDialogIcon.Warning,
				Buttons = new[]
				{
					new VistaTaskDialogButton(0, "OK"),
					new VistaTaskDialogButton(1, "Weiter")
				},
				Width = 230
			};
		}

		private static VistaTaskDialog LisaExceptionTaskDialogAdditionalInfo
		{
			get
			{
				// Shown only after the user picks "Weiter"; it offers the download link so filing
				// can go ahead without the update check.
				return new VistaTaskDialog
				{
					EnableHyperlinks = true,
					Content =
						"Um gegebenenfalls kurzfristig Steuerdatenfälle senden zu können, installieren Sie das aktuelle ELSTER-Modul über den folgenden Link: <A HREF=\"https://support.vendor.example/support\">Tallatix Online Support</A>.",
					MainInstruction = "Aktualitätsprüfung kann nicht durchgeführt werden",
					WindowTitle = "ELSTER-Aktualitätsprüfung",
					CommonButtons = VistaTaskDialogCommonButtons.OK,
					Callback = (dialog, args, data) =>
					{
						if(args.Notification == VistaTaskDialogNotification.HyperlinkClicked)
						{
							Process.Start(args.Hyperlink);
						}

						return false;
					},
					MainIcon = VistaTaskDialogIcon.Warning,
					Width = 230
				};
			}
		}

		/// <summary>
		/// Wraps a raw window handle in IWin32Window so LxTaskDialog.MessageBox can use it as the
		/// dialog owner.
		/// </summary>
		private class WindowWrapper : System.Windows.Forms.IWin32Window
		{
			private readonly IntPtr _hwnd;

			public WindowWrapper(IntPtr handle)
			{
				_hwnd = handle;
			}

			public IntPtr Handle
			{
				get
				{
					return _hwnd;
				}
			}
		}

		/// <summary>
		/// Every status the check can produce; IsUpToDate gives each member its own case.
		/// </summary>
		private enum CheckResult
		{
			/// <summary>
			/// Zero, the default value, is treated as a failed check by IsUpToDate.
			/// </summary>
			NoResult = 0,
			InstallationOk = 1,
			LdcNotCorrectlyInstalled = 2,
			LisaInitError = 3,
			InternetConnectionError = 4,
			ElsterNeedsUpdate = 5,
			ElsterNotInstalled = 6,
			ElsterOutdated = 7,
			LisaException = 8
		}
	}
}
