/*
 * Checks that NameOfDomain lists workgroups or domains, not computer names. It also checks that
 * ListDomainCompName and ListOfCompOfAllDomain list computers, which here is only the local host
 * name.
 */
using System.Collections;
using System.Net;
using ObmeNia;
using Xunit;

namespace WGST.Tests
{
    // Runs on the netapi32 stand-in (stubs/netapi32), which finds this machine alone, in its one workgroup.
    public class GetSystemListTests
    {
        [Fact]
        public void NameOfDomainGivesTheWorkgroupNotTheComputers()
        {
            ArrayList vmDomains = new GetSystemList().NameOfDomain();

            Assert.Single(vmDomains);
            Assert.NotEqual(Dns.GetHostName(), vmDomains[0]);
        }

        [Fact]
        public void ListDomainCompNameGivesThisMachineForItsWorkgroup()
        {
            // The workgroup comes from NameOfDomain rather than a fixed string, so the test
            // follows whatever name is reported.
            string vmWorkgroup = (string)new GetSystemList().NameOfDomain()[0];

            Assert.Equal(new object[] { Dns.GetHostName() }, new GetSystemList().ListDomainCompName(vmWorkgroup).ToArray());
        }

        [Fact]
        public void ListOfCompOfAllDomainGivesThisMachine()
        {
            Assert.Equal(new object[] { Dns.GetHostName() }, new GetSystemList().ListOfCompOfAllDomain().ToArray());
        }
    }
}
