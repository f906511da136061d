using System.Net;
using ObmeNia;
using Xunit;

namespace WGST.Tests
{
    // Runs on the netapi32 stand-in (stubs/netapi32), which finds this machine alone.
    public class GetSystemListTests
    {
        [Fact]
        public void NameOfDomainGivesThisMachine()
        {
            Assert.Equal(new object[] { Dns.GetHostName() }, new GetSystemList().NameOfDomain().ToArray());
        }

        [Fact]
        public void ListDomainCompNameGivesThisMachineForAWorkgroup()
        {
            Assert.Equal(new object[] { Dns.GetHostName() }, new GetSystemList().ListDomainCompName("WORKGROUP").ToArray());
        }

        [Fact]
        public void ListOfCompOfAllDomainGivesThisMachine()
        {
            Assert.Equal(new object[] { Dns.GetHostName() }, new GetSystemList().ListOfCompOfAllDomain().ToArray());
        }
    }
}
