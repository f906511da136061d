/*
 * Checks several UtilityFunction text helpers: XML entity escaping, string compression and its
 * reverse, the e-mail pattern, and the mapping of credit descriptions to codes "1" to "4".
 */
using ObmeNia;
using Xunit;

namespace WGST.Tests
{
    public class TextTests
    {
        [Fact]
        public void XmlEncodeAndDecode()
        {
            const string vmText = "<Trade name=\"A & B's\">";
            const string vmEncoded = "&lt;Trade name=&quot;A &amp; B&apos;s&quot;&gt;";

            // All five XML special characters become named entities, including &apos;.
            Assert.Equal(vmEncoded, UtilityFunction.XMLEncode(vmText));
            Assert.Equal(vmText, UtilityFunction.XMLDecode(vmEncoded));
            // null passes through XMLEncode as null, not as "".
            Assert.Null(UtilityFunction.XMLEncode(null));
            Assert.Equal("", UtilityFunction.XMLDecode(""));
        }

        [Fact]
        public void CompressedStringsComeBack()
        {
            // Three hundred repeated letters make the compressed form shorter; the Devanagari part
            // checks that non-ASCII characters survive.
            string vmText = new string('x', 300) + " रिटर्न GSTR-3B";

            string vmCompressed = UtilityFunction.CompressesString(vmText);

            Assert.True(vmCompressed.Length < vmText.Length);
            Assert.Equal(vmText, UtilityFunction.DeCompressesString(vmCompressed));
            // null is not kept: it comes back as the empty string.
            Assert.Equal("", UtilityFunction.DeCompressesString(UtilityFunction.CompressesString(null)));
        }

        [Fact]
        public void IsEmailNeedsANameAnAtAndADottedDomain()
        {
            Assert.True(UtilityFunction.IsEmail("first.last-name@tax-office.gov.in"));
            // A domain without a dot is rejected.
            Assert.False(UtilityFunction.IsEmail("first.last@localhost"));
            Assert.False(UtilityFunction.IsEmail("@gov.in"));
            Assert.False(UtilityFunction.IsEmail("name at gov.in"));
        }

        [Fact]
        public void GetEligibilityCodes()
        {
            // Surrounding spaces and letter case are ignored.
            Assert.Equal("1", UtilityFunction.GetEligibility(" Input Tax Credit "));
            Assert.Equal("2", UtilityFunction.GetEligibility("input tax credit on capital goods"));
            Assert.Equal("3", UtilityFunction.GetEligibility("Input Tax Credit for Service"));
            Assert.Equal("4", UtilityFunction.GetEligibility("NON ELIGIBLE ITC"));
            // Text that matches none of the four phrases, and null, give "".
            Assert.Equal("", UtilityFunction.GetEligibility("ineligible"));
            Assert.Equal("", UtilityFunction.GetEligibility(null));
        }
    }
}
