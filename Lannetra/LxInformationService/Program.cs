/*
 * Runs as a single instance guarded by a named mutex. One command-line switch selects an install,
 * uninstall or encrypt action; without a switch, the service components start and the information
 * form is shown. In the run path, demo company data is loaded, the user validator encrypts, and a
 * StartHelper is created and registered inside InformationService in ServicesToRun. The helper's
 * Start finishes before the WinForms message loop begins. Startup errors are logged, written to
 * the Windows event log and rethrown.
 */
using System;
using System.Configuration.Install;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Text;
using Valvavel.Core.Diagnostics.Logging;
using System.ServiceProcess;
using System.Linq;

namespace Lannetra.LxInformationService
{
    internal static class Program
    {
        private static readonly Logger ValvavelLogger = LogManager.GetCurrentClassLogger();

        static private ServiceBase[] _servicesToRun = null;

        private static StartHelper _startHelper;

        public static object Log
        {
            get; private set;
        }

        static public ServiceBase[] ServicesToRun
        {
            get { return _servicesToRun; }
        }

        [STAThread]
        static void Main(string[] args)
        {
            System.Threading.Mutex mut = null;
            try
            {
                ValvavelLogger.Debug("Starting");
                // A null mutex means another instance already created it, so Main returns without
                // doing anything else.
                mut = CheckServiceAllreadyRunning();
                if (mut == null)
                {
                    return;
                }


                var listener = new Resources.ValvavelLoggerTraceListener();
                Trace.Listeners.Add(listener);

                // Only a single argument longer than one character that begins with '-' or '/'
                // selects an action; for example, "/I" becomes "i" after lowercasing and installs.
                // Anything else starts the service.
                if (args != null && args.Length == 1 && args[0].Length > 1 && (args[0][0] == '-' || args[0][0] == '/'))
                {
                    var p = args[0].Substring(1).ToLower(System.Globalization.CultureInfo.CurrentCulture);
                    if (p == "install" || p == "i")
                    {
                        ValvavelLogger.Debug("Install");
                        Console.WriteLine("Install");
                        Resources.TallatixUserValidator.Encrypt();
                        SelfInstaller.InstallMe();

                    }
                    else if (p == "uninstall" || p == "u")
                    {
                        ValvavelLogger.Debug("Un-Install");
                        Console.WriteLine("Un-Install");
                        SelfInstaller.UninstallMe();
                    }
                    else if (p == "encrypt" || p == "e")
                    {
                        ValvavelLogger.Debug("encrypt (-e)");
                        Resources.TallatixUserValidator.Encrypt();
                    }
                    else
                    {
                        ValvavelLogger.Error("Unknown parameter");
                    }
                }
                else
                {
                    ValvavelLogger.Debug("Start Service....=>");
                    try
                    {
                        Resources.Data.CompanyData.Instance.AddDemoData();
                    }
                    catch (Exception ex)
                    {
                        ValvavelLogger.Debug("Error init CompanyData:" + ex.Message);
                        throw new Exception("Error init CompanyData",ex);
                    }

                    Resources.TallatixUserValidator.Encrypt();

                    _startHelper = new StartHelper();
                    // The array must exist before Start runs, because the start-failure paths in
                    // StartHelper and NetworkHelper call ServicesToRun[0].Stop().
                    _servicesToRun = new ServiceBase[] { new InformationService(_startHelper) };
                    // Start waits at most one second for its start-up task, and that task may keep
                    // running in the background after this Wait returns.
                    System.Threading.Tasks.Task.Factory.StartNew(() => { _startHelper.Start(); }).Wait();
                    LxInformationForm.Helper = _startHelper;

                    System.Windows.Forms.Application.EnableVisualStyles();
                    System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

                    // Blocks on the form's message loop, so Main, and with it the held mutex,
                    // lasts until the form closes.
                    System.Windows.Forms.Application.Run(new LxInformationForm());
                }
            }
            catch (ReflectionTypeLoadException rtle)
            {
                
                // Comes before the general catch so that every LoaderExceptions entry of a
                // type-load failure reaches the log and event log before the rethrow.
                ValvavelLogger.Error(rtle, "Start error: " + rtle.Message);
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(rtle.Message);
                foreach (Exception ex in rtle.LoaderExceptions)
                {
                    sb.Append(ex.GetType().Name).Append(": ").AppendLine(ex.Message);
                }
                ValvavelLogger.Error(sb.ToString());
                WriteEventLog( sb.ToString());
                throw;
            }
            catch (Exception ex)
            {
                ValvavelLogger.Error(ex, "Start error: " + ex.Message);
                WriteEventLog(ex.GetType().Name + ": " + ex.Message);
                throw;
            }
            finally
            {
                // The mutex is held from creation until here, so a second start is refused while
                // this one runs.
                if (mut != null)
                {
                    mut.Close();
                }
            }

        }

        private static System.Threading.Mutex CheckServiceAllreadyRunning()
        {
            bool createdNew  = false;
            // The mutex is created without initial ownership, so whether the fixed name already
            // existed, not ownership, decides if this instance may run.
            System.Threading.Mutex mut = new System.Threading.Mutex(false, "F97C6833-41AE-4522-9F68-3CB839E0D982", out createdNew);
            if (!createdNew)
            {
                ValvavelLogger.Warn("Program allready running - cancel");
                mut.Close();
                return null;
            }
            return mut;
        }

        private static void WriteEventLog(string sEvent)
        {
            try
            {
                Console.WriteLine(sEvent);
                ValvavelLogger.Error(sEvent);
               

                string sSource;
                string sLog;
                string sEvent2;

                sSource = "CompanyListService";
                sLog = "Application";
                sEvent2 = sEvent;

                // Creating an event source normally needs administrative rights; any failure here
                // is caught below and only logged.
                if (!EventLog.SourceExists(sSource))
                    EventLog.CreateEventSource(sSource, sLog);

                // Entries are written as warnings with event ID 456 and category 2000.
                EventLog.WriteEntry(sSource, sEvent2, EventLogEntryType.Warning, 456, (short)2000);
            }
            catch (Exception ex)
            {
                ValvavelLogger.Error(ex, "Fail write event Log: " + ex.Message);
            }
        }
    }
}
