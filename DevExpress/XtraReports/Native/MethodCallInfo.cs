/*
 * Serializable record of a method call that carries the method's name and its argument values as
 * data contract members.
 */
using System.Runtime.Serialization;

namespace DevExpress.XtraReports.Native {
    [DataContract]
    public struct MethodCallInfo {
        [DataMember]
        public string MethodName { get; set; }
        [DataMember]
        public object[] Arguments { get; set; }
    }
}
