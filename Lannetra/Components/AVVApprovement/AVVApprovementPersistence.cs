using System;
using System.Globalization;
using Microsoft.Win32;

namespace Lannetra.Components.AVVApprovement
{
    /// <summary>
    /// Keeps the approvals in the user's registry, one value per agreement address.
    /// </summary>
    public class AVVApprovementPersistence
    {
        private const string KeyName = @"HKEY_CURRENT_USER\Software\Tallatix\AVVApprovement";
        private readonly string _valueName;

        public AVVApprovementPersistence(Uri uri)
        {
            _valueName = uri.AbsoluteUri;
        }

        public PersistedAvvInfo GetApprovementValue()
        {
            var value = Registry.GetValue(KeyName, _valueName, null) as string;
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }

            string[] parts = value.Split('|');
            return new PersistedAvvInfo(parts[0], DateTime.ParseExact(parts[1], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
        }

        public PersistedAvvInfo SetApprovementValue(string avvId)
        {
            var info = new PersistedAvvInfo(avvId, DateTime.Now);
            Registry.SetValue(KeyName, _valueName, avvId + "|" + info.ApprovedOn.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
            return info;
        }
    }

    /// <summary>
    /// One stored approval.
    /// </summary>
    public class PersistedAvvInfo
    {
        public PersistedAvvInfo(string avvId, DateTime approvedOn)
        {
            AvvId = avvId;
            ApprovedOn = approvedOn;
        }

        public string AvvId { get; private set; }

        public DateTime ApprovedOn { get; private set; }
    }
}
