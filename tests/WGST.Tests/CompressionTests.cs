/*
 * Checks the round trips of UtilityFunction.GetByte and GetByteObject, and of DataSetCodec's byte
 * and DataSet compressors. The tests pin down three points. GetByte output is a BZip2 stream.
 * CompressDataSet writes the format that GetByteObject reads back into a DataSet. DecompressByte
 * throws SerializationException on a stream that holds a DataSet rather than a byte array.
 */
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;
using System.Text;
using ObmeNia;
using WebControlCS;
using Xunit;

// WinForms under Mono (the control helpers, DataSetCodec's Application.DoEvents) wants one thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WGST.Tests
{
    public class CompressionTests
    {
        [Fact]
        public void GetByteThenGetByteObjectGivesAnEqualObject()
        {
            List<string> vmList = new List<string> { "GSTR1", "GSTR3B", "27AAACB1234F1Z5" };

            byte[] vmBytes = UtilityFunction.GetByte(vmList);

            // "BZh" is the header of every BZip2 stream, so GetByte compresses as well as
            // serializes.
            Assert.Equal(new byte[] { (byte)'B', (byte)'Z', (byte)'h' }, new[] { vmBytes[0], vmBytes[1], vmBytes[2] });
            Assert.Equal(vmList, (List<string>)UtilityFunction.GetByteObject(vmBytes));
        }

        [Fact]
        public void CompressByteThenDecompressByteGivesTheSameBytes()
        {
            // Five thousand repeated characters make the input highly compressible, so the output
            // must come out shorter; the trailing text checks that varied bytes also survive.
            byte[] vmData = Encoding.UTF8.GetBytes(new string('x', 5000) + "invoice 0042");

            byte[] vmCompressed = DataSetCodec.CompressByte(vmData);

            Assert.True(vmCompressed.Length < vmData.Length);
            Assert.Equal(vmData, DataSetCodec.DecompressByte(vmCompressed));
        }

        [Fact]
        public void DecompressByteBuildsNothingButABytesArray()
        {
            byte[] vmCompressedSet = DataSetCodec.CompressDataSet(DataTests.InvoiceSet());

            Assert.Throws<SerializationException>(() => DataSetCodec.DecompressByte(vmCompressedSet));
        }

        [Fact]
        public void CompressDataSetGivesBZip2DataThatHoldsTheDataSet()
        {
            DataSet vmSet = DataTests.InvoiceSet();

            byte[] vmCompressed = DataSetCodec.CompressDataSet(vmSet);

            // Reading CompressDataSet output with GetByteObject works only because the two share
            // one format.
            DataSet vmBack = (DataSet)UtilityFunction.GetByteObject(vmCompressed);
            Assert.Equal("27AAACB1234F1Z5", vmBack.Tables["Invoice"].Rows[1]["GSTIN"]);
            Assert.Equal(1180.50m, vmBack.Tables["Invoice"].Rows[0]["Amount"]);
        }
    }
}
