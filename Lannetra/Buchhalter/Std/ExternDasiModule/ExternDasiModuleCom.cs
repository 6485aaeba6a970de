/*
 * A COM-registered module that a host drives by setting properties and then calling DoAction with
 * an action type and a backup path. DoAction returns without work unless the application id is
 * AppId.AppIdBh, MaterialNummer is one of four material numbers and Mahnvorlagen is true. The
 * Mahnung delete and init actions switch Mahnvorlagen on. It then runs a Backup or a Restore
 * against the directories that GetDataDirectory and GetFormsDirectory return. SetParam and
 * GetParam keep host-supplied values in a dictionary that persists across calls on the instance.
 */
using System;
using System.Runtime.InteropServices;
using Lannetra.Common.ExternDasiModuleIntegration;
using LannetraCommonConstants;
using Valvavel.Core.Diagnostics.Logging;
using BHStdInfo;
using ExternDasiMethodsLib;

namespace Lannetra.Buchhalter.Std.ExternDasiModule
{
    [
        ComVisible(true),
        Guid("3E578082-C1E5-41E8-9FF4-9CD53E7BD426"),
        ClassInterface(ClassInterfaceType.None),
        ProgId("Lannetra.Buchhalter.Std.ExternDasiModule"),
        CatidAttribute("A99AAF4B-DB8A-4d06-892E-7CA50A8549FD")
    ]
    public class ExternDasiModuleCom : IExternDasiMethods3
    {
        private static readonly Logger Log = LogManager.GetLogger("Buchhalter.Std.ExternDasiModule");

        /// <summary>
        /// Asks a new BHStdInformationClass instance for path 1 on each call; the method is
        /// virtual, so a subclass can return another directory.
        /// </summary>
        public virtual string GetDataDirectory()
        {
            var bhStd = new BHStdInformationClass();
            return bhStd.GetPath(1);
        }

        /// <summary>
        /// Works like GetDataDirectory but asks for path 5.
        /// </summary>
        public virtual string GetFormsDirectory()
        {
            var bhStd = new BHStdInformationClass();
            return bhStd.GetPath(5);
        }
        
        /// <summary>
        /// Invoked by COM registration with this class's type; the unregister function below
        /// mirrors it.
        /// </summary>
        [ComRegisterFunction()]
        private static void RegisterModule(Type type)
        {
            // Zaregistrování komponenty
            COMWithCatid.RegisterModule(type);
        }
        [ComUnregisterFunction()]
        private static void UnregisterModule(Type type)
        {
            // Odregistrování komponenty
            COMWithCatid.UnregisterModule(type);
        }

        public object Application { get; set; }

        public bool Dakota { get; set; }

        public bool DataNorm { get; set; }

        public void DoAction(
            int lActionTyp,
            string bstrDasiPath,
            int lAppID,
            int lFirmaID,
            object vtParam)
        {
            if (lAppID != (int)AppId.AppIdBh)
            {
                return;
            }

            // The host must set MaterialNummer before DoAction; a value that matches none of the
            // four numbers makes the call return.
            if (MaterialNummer != CommonMaterialNr.BuchhalterStandard &&
                MaterialNummer != CommonMaterialNr.BuchhalterPlus &&
                MaterialNummer != CommonMaterialNr.LFOStandard &&
                MaterialNummer != CommonMaterialNr.LFOPlus)
            {
                return;
            }

            // lActionTyp is checked against DasiActions values here and against FunctionTyp values
            // in the switch below; once set, the flag stays true on this instance for later calls.
            if (DasiActions.ActionMahnungDelete ==
                lActionTyp || DasiActions.ActionMahnungInit ==
                lActionTyp)
            {
                Mahnvorlagen = true;
            }

            if (!Mahnvorlagen)
            {
                return;
            }

            Log.Info("DoAction called in Lannetra.Buchhalter.Std.ExternDasiModule");

            // Any other action type ends after the log line without doing anything.
            switch (lActionTyp)
            {
                    //backup
                case (int)FunctionTyp.FunctionTypBackup:
                    {
                        // A new Backup is created for each call, with the host's path as the
                        // backup root.
                        var backup = new Backup(bstrDasiPath);
                        backup.DoBackup(GetDataDirectory(),
                            GetFormsDirectory());
                    }
                    break;
                    //Restore
                case (int)FunctionTyp.FunctionTypUpdateDataBase:
                    {
                        var restore = new Restore(bstrDasiPath);
                        restore.DoRestore(GetDataDirectory(),
                            GetFormsDirectory());
                    }
                    break;
            }
        }

        public bool Elster { get; set; }

        /// <summary>
        /// A null key or value is ignored, and a repeated key overwrites its earlier value.
        /// </summary>
        public void SetParam(object vtWhat,
                             object vtValue)
        {
            if ((vtWhat == null) ||
                (vtValue == null))
            {
                return;
            }

            _parameters[vtWhat] = vtValue;
        }

        /// <summary>
        /// Always returns an empty string.
        /// </summary>
        public string GetStatus()
        {
            return string.Empty;
        }

        /// <summary>
        /// Returns null for a key that was never stored, the same as for one whose SetParam call
        /// was ignored.
        /// </summary>
        public object GetParam(object vtWhat)
        {
            if (_parameters.ContainsKey(vtWhat))
            {
                return _parameters[vtWhat];
            }

            return null;
        }

        public bool Mahnvorlagen { get; set; }

        public string MaterialNummer { get; set; }

        public bool PCMigration { get; set; }

        public object Parent { get; set; }

        public bool Documents { get; set; }

        public bool Forms { get; set; }

        /// <summary>
        /// Keys compare by Equals, so two boxed ints or two strings of equal value address the same
        /// entry.
        /// </summary>
        private System.Collections.Generic.Dictionary<object, object>
            _parameters = new System.Collections.Generic.Dictionary<object, object>();
    }
}
