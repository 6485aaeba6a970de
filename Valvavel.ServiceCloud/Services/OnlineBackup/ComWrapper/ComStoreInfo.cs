/*
 * Copies the total and used byte counts of a StoreInfo for COM. A null source throws
 * ArgumentNullException, and the parameterless form is the empty fallback that GetStoreInfo
 * returns.
 */
using System;
using Galralia.Tallatix;
using System.Runtime.InteropServices;

namespace Valvavel.ServiceCloud.Services.OnlineBackup.ComWrapper
{
    [ComVisible(true)]
    [Guid("DB0ECA8B-E2B4-4938-AF0E-0F71A2356432")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ComStoreInfo : StoreInfo
    {
        public ComStoreInfo(StoreInfo storeInfo)
        {
            if(storeInfo == null)
            {
                throw new ArgumentNullException("storeInfo");
            }

            BytesTotal = storeInfo.BytesTotal;
            BytesUsed = storeInfo.BytesUsed;
        }

        public ComStoreInfo()
        {
            
        }
    }
}
