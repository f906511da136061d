/*
 * Checks the loaded tax-rate lists. Each Check method accepts only rates from its own list; for
 * example, 9 is a valid CGST rate and 28 a valid sum, not the other way round. The message for a
 * rate type lists its rates and ends with 0.
 */
using ObmeNia;
using Xunit;

namespace WGST.Tests
{
    public class TaxRateTests
    {
        public TaxRateTests()
        {
            // xUnit makes a new instance for each test, so the rates are loaded before every test.
            UtilityFunction.LoadLanrorexRate();
        }

        [Fact]
        public void RatesAreCheckedAgainstTheirOwnLists()
        {
            Assert.True(UtilityFunction.CheckCGSTRate(9));
            Assert.False(UtilityFunction.CheckCGSTRate(18));
            Assert.True(UtilityFunction.CheckLANROREXRateSum(28));
            Assert.False(UtilityFunction.CheckLANROREXRateSum(9));
            Assert.True(UtilityFunction.CheckCGSTRateComp(0.1m));
            Assert.False(UtilityFunction.CheckCGSTRateComp(2));
            Assert.True(UtilityFunction.CheckLANROREXRateSumComp(2));
            Assert.False(UtilityFunction.CheckLANROREXRateSumComp(0.1m));
            // 11 and 163 each belong to only one of the two cess lists.
            Assert.True(UtilityFunction.CheckCessAdvolRate(11));
            Assert.False(UtilityFunction.CheckCessAdvolRate(163));
            Assert.True(UtilityFunction.CheckCessNonAdvolRate(163));
            Assert.False(UtilityFunction.CheckCessNonAdvolRate(11));
        }

        [Fact]
        public void RateMessagesListTheRatesThenZero()
        {
            // Rates appear as written, such as 3.0 and 1.50, and in list order rather than sorted;
            // a final 0 follows even though 0 also leads the list.
            Assert.Equal("FORM LANROREX Tax Rate: 0, 0.1, 0.25, 3.0, 1, 0.75, 5, 12, 7.5, 18, 28, 40, 0",
                UtilityFunction.GetLANROREXRateMessage(UtilityFunction.LANROREXRateType.IGST));
            Assert.Equal("Form SGST Tax Rate: 0, 0.05, 0.12, 0.18, 0.28, 1.50, 0.25, 1.5, 2.5, 3, 6, 9, 0",
                UtilityFunction.GetLANROREXRateMessage(UtilityFunction.LANROREXRateType.SGST));
        }
    }
}
