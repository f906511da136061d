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
            byte[] webComdsbyt;
            Application.DoEvents();

            object objData = src;
            BinaryFormatter fb = new BinaryFormatter();
            MemoryStream webcomStream = new MemoryStream();
            BZip2OutputStream webXp = new BZip2OutputStream(webcomStream);
            fb.Serialize(webXp, objData);
            webXp.Flush();
            webXp.Close();

            Application.DoEvents();
            webComdsbyt = webcomStream.ToArray();
            return webComdsbyt;
        }

        //解壓縮資料
        public static Byte[] DecompressByte(Byte[] bData)
        {

            Application.DoEvents();

            BinaryFormatter fb = new BinaryFormatter();
            fb.Binder = new DataSetBinder(false);
            BZip2InputStream webstream = new BZip2InputStream(new MemoryStream(bData));
            byte[] vmcompressdsbytDs = (byte[])fb.Deserialize(webstream);

            Application.DoEvents();
            return vmcompressdsbytDs;

        }

        //讀取完整檔案
        public static byte[] ReadFullStream(System.IO.Stream webcomstream)
        {
            byte[] buffer = new byte[ResourceBytesA.GetInt32(496)];
            byte[] result = null;

            System.IO.MemoryStream webmemStream = new System.IO.MemoryStream();
            try
            {
                while (true)
                {
                    int cszCnt = webcomstream.Read(buffer, ResourceBytesA.GetInt32(500), buffer.Length);
                    if (cszCnt <= ResourceBytesA.GetInt32(504))
                    {

                        result = webmemStream.ToArray();
                        break;
                    }
                    webmemStream.Write(buffer, ResourceBytesA.GetInt32(508), cszCnt);
                }
            }
            finally
            {
                if (webmemStream != null) webmemStream.Dispose();
            } 

            return result;
        }

        /// <summary>
        /// 解壓縮資料集方法
        /// </summary>
        /// <param name="webcompressdsbytDs">壓縮後的資料</param>
        /// <returns>資料集資料</returns>
        //解壓縮資料集
        public static DataSet DecompressDataSet(Byte[] webcompressdsbytDs, out Int32 Weblen)
        {
            Application.DoEvents();

            Weblen = ResourceBytesA.GetInt32(512);

            BinaryFormatter fb = new BinaryFormatter();
            fb.Binder = new DataSetBinder(true);
            BZip2InputStream webstream = new BZip2InputStream(new MemoryStream(webcompressdsbytDs));
            object objData = fb.Deserialize(webstream);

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
            byte[] webComdsbyt;
            Application.DoEvents();

            object objData = dsData;
            BinaryFormatter fb = new BinaryFormatter();
            MemoryStream webcomStream = new MemoryStream();
            BZip2OutputStream webXp = new BZip2OutputStream(webcomStream);
            fb.Serialize(webXp, objData);
            webXp.Flush();
            webXp.Close();

            Application.DoEvents();
            webComdsbyt = webcomStream.ToArray();
            return webComdsbyt;
        }

    }

    /// <summary>
    /// Lets BinaryFormatter build only a byte array, or, where data sets are asked for, a DataSet and
    /// the plain values, lists and System.Data types that it holds; any other type stops the read.
    /// </summary>
    internal sealed class DataSetBinder : SerializationBinder
    {
        private static readonly Type[] PlainTypes = { typeof(string), typeof(decimal), typeof(DateTime), typeof(TimeSpan), typeof(Guid), typeof(Version), typeof(object), typeof(ArrayList), typeof(Hashtable), typeof(BitArray) };
        private readonly bool DataSets;

        internal DataSetBinder(bool DataSets)
        {
            this.DataSets = DataSets;
        }

        public override Type BindToType(string assemblyName, string typeName)
        {
            Type vmType = Type.GetType(string.Concat(typeName, ", ", assemblyName), false);
            Type vmElement = vmType;
            while (vmElement != null && vmElement.HasElementType)
            {
                vmElement = vmElement.GetElementType();
            }
            if (vmType == typeof(byte[]) || (DataSets && vmElement != null && (vmElement.IsPrimitive || Array.IndexOf(PlainTypes, vmElement) >= 0
                || vmElement.Assembly == typeof(DataSet).Assembly || typeof(DataSet).IsAssignableFrom(vmElement))))
            {
                return vmType;
            }
            throw new SerializationException(string.Format("The type {0} is not allowed in this data.", typeName));
        }
    }
}
