namespace VELSAFEN.Net
{
    /// <summary>The sign of a balance or booking as the segments write it: debit (Soll) or credit (Haben).</summary>
    public static class BACSaldo
    {
        public const string SOLL = "D";
        public const string HABEN = "C";
    }
}
