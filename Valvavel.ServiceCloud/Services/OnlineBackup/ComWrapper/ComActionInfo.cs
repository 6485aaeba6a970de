/*
 * Wraps an ActionInfo for COM callers by passing its file action, directory path, file name and
 * backup metadata to the base constructor. The parameterless constructor yields an Unknown action
 * with an empty path and name and null metadata.
 */
using System;
using Galralia.Tallatix;
using System.Diagnostics.CodeAnalysis;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.ComWrapper
{
    public class ComActionInfo : ActionInfo
    {
        /// <summary>
        /// Constructor
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Checked by GetFileAction(actionInfo)")]
        public ComActionInfo(ActionInfo actionInfo)
            : base(GetFileAction(actionInfo), actionInfo.DirectoryPath, actionInfo.FileName, actionInfo.BackupMetaData)
        {
            
        }

        /// <summary>
        /// Runs first in the base initializer because arguments are evaluated left to right. A null
        /// actionInfo therefore raises ArgumentNullException before DirectoryPath or the other
        /// members are read.
        /// </summary>
        private static FileActionType GetFileAction(ActionInfo actionInfo)
        {
            if (actionInfo == null)
            {
                throw new ArgumentNullException("actionInfo");
            }

            return actionInfo.FileAction;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ComActionInfo()
            : base(FileActionType.Unknown, String.Empty, String.Empty, null)
        {
        }
    }
}
