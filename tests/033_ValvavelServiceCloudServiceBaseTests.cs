using Valvavel.ServiceCloud.Core;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A service's precondition check (033 ServiceBase) against the cloud stand-in.
    /// </summary>
    public class ServiceCloudServiceBaseTests : ServiceCloudStandIn
    {
        [Fact]
        public void SilentCheckFailsUntilTheServiceIsOrdered()
        {
            Platform.LogOn(new Credentials { Mode = Credentials.LogonMode.UsePersonalAccount });
            using (var service = new Valvavel.ServiceCloud.ServiceBase.ServiceBase("SIDN0025"))
            {
                ServicePreconditionHandlingResult notMet = service.ServicePreconditionHandlingSilent();
                Assert.Equal(OperationResult.Failed, notMet.Result);
                Assert.Equal(UsagePeriod.Invalid, notMet.UsagePeriod);

                Server.Subscribe("SIDN0025");
                ServicePreconditionHandlingResult met = service.ServicePreconditionHandlingSilent();
                Assert.Equal(OperationResult.Succeeded, met.Result);
                Assert.Equal(UsagePeriod.Productive, met.UsagePeriod);
            }
        }

        [Fact]
        public void DialogCheckClosesItselfForAnOrderedService()
        {
            Platform.LogOn(new Credentials { Mode = Credentials.LogonMode.UsePersonalAccount });
            Server.Subscribe("SIDN0025");
            using (var service = new Valvavel.ServiceCloud.ServiceBase.ServiceBase("SIDN0025"))
            {
                Assert.Equal(UsagePeriod.Productive, service.ServicePreconditionHandling());
            }
        }
    }
}
