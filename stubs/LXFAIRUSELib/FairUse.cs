// Stand-in for the product's licence module "FairUse" (COM type library LXFAIRUSELib): the serial numbers of the
// installation and their licence and update-guarantee data. It grants nothing: it knows no serial number and no
// option until its caller saves one (SaveSerialNrInfo); the real module's licence files are not read.
using System;
using System.Collections.Generic;

namespace LXFAIRUSELib
{
    public enum enumContractType
    {
        Regular = 0,
        Subscription = 1
    }

    public enum enumLicenseType
    {
        licRegular = 0,
        licDemo = 1
    }

    public interface ISerialNumberInfo
    {
        string SerialNumber { get; set; }

        string ProductCode { get; set; }

        string FullProductCode { get; set; }

        string ProductName { get; set; }

        int LicenseType { get; set; }

        int ContractType { get; set; }

        bool UpdateGuaranteeModel { get; set; }

        DateTime InstallationDate { get; set; }

        object OnlineInstallationDate { get; set; }

        object GuaranteeStartDate { get; set; }

        object GuaranteeEndDate { get; set; }
    }

    public class SerialNumberInfo : ISerialNumberInfo
    {
        public string SerialNumber { get; set; }

        public string ProductCode { get; set; }

        public string FullProductCode { get; set; }

        public string ProductName { get; set; }

        public int LicenseType { get; set; }

        public int ContractType { get; set; }

        public bool UpdateGuaranteeModel { get; set; }

        public DateTime InstallationDate { get; set; }

        public object OnlineInstallationDate { get; set; }

        public object GuaranteeStartDate { get; set; }

        public object GuaranteeEndDate { get; set; }
    }

    public interface IFairUse7
    {
        void StartModule(string key);

        void SetEnvironment(string pid, string directory);

        string GetSerialNrList();

        SerialNumberInfo GetSerialNrInfo(string serialNumber);

        void SaveSerialNrInfo(SerialNumberInfo info);

        string GetPreviousSerialNr(string serialNumber);

        int IsOption2(string option, string serialNumber);
    }

    public class FairUseClass : IFairUse7
    {
        private readonly List<SerialNumberInfo> _serialNumbers = new List<SerialNumberInfo>();

        public string Pid { get; private set; }

        public string Directory { get; private set; }

        public void StartModule(string key)
        {
        }

        public void SetEnvironment(string pid, string directory)
        {
            Pid = pid;
            Directory = directory;
        }

        public string GetSerialNrList()
        {
            return string.Join(";", _serialNumbers.ConvertAll(s => s.SerialNumber));
        }

        public SerialNumberInfo GetSerialNrInfo(string serialNumber)
        {
            return _serialNumbers.Find(s => s.SerialNumber == serialNumber);
        }

        public void SaveSerialNrInfo(SerialNumberInfo info)
        {
            _serialNumbers.RemoveAll(s => s.SerialNumber == info.SerialNumber);
            _serialNumbers.Add(info);
        }

        /// <summary>
        /// No predecessors are known here.
        /// </summary>
        public string GetPreviousSerialNr(string serialNumber)
        {
            return null;
        }

        /// <summary>
        /// No option (first version, single purchase...) is granted.
        /// </summary>
        public int IsOption2(string option, string serialNumber)
        {
            return 0;
        }
    }
}
