/*
 * Checks that UtilityFunction moves a DataSet and an XmlDocument to bytes and back with rows,
 * types and attributes intact. It also checks the failure paths. Unreadable bytes give an empty
 * DataSet or a rootless XmlDocument instead of an exception, and a null input gives null.
 */
using System.Data;
using System.Xml;
using ObmeNia;
using Xunit;

namespace WGST.Tests
{
    public class DataTests
    {
        /// <summary>
        /// Holds two Invoice rows, with a string GSTIN and a decimal Amount. CompressionTests reads
        /// these same values, so changing them breaks its assertions too.
        /// </summary>
        internal static DataSet InvoiceSet()
        {
            DataSet vmSet = new DataSet("Returns");
            DataTable vmTable = vmSet.Tables.Add("Invoice");
            vmTable.Columns.Add("GSTIN", typeof(string));
            vmTable.Columns.Add("Amount", typeof(decimal));
            vmTable.Rows.Add("29ABCDE1234F1Z5", 1180.50m);
            vmTable.Rows.Add("27AAACB1234F1Z5", 236m);
            return vmSet;
        }

        [Fact]
        public void DataSetToBytesAndBack()
        {
            DataSet vmBack = UtilityFunction.ConvertbyteToDataSet(UtilityFunction.ConvertDataSettoByte(InvoiceSet()));

            Assert.Equal(2, vmBack.Tables["Invoice"].Rows.Count);
            Assert.Equal("29ABCDE1234F1Z5", vmBack.Tables["Invoice"].Rows[0]["GSTIN"]);
            // 236m, read back by type, shows that the Amount column keeps its decimal type through
            // the bytes.
            Assert.Equal(236m, vmBack.Tables["Invoice"].Rows[1]["Amount"]);
        }

        [Fact]
        public void XmlDocumentToBytesAndBack()
        {
            XmlDocument vmDoc = new XmlDocument();
            vmDoc.LoadXml("<Return period=\"042017\"><Invoice>1180.50</Invoice></Return>");

            XmlDocument vmBack = UtilityFunction.ConvertbyteToXmlDocument(UtilityFunction.ConvertXmlDocumenttoByte(vmDoc));

            Assert.Equal("042017", vmBack.DocumentElement.GetAttribute("period"));
            Assert.Equal("1180.50", vmBack.DocumentElement.InnerText);
        }

        [Fact]
        public void BadBytesAndNullInputsGiveEmptyResults()
        {
            // Five arbitrary bytes that are neither a serialized DataSet nor XML.
            byte[] vmBad = { 1, 2, 3, 4, 5 };

            Assert.Empty(UtilityFunction.ConvertbyteToDataSet(vmBad).Tables);
            Assert.Null(UtilityFunction.ConvertbyteToXmlDocument(vmBad).DocumentElement);
            Assert.Null(UtilityFunction.ConvertDataSettoByte(null));
            Assert.Null(UtilityFunction.ConvertXmlDocumenttoByte(null));
        }
    }
}
