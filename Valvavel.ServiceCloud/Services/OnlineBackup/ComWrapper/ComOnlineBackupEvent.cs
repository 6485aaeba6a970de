/*
 * Gives COM clients a copy of an OnlineBackupEvent, taking over its metadata, date, type, file
 * name, status and user name.
 */
using System;
using Galralia.Tallatix;
using System.Runtime.InteropServices;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.ComWrapper
{
    [ComVisible(true)]
    [Guid("96D1A0C2-D8FB-43ff-80F9-B1446B30D177")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ComOnlineBackupEvent : OnlineBackupEvent
    {
        public ComOnlineBackupEvent()
        {
            
        }

        /// <summary>
        /// A null source is accepted and leaves every field at its default, as with the
        /// parameterless constructor.
        /// </summary>
        public ComOnlineBackupEvent(OnlineBackupEvent onlineBackupEvent)
        {
            if(onlineBackupEvent != null)
            {
                BackupMetaData = onlineBackupEvent.BackupMetaData;
                EventDate = onlineBackupEvent.EventDate;
                EventType = onlineBackupEvent.EventType;
                FileName = onlineBackupEvent.FileName;
                OperationStatus = onlineBackupEvent.OperationStatus;
                Username = onlineBackupEvent.Username;
            }
        }
    }
}
