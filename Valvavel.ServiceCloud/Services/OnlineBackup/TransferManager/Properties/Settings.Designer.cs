// Own code: the transfer manager's settings (times in milliseconds, window positions in pixels), written from
// their callers; the defaults are the settings' values, the program's .config may override them.
namespace Valvavel.ServiceCloud.Services.OnlineBackup.TransferManager.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("300")]
        public int MainWindowDefLocationX
        {
            get { return ((int)(this["MainWindowDefLocationX"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("200")]
        public int MainWindowDefLocationY
        {
            get { return ((int)(this["MainWindowDefLocationY"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("320")]
        public int AdditionalInfoWindowDefLocationX
        {
            get { return ((int)(this["AdditionalInfoWindowDefLocationX"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("220")]
        public int AdditionalInfoWindowDefLocationY
        {
            get { return ((int)(this["AdditionalInfoWindowDefLocationY"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5000")]
        public int BaloonTipTimeToShow
        {
            get { return ((int)(this["BaloonTipTimeToShow"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("63")]
        public int MaxLengthOfNotifyIconText
        {
            get { return ((int)(this["MaxLengthOfNotifyIconText"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1000")]
        public int MonitoringThreadSleepRate
        {
            get { return ((int)(this["MonitoringThreadSleepRate"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("60000")]
        public int MonitoringThreadReactionTimeDifference
        {
            get { return ((int)(this["MonitoringThreadReactionTimeDifference"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10000")]
        public int WaitForWorkerThreadToEndTimeSpan
        {
            get { return ((int)(this["WaitForWorkerThreadToEndTimeSpan"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3000")]
        public int SleepPeriodBeforeStart
        {
            get { return ((int)(this["SleepPeriodBeforeStart"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("60000")]
        public double WeepingSoftlyTimeSpan
        {
            get { return ((double)(this["WeepingSoftlyTimeSpan"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("300000")]
        public double CryingABitTimeSpan
        {
            get { return ((double)(this["CryingABitTimeSpan"])); }
        }
    }
}
