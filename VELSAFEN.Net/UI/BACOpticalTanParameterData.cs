namespace VELSAFEN.Net.UI
{
    /// <summary>The data of an optical (flicker code) TAN challenge that the TAN window shows: start code and data elements.</summary>
    public class BACOpticalTanParameterData
    {
        public string StartCode { get; set; }
        public string BDE1 { get; set; }
        public string BDE2 { get; set; }
        public string BDE3 { get; set; }
        public int Version { get; set; }
    }
}
