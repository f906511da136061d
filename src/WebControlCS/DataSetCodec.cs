/*
 * Converts data sets and byte arrays to and from BZip2-compressed BinaryFormatter data, and reads
 * a whole stream into a byte array. The compress methods serialize into a BZip2 stream over memory
 * and return the bytes. The decompress methods reverse this with a DataSetBinder that limits which
 * types may be built: byte arrays only for DecompressByte, and data-set contents for
 * DecompressDataSet. Application.DoEvents runs before and after each step so a Windows Forms UI
 * keeps handling messages.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.BZip2;
using SingletonHolders;

namespace WebControlCS
{
    [Serializable]
    public class DataSetCodec
    {

        public DataSetCodec()
        {

        }

        ///壓縮資料
        public static Byte[] CompressByte(Byte[] src)
        {
            byte[] compressedBytes;
            Application.DoEvents();

            BinaryFormatter fb = new BinaryFormatter();
            MemoryStream memStream = new MemoryStream();
            BZip2OutputStream zipStream = new BZip2OutputStream(memStream);
            fb.Serialize(zipStream, src);
            zipStream.Flush();
            // Close writes the final BZip2 block, so ToArray has to come after it.
            // MemoryStream.ToArray still works after the stream has been closed.
            zipStream.Close();

            Application.DoEvents();
            compressedBytes = memStream.ToArray();
            return compressedBytes;
        }

        //解壓縮資料
        public static Byte[] DecompressByte(Byte[] bData)
        {

            Application.DoEvents();

            BinaryFormatter fb = new BinaryFormatter();
            // false allows only byte[], so any other type named in the stream throws
            // SerializationException before an object of that type is built.
            fb.Binder = new DataSetBinder(false);
            BZip2InputStream zipStream = new BZip2InputStream(new MemoryStream(bData));
            byte[] decompressedBytes = (byte[])fb.Deserialize(zipStream);

            Application.DoEvents();
            return decompressedBytes;

        }

        //讀取完整檔案
        public static byte[] ReadFullStream(System.IO.Stream stream)
        {
            // Reads buffer-sized chunks, copying each into memStream, until a read returns no more
            // than the stored threshold. The array is taken before the finally block disposes
            // memStream.
            byte[] buffer = new byte[ResourceBytesA.GetInt32(496)];
            byte[] result = null;

            System.IO.MemoryStream memStream = new System.IO.MemoryStream();
            try
            {
                while (true)
                {
                    int readCount = stream.Read(buffer, ResourceBytesA.GetInt32(500), buffer.Length);
                    if (readCount <= ResourceBytesA.GetInt32(504))
                    {

                        result = memStream.ToArray();
                        break;
                    }
                    memStream.Write(buffer, ResourceBytesA.GetInt32(508), readCount);
                }
            }
            finally
            {
                if (memStream != null) memStream.Dispose();
            } 

            return result;
        }

        /// <summary>
        /// 解壓縮資料集方法
        /// </summary>
        /// <param name="compressedData">壓縮後的資料</param>
        /// <returns>資料集資料</returns>
        //解壓縮資料集
        public static DataSet DecompressDataSet(Byte[] compressedData, out Int32 Weblen)
        {
            Application.DoEvents();

            // Weblen is set to a stored number; it isn't derived from compressedData.
            Weblen = ResourceBytesA.GetInt32(512);

            BinaryFormatter fb = new BinaryFormatter();
            // true also admits primitives, the listed plain types, DataSet subclasses, anything
            // from the System.Data assembly, and arrays of any of these.
            fb.Binder = new DataSetBinder(true);
            BZip2InputStream zipStream = new BZip2InputStream(new MemoryStream(compressedData));
            object objData = fb.Deserialize(zipStream);

            Application.DoEvents();
            return (DataSet)objData;

        }

        /// <summary>
        /// 壓縮資料集方法
        /// </summary>
        /// <param name="dsData">可信任對象系統資料源</param>
        ///
        ///壓縮資料集
        public static Byte[] CompressDataSet(DataSet dsData)
        {
            byte[] compressedBytes;
            Application.DoEvents();

            BinaryFormatter fb = new BinaryFormatter();
            MemoryStream memStream = new MemoryStream();
            BZip2OutputStream zipStream = new BZip2OutputStream(memStream);
            fb.Serialize(zipStream, dsData);
            zipStream.Flush();
            zipStream.Close();

            Application.DoEvents();
            compressedBytes = memStream.ToArray();
            return compressedBytes;
        }

    }

    /// <summary>
    /// Lets BinaryFormatter build only a byte array, or, where data sets are asked for, a DataSet and
    /// the plain values, lists and System.Data types that it holds; any other type stops the read.
    /// </summary>
    internal sealed class DataSetBinder : SerializationBinder
    {
        /// <summary>
        /// Array element types are matched against this list, so string[] or ArrayList[] pass as
        /// well.
        /// </summary>
        private static readonly Type[] PlainTypes = { typeof(string), typeof(decimal), typeof(DateTime), typeof(TimeSpan), typeof(Guid), typeof(Version), typeof(object), typeof(ArrayList), typeof(Hashtable), typeof(BitArray) };
        private readonly bool DataSets;

        internal DataSetBinder(bool DataSets)
        {
            this.DataSets = DataSets;
        }

        public override Type BindToType(string assemblyName, string typeName)
        {
            // throwOnError is false, so a name that can't be resolved gives null. Null fails every
            // test below and ends in the exception.
            Type vmType = Type.GetType(string.Concat(typeName, ", ", assemblyName), false);
            Type vmElement = vmType;
            // Strips array, pointer and by-ref layers. For System.Int32[][], the loop goes from
            // Int32[][] to Int32[] to Int32, which is primitive and passes when DataSets is true.
            while (vmElement != null && vmElement.HasElementType)
            {
                vmElement = vmElement.GetElementType();
            }
            // byte[] itself passes in both modes; every other type needs DataSets to be true.
            if (vmType == typeof(byte[]) || (DataSets && vmElement != null && (vmElement.IsPrimitive || Array.IndexOf(PlainTypes, vmElement) >= 0
                || vmElement.Assembly == typeof(DataSet).Assembly || typeof(DataSet).IsAssignableFrom(vmElement))))
            {
                return vmType;
            }
            throw new SerializationException(string.Format("The type {0} is not allowed in this data.", typeName));
        }
    }
}
