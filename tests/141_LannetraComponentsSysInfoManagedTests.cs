using Lannetra.Components.SysInfo.ManagedBridge;
using Xunit;

namespace Tests
{
    public class ManagedFunctionCallerTests
    {
        [Fact]
        public void CallsTheSysInfoFunctionsInTheTrustedDomain()
        {
            using (var caller = new ManagedFunctionCaller())
            {
                // No DSN is configured on this machine: the latency function rates it red.
                var latency = caller.CallFunction("DBLatency");
                Assert.True(latency.Succeeded);
                Assert.Equal("Datenbank-Latenz", latency.FunctionFullName);
                Assert.Equal("red", latency.FunctionRating);
                Assert.Contains("DSN", latency.FunctionMessage);

                var unknown = caller.CallFunction("nothing");
                Assert.False(unknown.Succeeded);
                Assert.Equal("nothing", unknown.FunctionFullName);
            }
        }
    }
}
