/*
 * Checks that WriteErrorLog appends one line per call to ex.log in the program's base folder, each
 * line ending with the message. Also checks which property types InitializeObject resets, using
 * Filing's non-default values.
 */
using System;
using System.IO;
using ObmeNia;
using Xunit;

namespace WGST.Tests
{
    public class LogAndInitializeTests
    {
        public class Filing
        {
            public short Month { get; set; } = 4;
            public int Year { get; set; } = 2017;
            public long Turnover { get; set; } = 9876543210;
            public string Gstin { get; set; } = "27AAACB1234F1Z5";
            public bool Filed { get; set; }
            public decimal Tax { get; set; } = 18.5m;
        }

        [Fact]
        public void WriteErrorLogAppendsToExLog()
        {
            string vmLog = AppDomain.CurrentDomain.BaseDirectory + "ex.log";
            // The log is deleted first so that the count of two covers only this test's lines.
            File.Delete(vmLog);

            UtilityFunction.WriteErrorLog("first failure");
            UtilityFunction.WriteErrorLog("second failure");

            string[] vmLines = File.ReadAllLines(vmLog);
            Assert.Equal(2, vmLines.Length);
            // Only the end of the line is checked; the leading space shows that other text comes
            // before the message.
            Assert.EndsWith(" first failure", vmLines[0]);
            Assert.EndsWith(" second failure", vmLines[1]);
            File.Delete(vmLog);
        }

        [Fact]
        public void InitializeObjectResetsIntegersStringsAndBooleans()
        {
            Filing vmFiling = new Filing();

            UtilityFunction.InitializeObject(vmFiling);

            Assert.Equal((short)0, vmFiling.Month);
            Assert.Equal(0, vmFiling.Year);
            Assert.Equal(0L, vmFiling.Turnover);
            Assert.Equal("", vmFiling.Gstin);
            // Filed starts false and comes back true, so booleans are set to true. Tax keeps 18.5,
            // so decimals are left alone.
            Assert.True(vmFiling.Filed);
            Assert.Equal(18.5m, vmFiling.Tax);
        }
    }
}
