using System.Collections.Generic;
using ObmeNia;
using Xunit;

namespace WGST.Tests
{
    public class CompressionTests
    {
        [Fact]
        public void GetByteThenGetByteObjectGivesAnEqualObject()
        {
            List<string> vmList = new List<string> { "GSTR1", "GSTR3B", "27AAACB1234F1Z5" };

            byte[] vmBytes = UtilityFunction.GetByte(vmList);

            Assert.Equal(new byte[] { (byte)'B', (byte)'Z', (byte)'h' }, new[] { vmBytes[0], vmBytes[1], vmBytes[2] });
            Assert.Equal(vmList, (List<string>)UtilityFunction.GetByteObject(vmBytes));
        }
    }
}
