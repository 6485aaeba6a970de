namespace Valvavel.ServiceCloud.Core
{
    /// <summary>
    /// The data file of <see cref="BusinessPlatformMock"/>, looked up beside the assembly.
    /// </summary>
    public static class MockData
    {
        public const string MockDataXmlFileName = "Valvavel.ServiceCloud.Core.MockData.xml";
    }
}
