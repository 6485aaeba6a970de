/*
 * COM-visible OperationStatus whose parameterless constructor starts at Success with no progress.
 */
using System;
using System.Runtime.InteropServices;
using Galralia.Tallatix;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.ComWrapper
{
    [ComVisible(true)]
    [Guid("1DBD1591-CD01-480e-9FD7-CB99D5F039B1")]
    public class ComOperationStatus : OperationStatus
    {
        public ComOperationStatus()
            : base(ErrorStatus.Success, ProgressStatus.None)
        {
            
        }
    }
}
