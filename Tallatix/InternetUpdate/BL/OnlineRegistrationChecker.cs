/*
 * Decides whether an update item may be installed when it demands online registration, and if the
 * product is not yet registered, walks the user through a dialog loop that launches the external
 * registration program. CanProceed is the entry point: it reads the item's ShowDlg flag, then
 * checks the registration status file, and only when that says unregistered does it run
 * PerformOnlineReg. Each launch through StartOnlineReg ends by re-reading the status file, so
 * success is judged only by what the registration program wrote there, never by its exit.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Valvavel.Core.Diagnostics.Logging;


namespace Tallatix.InternetUpdate.BL
{
    public class OnlineRegistrationChecker
    {
        private static Logger logger = LogManager.GetLogger("OnlineRegistrationChecker");
        public OnlineRegistrationChecker()
        {

        }

        /// <summary>
        /// Looks up the registration program's path in the registry; an empty value is logged and
        /// counts as failure. Otherwise it starts the program with "/s" and blocks for up to 2 * 60
        /// * 1000 = 120000 ms before re-checking the status file, so a program still running after
        /// two minutes is judged by whatever the file says at that moment. Any exception, such as a
        /// path that cannot be started, yields false.
        /// </summary>
        private bool StartOnlineReg (IDownloadItem item)
        {
            string regiPath = PelraVio.General.RegUtil.GetRegString(@"HKLM\Software\Tallatix\Installiert\LxRegi2\exe");
            if (regiPath == "")
            {
                logger.Error(@"Eintrag HKLM\Software\Tallatix\Installiert\LxRegi2\exe fehlt");
                return false;
            }
            try
            {
                logger.Info("Online Registrierung aufgerufen: " + regiPath);
                System.Diagnostics.Process.Start(regiPath, "/s").WaitForExit(2 * 60 * 1000);
                return IsProductRegistered(item);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Dialog state machine whose loop ends only through a return. At the opening question, Yes
        /// launches the program and No asks the user to confirm cancelling; confirming leads to the
        /// final notice and false, while declining goes back to launching. A failed launch asks
        /// whether to retry: Yes launches again, and No gives the final notice. Only a successful
        /// StartOnlineReg returns true, so the user can loop any number of times.
        /// </summary>
        private bool PerformOnlineReg (IDownloadItem item)
        {
            FSA state = FSA.PerformOnlineRegistration;
            bool endFsa = false;
            while (endFsa == false)
            {
                switch (state)
                {
                    case FSA.PerformOnlineRegistration:
                        if (MessageBox.Show("Dieses Update ist nur für registrierte Produkte verfügbar. Wollen Sie die Registrierung jetzt durchführen?", Configuration.ConfigManager.Instance.LISA, MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            state = FSA.StartOnlineRegistration;
                        }
                        else
                        {
                            state = FSA.CancelOnlineRegistration;
                        }
                        break;
                    case FSA.StartOnlineRegistration:
                        if (StartOnlineReg(item))
                        {
                            return true; // Erfolgreich!
                        }
                        else
                        {
                            state = FSA.RegistrationNotSuccessFull;
                        }
                        break;
                    case FSA.CancelOnlineRegistration:
                        if (MessageBox.Show("Dieses Update ist nur für registrierte Produkte verfügbar. Ohne Registrierung kann das Update nicht durchgeführt werden. Wollen Sie die Installation der Update abbrechen?", Configuration.ConfigManager.Instance.LISA, MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            state = FSA.RegistrationCanBeRepeated;
                        }
                        else
                        {
                            state = FSA.StartOnlineRegistration;
                        }
                        break;
                    case FSA.RegistrationNotSuccessFull:
                        if (MessageBox.Show("Die Online-Registrierung war nicht erfolgreich. Möchten Sie es erneut probieren? ", Configuration.ConfigManager.Instance.LISA, MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            state = FSA.StartOnlineRegistration;
                        }
                        else
                        {
                            state = FSA.RegistrationCanBeRepeated;
                        }
                        break;
                    case FSA.RegistrationCanBeRepeated:
                        ErrorHandling.Error.InfoMessage("Das Update kann nicht durchgeführt werden, Sie können den Vorgang jederzeit erneut starten.");
                        return false;
                    default:
                        return true;
                }
            }
  
            return true;
        }

        /// <summary>
        /// States of PerformOnlineReg; RegistrationCanBeRepeated is terminal and always ends in
        /// false.
        /// </summary>
        private enum FSA
        {
            PerformOnlineRegistration,
            StartOnlineRegistration,            
            CancelOnlineRegistration,
            RegistrationNotSuccessFull,
            RegistrationCanBeRepeated           
        }

        /// <summary>
        /// Registered means the item's OnlineRegFile exists and its [Reg] Status value, trimmed, is
        /// anything other than "0"; an empty path or a missing file counts as unregistered.
        /// </summary>
        private bool IsProductRegistered (IDownloadItem item)
        {
            string regFile = item.OnlineRegFile;
            logger.Info("Name: " + item.Name);
            if (regFile != "" && File.Exists(regFile))
            {
                string OnlineRegStatus = PelraVio.General.IniFile.GetValue(regFile, "Reg", "Status");
                logger.Info("Reg File gefunden:" + regFile);
                logger.Info("Status=" + OnlineRegStatus);
                if (OnlineRegStatus.Trim() == "0")
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            logger.Info("Reg File nicht gefunden:" + regFile);
            return false;
        }


        /// <summary>
        /// A null item never requires registration; otherwise only a ShowDlg value of "1", after
        /// trimming, in the item's own section of its LDC file does.
        /// </summary>
        private bool IsOnlineRegistrationRequired (IDownloadItem item)
        {
            if (item!=null && PelraVio.General.IniFile.GetValue(item.LDCFilename, item.Section, "ShowDlg").Trim() == "1")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true without any dialog when registration is not required or is already
        /// recorded; otherwise the interactive path decides.
        /// </summary>
        public bool CanProceed (IDownloadItem item)
        {
            if (IsOnlineRegistrationRequired(item))
            {
                if (IsProductRegistered(item))
                {
                    return true;
                }
                return PerformOnlineReg(item);
            }
            return true;
        }
    }

}
