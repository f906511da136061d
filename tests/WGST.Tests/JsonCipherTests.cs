/*
 * Checks that JSNDecrypt returns the text JSNEncrypt made, and reports success as status 0. With
 * the wrong key, it reports status 2 and a message, and returns "".
 */
using System.Text;
using ObmeNia;
using Xunit;

namespace WGST.Tests
{
    public class JsonCipherTests
    {
        /// <summary>
        /// The key is exactly 32 bytes. The wrong key below has the same length, so the failure
        /// comes from its value, not its size.
        /// </summary>
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("0123456789abcdef0123456789ABCDEF");
        private const string Json = "{\"gstin\":\"27AAACB1234F1Z5\",\"ret_period\":\"042017\"}";

        [Fact]
        public void JsnDecryptGivesBackWhatJsnEncryptMade()
        {
            int vmEncOk, vmDecOk;
            string vmMsg;

            string vmCipher = UtilityFunction.JSNEncrypt(Json, Key, out vmEncOk, out vmMsg);
            string vmPlain = UtilityFunction.JSNDecrypt(vmCipher, Key, out vmDecOk, out vmMsg);

            Assert.Equal(0, vmEncOk);
            Assert.Equal(0, vmDecOk);
            // The cipher text must differ from the JSON, so the call did more than pass the text
            // through.
            Assert.NotEqual(Json, vmCipher);
            Assert.Equal(Json, vmPlain);
        }

        [Fact]
        public void JsnDecryptWithAWrongKeyReportsTheError()
        {
            int vmOk;
            string vmMsg;
            string vmCipher = UtilityFunction.JSNEncrypt(Json, Key, out vmOk, out vmMsg);
            byte[] vmWrongKey = Encoding.ASCII.GetBytes("fedcba9876543210FEDCBA9876543210");

            string vmPlain = UtilityFunction.JSNDecrypt(vmCipher, vmWrongKey, out vmOk, out vmMsg);

            Assert.Equal(2, vmOk);
            Assert.NotEmpty(vmMsg);
            Assert.Equal("", vmPlain);
        }
    }
}
