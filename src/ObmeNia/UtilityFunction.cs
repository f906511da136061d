/*
 * Static helpers for a WinForms program. They cover tolerant conversion of database values,
 * reshaping of date strings and yyyyMMdd numbers, financial-year month and quarter ranges, and
 * tax-rate lookups, plus clipboard export of ListView and DataGridView data and byte, XML, AES and
 * compression round trips. The four rate lists are shared static state that LoadLanrorexRate
 * fills; until it runs, the list-backed rate checks return false and GetLANROREXRateMessage shows
 * no rates. The clipboard copy methods write tab-separated lines that ExportToExcel later pastes
 * at cell A1 of a new workbook, so a copy has to come first. UpdateMysqlDrive chains MySQLPath, a
 * my.ini edit and the service stop/start helpers, then writes a file in the start-up folder that
 * makes later calls skip the work.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.ServiceProcess;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using ICSharpCode.SharpZipLib.BZip2;
using WebControlCS;
using Excel = Microsoft.Office.Interop.Excel;

namespace ObmeNia
{
    public partial class UtilityFunction
    {

        /// <summary>
        /// Every member is static, so an instance carries no state and creating one has no effect.
        /// </summary>
        public UtilityFunction()
        {

        }

        #region Globle Function

        /// <summary>
        /// Shared rate tables, empty until LoadLanrorexRate replaces each one with a new populated
        /// list. Code that kept a reference to an earlier list keeps seeing that list's old
        /// contents after a reload.
        /// </summary>
        public static List<decimal> lstCgstRate = new List<decimal>();
        public static List<decimal> lstIgstRate = new List<decimal>();
        public static List<decimal> lstNonCessAdvolRate = new List<decimal>();
        public static List<decimal> lstCessAdvolRate = new List<decimal>();

        /// <summary>
        /// Selects which shared rate list and which label GetLANROREXRateMessage uses.
        /// </summary>
        public enum LANROREXRateType
        {
            IGST,
            CGST,
            SGST,
            CESS
        }

        /// <summary>
        /// Builds a label, then the chosen list's rates joined by commas, then a fixed trailing ",
        /// 0". Example for IGST after LoadLanrorexRate: "FORM LANROREX Tax Rate: 0, 0.1, 0.25, 3.0,
        /// …, 28, 40, 0". Decimal ToString keeps each value's own scale, so 3.0M prints as "3.0"
        /// and 1 as "1".
        /// </summary>
        public static string GetLANROREXRateMessage(LANROREXRateType messageType)
        {
            string strMsg = "";
            // Cases that assign no list keep this empty list, so the loop adds nothing. Only the
            // trimmed label followed by ", 0" is returned. The same happens for every case before
            // LoadLanrorexRate has run.
            List<decimal> lstRate = new List<decimal>();
            switch (messageType)
            {
                case UtilityFunction.LANROREXRateType.IGST:
                    lstRate = lstIgstRate;
                    strMsg = "FORM LANROREX Tax Rate: ";
                    break;
                case UtilityFunction.LANROREXRateType.CGST:
                    lstRate = lstCgstRate;
                    strMsg = "Form CGST Tax Rate: ";
                    break;
                case UtilityFunction.LANROREXRateType.SGST:
                    lstRate = lstCgstRate;
                    strMsg = "Form SGST Tax Rate: ";
                    break;
                case UtilityFunction.LANROREXRateType.CESS:
                    strMsg = "Form CESS Tax Rate: ";
                    break;
                default:
                    strMsg = "";
                    break;
            }
            if (lstRate != null)
            {
                foreach (decimal rate in lstRate)
                {
                    strMsg = strMsg + rate.ToString() + ", ";
                }
                // TrimEnd strips any run of trailing spaces and commas, which removes the last ",
                // " left by the loop. With an empty list it also removes the label's final space,
                // e.g. "Tax Rate: " becomes "Tax Rate:".
                strMsg = strMsg.TrimEnd(' ', ',');
                strMsg = strMsg + ", 0";
            }
            return strMsg;
        }

        /// <summary>
        /// Finds the server install folder holding my.ini. The base folder comes from the
        /// mysqld/basedir node of an XML-formatted my.ini beside the executable. The method then
        /// probes a fixed subfolder under it, then a 64-bit or 32-bit variant. An empty string
        /// means no my.ini was found.
        /// </summary>
        public static string MySQLPath()
        {
            string strPath = "";
            string FilePath = Application.StartupPath + "/my.ini";
            if (File.Exists(FilePath))
            {
                XmlDocument objXML = new XmlDocument();
                // With no resolver set, external DTDs or entities referenced by the file are not
                // fetched while loading.
                objXML.XmlResolver = null;
                // Load sits outside the try, so a malformed XML file throws out of the method.
                // Only a missing basedir node (a null node, hence NullReferenceException) is
                // caught below and turned into an empty path.
                objXML.Load(FilePath);
                try
                {
                    FilePath = objXML.SelectSingleNode("mysqld/basedir").InnerText;
                }
                catch
                {
                    FilePath = "";
                }
            }

            // Reached with an empty path when the basedir lookup threw. Remove(3) keeps only the
            // first three characters of the Program Files path, i.e. its drive root, such as
            // "C:\".
            if (FilePath == "")
            {
                FilePath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles).Remove(3);
            }

            // A bare drive root is exactly 3 characters, fails this test, and leaves strPath
            // empty. Only a longer base folder is probed.
            if (FilePath.Trim().Length > 3)
            {
                strPath = FilePath + "\\MySQL\\MySQL Server 5.6";
                if (File.Exists(strPath + "\\my.ini") == false)
                {
                    // The plain subfolder has no my.ini, so the folder name is switched by
                    // operating-system bitness. The check below then decides whether that variant
                    // exists.
                    if (Environment.Is64BitOperatingSystem)
                    {
                        strPath = FilePath + "\\MySQL\\MySQL Server 5.6 (x64)";
                    }
                    else
                    {
                        strPath = FilePath + "\\MySQL\\MySQL Server 5.6 (x86)";
                    }
                }
            }

            // Both the plain and the variant path are verified here. Any path without my.ini
            // becomes "", which UpdateMysqlDrive's File.Exists check then rejects.
            if (File.Exists(strPath + "\\my.ini") == false)
            {
                strPath = "";
            }

            return strPath;
        }

        /// <summary>
        /// Starts the local ("." machine) Windows service named Lanrorex_Utility if it exists and
        /// is not running. Returns whether it reports running afterwards. When the helper does not
        /// report the service as existing, nothing is attempted and true is returned.
        /// </summary>
        public static bool CheckandRunMysql()
        {
            bool ReturnValue = true;

            WinServiceHelper MysqlService = new WinServiceHelper("Lanrorex_Utility", ".");
            if (MysqlService.GetServiceStatus() == ServiceStatus.Exist)
            {
                if (MysqlService.IsServiceStartedOrRunning() == false)
                {
                    MysqlService.StartServices();
                }
                // The status is queried again after the start request, so the return reflects the
                // state at this moment and not the earlier check.
                ReturnValue = MysqlService.IsServiceStartedOrRunning();
            }
            MysqlService = null;
            return ReturnValue;
        }

        /// <summary>
        /// Mirror of CheckandRunMysql that stops the service instead. The return is still the
        /// running state, so false means it stopped. True comes back both when it is still running
        /// and when the service is not found.
        /// </summary>
        public static bool CheckandStopMysql()
        {
            bool ReturnValue = true;

            WinServiceHelper MysqlService = new WinServiceHelper("Lanrorex_Utility", ".");
            if (MysqlService.GetServiceStatus() == ServiceStatus.Exist)
            {
                if (MysqlService.IsServiceStartedOrRunning() == true)
                {
                    MysqlService.StopServices();
                }
                ReturnValue = MysqlService.IsServiceStartedOrRunning();
            }
            MysqlService = null;
            return ReturnValue;

        }

        /// <summary>
        /// Edits the database server's my.ini once. It inserts a marker line after the "More tools"
        /// text, backs up the original file, restarts the service, and writes MySQLPath.xml in the
        /// start-up folder. Once MySQLPath.xml exists, later calls return immediately.
        /// </summary>
        public static void UpdateMysqlDrive()
        {
            if (File.Exists(System.Windows.Forms.Application.StartupPath + "/MySQLPath.xml") == false)
            {
                string MyPath = UtilityFunction.MySQLPath();
                string FilePath = MyPath + "\\my.ini";
                // FilePath always contains "\my.ini" even when MyPath is empty, so this length
                // test always passes. The File.Exists check below is what filters out a missing
                // install.
                if (FilePath.Trim().Length > 0)
                {
                    if (File.Exists(FilePath))
                    {
                        string StrFile = File.ReadAllText(FilePath);
                        int DataPos;
                        string TextToMarker;
                        string TextAfterMarker;
                        // The marker search also matches the inserted "…_MARKER_LINE", so the line
                        // is never inserted twice. When it is already present, only MySQLPath.xml
                        // is written, which stops further checks.
                        if (StrFile.Contains("LANROREX_UTILITY_SETTING_MARKER") == false)
                        {
                            DataPos = StrFile.IndexOf("More tools");
                            // IndexOf returns -1 when the text is absent, and a match at index 0
                            // is treated the same way. In both cases nothing is written, including
                            // MySQLPath.xml, so the next call tries again.
                            if (DataPos > 0)
                            {
                                try
                                {
                                    // "More tools" is 10 characters, so DataPos + 11 splits one
                                    // character past its end. For example, with the text at index
                                    // 100 the split falls at 111, and the marker line is inserted
                                    // there between new lines. Substring throws if the file ends
                                    // before that point, and the catch reports it.
                                    TextToMarker = StrFile.Substring(0, DataPos + 11) + Environment.NewLine + "LANROREX_UTILITY_SETTING_MARKER_LINE" + Environment.NewLine;
                                    TextAfterMarker = StrFile.Substring(DataPos + 11);
                                    try
                                    {
                                        // A failed backup is ignored so that it cannot block the
                                        // edit. The copy overwrites any earlier my_backup.ini.
                                        File.Copy(MyPath + "\\my.ini", MyPath + "\\my_backup.ini", true);
                                    }
                                    catch
                                    {
                                    }
                                    File.WriteAllText(FilePath, TextToMarker + TextAfterMarker);
                                    // Stop, a 2-second pause, then start, so the service is
                                    // restarted after my.ini changes. The booleans the two helpers
                                    // return are ignored.
                                    UtilityFunction.CheckandStopMysql();
                                    System.Threading.Thread.Sleep(2000);
                                    UtilityFunction.CheckandRunMysql();
                                    string spath = System.Windows.Forms.Application.StartupPath + "/MySQLPath.xml";
                                    // Only the file's existence matters to the check at the top.
                                    // The timestamp written into it is never read here.
                                    File.WriteAllText(spath, DateTime.Now.ToString());
                                }
                                catch (Exception Ex)
                                {
                                    MessageBox.Show("Not Write File " + Ex.Message);
                                }
                            }
                        }
                        else
                        {
                            string spath = System.Windows.Forms.Application.StartupPath + "/MySQLPath.xml";
                            File.WriteAllText(spath, DateTime.Now.ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reverses ConvertDataSettoByte with BinaryFormatter, using a DataSetBinder constructed
        /// with true as the binder. Any failure, including a null array (MemoryStream rejects
        /// null), is swallowed and an empty new DataSet is returned, so callers cannot tell an
        /// error from empty data.
        /// </summary>
        public static DataSet ConvertbyteToDataSet(byte[] dsbt)
        {
            DataSet ds = new DataSet();
            try
            {
                MemoryStream ms = new MemoryStream(dsbt);
                try
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    bf.Binder = new DataSetBinder(true);
                    ds = (DataSet)bf.Deserialize(ms);
                }
                finally
                {
                    if (ms != null)
                    {
                        ms.Dispose();
                    }
                }
            }
            catch (Exception Ex)
            {
            }
            return ds;
        }

        /// <summary>
        /// Serializes the DataSet with BinaryFormatter; null input or any serialization error
        /// yields null. The output is meant for ConvertbyteToDataSet.
        /// </summary>
        public static byte[] ConvertDataSettoByte(DataSet dsdt)
        {
            byte[] dsbt = null;
            if (dsdt != null)
            {
                try
                {
                    MemoryStream ms = new MemoryStream();
                    try
                    {
                        BinaryFormatter bf = new BinaryFormatter();
                        // This sets RemotingFormat on the caller's own DataSet, and the change
                        // remains after the method returns.
                        dsdt.RemotingFormat = SerializationFormat.Binary;
                        bf.Serialize(ms, dsdt);
                        dsbt = ms.ToArray();
                    }
                    finally
                    {
                        if (ms != null)
                        {
                            ms.Dispose();
                        }
                    }
                }
                catch (Exception Ex)
                {
                }
            }
            return dsbt;
        }

        /// <summary>
        /// Saves the document into memory and returns the raw bytes for ConvertbyteToXmlDocument.
        /// It returns null for null input and when Save throws.
        /// </summary>
        public static byte[] ConvertXmlDocumenttoByte(XmlDocument xdoc)
        {
            byte[] dsbt = null;
            if (xdoc != null)
            {
                try
                {
                    MemoryStream ms = new MemoryStream();
                    xdoc.Save(ms);
                    dsbt = ms.ToArray();
                }
                catch (Exception Ex)
                {
                }
            }
            return dsbt;
        }

        /// <summary>
        /// Loads bytes into a new XmlDocument that has no resolver. Null input or unparsable data
        /// is swallowed, so the result is then an empty document whose DocumentElement is null.
        /// </summary>
        public static XmlDocument ConvertbyteToXmlDocument(byte[] dsbt)
        {
            XmlDocument objdoc = new XmlDocument();
            objdoc.XmlResolver = null;
            try
            {
                MemoryStream ms = new MemoryStream(dsbt);
                try
                {
                    objdoc.Load(ms);
                }
                finally
                {
                    if (ms != null)
                    {
                        ms.Dispose();
                    }
                }
            }
            catch (Exception Ex)
            {
            }
            return objdoc;
        }

        /// <summary>
        /// AES-encrypts the UTF-8 bytes of Json with the caller's key and returns Base64 text for
        /// JSNDecrypt. IsSuccess is 0 on success. On any exception, including a null Json or a bad
        /// key, it is 2, errmsg holds the message, and the result is "".
        /// </summary>
        public static string JSNEncrypt(string Json, byte[] keys, out int IsSuccess, out string errmsg)
        {
            IsSuccess = 0;
            errmsg = "";
            string encryptstr = "";
            try
            {
                byte[] ClearBytes = UTF8Encoding.UTF8.GetBytes(Json);
                AesManaged AesAlgorithm = new AesManaged();
                // The Key assignment overrides KeySize. A 16-, 24- or 32-byte key sets a 128-,
                // 192- or 256-bit key, and any other length throws, which is reported as IsSuccess
                // 2.
                AesAlgorithm.BlockSize = 128;
                AesAlgorithm.KeySize = 256;
                // ECB uses no IV, so JSNDecrypt needs only the same key. PKCS7 pads to the next
                // 16-byte multiple: 20 input bytes become 32, and exactly 32 become 48.
                AesAlgorithm.Mode = CipherMode.ECB;
                AesAlgorithm.Padding = PaddingMode.PKCS7;
                AesAlgorithm.Key = keys;

                ICryptoTransform Encryptor = AesAlgorithm.CreateEncryptor();
                byte[] encryptedBytes = Encryptor.TransformFinalBlock(ClearBytes, 0, ClearBytes.Length);
                AesAlgorithm.Clear();
                encryptstr = System.Convert.ToBase64String(encryptedBytes, 0, encryptedBytes.Length);
            }
            catch (Exception Ex)
            {
                IsSuccess = 2;
                errmsg = Ex.Message;
            }
            return encryptstr;
        }

        /// <summary>
        /// Reorders a day-first date string into "yyyy/MM/dd" purely by position, e.g. "25-06-2009"
        /// → "2009/06/25". The characters at indexes 2 and 5 are dropped whatever they are, and a
        /// trimmed length under 10 gives "". Substrings come from the untrimmed text, so leading
        /// spaces shift every field.
        /// </summary>
        public static string changedatetoddMMyyyynew(string datestr)
        {
            string strformateDate = string.Empty;
            if (string.IsNullOrEmpty(datestr) == false)
            {
                if (datestr.Trim().Length >= 10)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append(datestr.Substring(6, 4));
                    sb.Append("/");
                    sb.Append(datestr.Substring(3, 2));
                    sb.Append("/");
                    sb.Append(datestr.Substring(0, 2));
                    strformateDate = sb.ToString();
                }
            }
            return strformateDate;
        }

        /// <summary>
        /// Reverses JSNEncrypt: Base64 decode, AES decrypt with the same block, mode and padding,
        /// then UTF-8 decode. Invalid Base64, or a key that fails the padding check, returns ""
        /// with IsSuccess 2 and the exception message in errmsg.
        /// </summary>
        public static string JSNDecrypt(string encryptedText, byte[] keys, out int IsSuccess, out string errmsg)
        {
            IsSuccess = 0;
            errmsg = "";
            string decryptstr = "";
            try
            {
                byte[] encryptedBytes = Convert.FromBase64String(encryptedText);
                AesManaged AesAlgorithm = new AesManaged();
                AesAlgorithm.BlockSize = 128;
                AesAlgorithm.KeySize = 256;
                AesAlgorithm.Key = keys;
                AesAlgorithm.Mode = CipherMode.ECB;
                AesAlgorithm.Padding = PaddingMode.PKCS7;

                ICryptoTransform Decryptor = AesAlgorithm.CreateDecryptor();
                byte[] clearBytes = Decryptor.TransformFinalBlock(encryptedBytes, 0, encryptedBytes.Length);
                AesAlgorithm.Clear();
                decryptstr = UTF8Encoding.UTF8.GetString(clearBytes, 0, clearBytes.Length);
            }
            catch (Exception Ex)
            {
                IsSuccess = 2;
                errmsg = Ex.Message;
            }
            return decryptstr;
        }

        /// <summary>
        /// Resets every public property of the object by the short name of its type. Int16, Int32
        /// and Int64 become 0, String becomes "", Boolean becomes true, and other types are left
        /// alone. Nullable ints have the type name "Nullable`1" and are skipped. A property without
        /// a setter makes SetValue throw.
        /// </summary>
        public static void InitializeObject(object InitObj)
        {
            PropertyInfo[] pi = InitObj.GetType().GetProperties();
            for (int i = 0; i < pi.Length; i++)
            {
                PropertyInfo dpi = pi[i];
                string sDateType = dpi.PropertyType.Name;
                switch (sDateType)
                {
                    case "Int32":
                    case "Int16":
                    case "Int64":
                        // ChangeType converts the int 0 to the property's exact type, because
                        // reflection would not narrow a boxed int into an Int16 property.
                        dpi.SetValue(InitObj, Convert.ChangeType(0, dpi.PropertyType), null);
                        break;
                    case "String":
                        dpi.SetValue(InitObj, "", null);
                        break;
                    case "Boolean":
                        dpi.SetValue(InitObj, true, null);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// ConvertType is compared case-insensitively. "String" yields text with null and DBNull
        /// mapped to "". "Integer" or "Decimal" yields a boxed int 0 for null or DBNull, and
        /// otherwise returns the original object unconverted. Any other ConvertType returns "", and
        /// a null ConvertType throws.
        /// </summary>
        public static object DBNullConvert(object Value, string ConvertType)
        {

            if (ConvertType.ToUpper() == "String".ToUpper())
            {
                if (Value == null)
                {
                    return "";
                }
                else if (Convert.IsDBNull(Value))
                {
                    return "";
                }
                else
                {
                    return Convert.ToString(Value);
                }
            }
            else if (ConvertType.ToUpper() == "Integer".ToUpper() || ConvertType.ToUpper() == "Decimal".ToUpper())
            {
                if (Value == null)
                {
                    return 0;
                }
                else if (Convert.IsDBNull(Value))
                {
                    return 0;
                }
                else
                {
                    return Value;
                }
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Null and DBNull give ""; any other value is converted to text and trimmed, e.g. "  A1 "
        /// → "A1".
        /// </summary>
        public static string DBNullToStr(object Value)
        {
            string str = string.Empty;
            if (Value == null)
            {
                str = "";
            }
            else if (Convert.IsDBNull(Value))
            {
                str = "";
            }
            else
            {
                str = Convert.ToString(Value).Trim();
            }
            return str;
        }

        /// <summary>
        /// Null, DBNull and blank text give 0. Anything Convert.ToInt32 rejects, such as "abc",
        /// "2.5" or a value beyond int range, is swallowed and also gives 0.
        /// </summary>
        public static int DBNullToint(object Value)
        {
            int ConvertInt = 0;
            if (Value == null)
            {
                ConvertInt = 0;
            }
            else if (Convert.IsDBNull(Value))
            {
                ConvertInt = 0;
            }
            else
            {
                try
                {
                    if (Value.ToString().Trim() == "")
                    {
                        ConvertInt = 0;
                    }
                    else
                    {
                        // For double or decimal values Convert.ToInt32 rounds half to even, so 2.5
                        // → 2 and 3.5 → 4. A string is parsed as an integer only.
                        ConvertInt = Convert.ToInt32(Value);
                    }
                }
                catch (Exception Ex)
                {
                }
            }
            return ConvertInt;
        }

        /// <summary>
        /// Parses the value's text with the current culture's double.TryParse. On failure TryParse
        /// sets the output to 0, so unparsable values return 0 rather than throwing.
        /// </summary>
        public static double DBNullTodouble(object Value)
        {
            double ConvertDouble = 0;
            if (Value == null)
            {
                ConvertDouble = 0.0;
            }
            else if (Convert.IsDBNull(Value))
            {
                ConvertDouble = 0.0;
            }
            else
            {
                double.TryParse(Value.ToString(), out ConvertDouble);
            }
            return ConvertDouble;
        }

        /// <summary>
        /// Same pattern for decimal: "12.50" becomes 12.50 where "." is the decimal separator, and
        /// null, DBNull or unparsable text return 0.
        /// </summary>
        public static decimal DBNullTodecimal(object Value)
        {
            decimal ConvertDecimal = 0;
            if (Value == null)
            {
                ConvertDecimal = 0;
            }
            else if (Convert.IsDBNull(Value))
            {
                ConvertDecimal = 0;
            }
            else
            {
                decimal.TryParse(Value.ToString(), out ConvertDecimal);
            }
            return ConvertDecimal;
        }

        /// <summary>
        /// Returns a boxed long for zero and otherwise a decimal rounded to two places, letting
        /// callers emit whole or fractional numbers.
        /// </summary>
        public static dynamic DecimalToDynamic(decimal Value)
        {
            dynamic _val;
            if (Value == decimal.Zero || Convert.IsDBNull(Value))
            {
                _val = 0;
            }
            else
            {
                _val = Value.ToString("0.00");
            }
            // The test runs on the string form: 0 → "0" → long 0; 0.001 → "0.00" → decimal 0.00;
            // 12.3 → "12.30" → decimal 12.30 with its two places kept.
            if (!_val.ToString().Contains("."))
            {
                _val = System.Convert.ToInt64(_val);
            }
            else
            {
                _val = System.Convert.ToDecimal(_val);
            }
            return _val;
        }

        /// <summary>
        /// Parses the trimmed text as a whole number. Fractional text such as "5.0", values outside
        /// long range and non-numeric text give 0.
        /// </summary>
        public static long DBNullToLong(object Value)
        {
            long ConvertLong = 0;
            if (Value == null)
            {
                ConvertLong = 0;
            }
            else if (Convert.IsDBNull(Value))
            {
                ConvertLong = 0;
            }
            else
            {
                long.TryParse(Value.ToString().Trim(), out ConvertLong);
            }
            return ConvertLong;
        }

        /// <summary>
        /// Turns a day/month/year string into a yyyyMMdd number after removing "/" and "_". The
        /// input needs more than 8 characters before removal and exactly 8 after; otherwise the
        /// result is 0.
        /// </summary>
        public static long ConvertDateStrtoLong(string datestr)
        {
            long iReturn = 0;
            //Allign as DD/Month/YYYY
            if (string.IsNullOrEmpty(datestr) == false)
            {
                if (datestr.Trim().Length > 8)
                {
                    //Remove "/" from the String
                    string SreturnFormation = datestr.Replace("/", "").Replace("_", "");
                    if (SreturnFormation.Trim().Length == 8)
                    {
                        // Reordering by position: "25/06/2009" → "25062009" → "2009"+"06"+"25" →
                        // 20090625. "5/6/2009" is too short and "25-06-2009" keeps its dashes (10
                        // characters), so both give 0.
                        long.TryParse(SreturnFormation.Substring(4, 4) + SreturnFormation.Substring(2, 2) + SreturnFormation.Substring(0, 2), out iReturn);
                    }
                }
            }
            return iReturn;
        }

        /// <summary>
        /// Inverse of ConvertDateStrtoLong done by slicing digits. Fewer than 8 digits give "". A
        /// longer number uses only its first eight positions, so 200906251 → "25/06/2009".
        /// </summary>
        public static string ConvertlongtoDate(long daten)
        {
            string FormatedDate = "";
            string StrDate = daten.ToString();
            if (string.IsNullOrEmpty(StrDate) == false)
            {
                if (StrDate.Trim().Length >= 8)//20090625
                {
                    string strDay = StrDate.Substring(6, 2); //start at n and go m chars, this sets the date
                    string strMonth = StrDate.Substring(4, 2);//start at n and go m chars, this sets the month
                    string strYear = StrDate.Substring(0, 4);//start at n and go m chars, this sets the year
                    FormatedDate = strDay + "/" + strMonth + "/" + strYear;
                }
            }
            return FormatedDate;
        }

        /// <summary>
        /// Slices the number's text the same way but builds a DateTime. Text shorter than 8
        /// characters returns the current time instead.
        /// </summary>
        public static DateTime ConvertNumbertoDate(double daten)
        {
            DateTime dt = DateTime.Now;
            string StrDate = daten.ToString();
            if (string.IsNullOrEmpty(StrDate) == false)
            {
                if (StrDate.Trim().Length >= 8)//20090625
                {
                    string strDay = StrDate.Substring(6, 2); //start at n and go m chars, this sets the date
                    string strMonth = StrDate.Substring(4, 2);//start at n and go m chars, this sets the month
                    string strYear = StrDate.Substring(0, 4);//start at n and go m chars, this sets the year
                    // Impossible parts, such as month 13 or day 32, throw
                    // ArgumentOutOfRangeException to the caller because nothing here catches them.
                    dt = new DateTime(System.Convert.ToInt32(strYear), System.Convert.ToInt32(strMonth), Convert.ToInt32(strDay));
                }
            }
            return dt;
        }

        /// <summary>
        /// Convert.ToInt16 with every error swallowed to 0. For example 40000 overflows Int16 and
        /// gives 0, and blank or non-numeric text also gives 0.
        /// </summary>
        public static Int16 DBNullToint16(object Value)
        {
            Int16 ConvertInt = 0;
            if (Value == null)
            {
                ConvertInt = 0;
            }
            else if (Convert.IsDBNull(Value))
            {
                ConvertInt = 0;
            }
            else
            {
                try
                {
                    ConvertInt = System.Convert.ToInt16(Value);
                }
                catch (Exception Ex)
                {
                }
            }
            return ConvertInt;
        }

        /// <summary>
        /// Parses with the current culture and returns the digits ddMMyyyy as an int. Trimmed text
        /// of 9 characters or fewer, or any parse failure, gives 0.
        /// </summary>
        public static int ConvertDateStrtoInt(string datestr)
        {
            int iReturn = 0;
            if (string.IsNullOrEmpty(datestr) == false)
            {
                //Allign as DD/Month/YYYY 016-06-2011
                if (datestr.Trim().Length > 9)
                {
                    try
                    {
                        DateTime orderDate = DateTime.Parse(datestr);
                        // Under a day-first culture, "05/06/2009" becomes "05062009" → 5062009.
                        // The int drops the day's leading zero, so callers reading it back as text
                        // must pad it to 8 digits.
                        iReturn = System.Convert.ToInt32(orderDate.Day.ToString("00") + orderDate.Month.ToString("00") + orderDate.Year.ToString("00"));
                    }
                    catch
                    {
                        return iReturn;
                    }
                }
            }
            return iReturn;
        }

        /// <summary>
        /// Returns MMyyyy for a month-year text by prefixing a day. Trimmed text of 9 characters or
        /// fewer, such as "06-2009", returns 0 before any parsing, and parse failures also give 0.
        /// </summary>
        public static int ConvertRetunperdStrtoInt(string datestr)
        {
            int iReturn = 0;
            if (string.IsNullOrEmpty(datestr) == false)
            {
                if (datestr.Trim().Length > 9)
                {
                    try
                    {
                        // "01-" turns e.g. "March-2019" into "01-March-2019", which parses where
                        // the current culture reads English month names. The result is "032019" →
                        // 32019, with the leading zero lost in the int.
                        DateTime orderDate = DateTime.Parse("01-" + datestr);
                        iReturn = System.Convert.ToInt32(orderDate.Month.ToString("00") + orderDate.Year.ToString("00"));
                    }
                    catch
                    {
                        return iReturn;
                    }
                }
            }
            return iReturn;
        }

        /// <summary>
        /// Maps a month number or quarter code within a financial year starting in April to its
        /// first and last day. Any other code leaves both outputs at the current time.
        /// </summary>
        public static void GetDateRange(int MonthId, int Year, out DateTime Start_Date, out DateTime End_Date)
        {
            Start_Date = DateTime.Now;
            End_Date = DateTime.Now;
            Start_Date = End_Date = DateTime.Now;

            // Months 4–12 belong to Year itself and 1–3 to Year + 1. For example, MonthId 2, Year
            // 2009 → 1 Feb 2010 to 28 Feb 2010, because DaysInMonth supplies the month length.
            if (MonthId > 3 & MonthId < 13) // From April to December
            {
                Start_Date = new DateTime(Year, MonthId, 1);
                End_Date = Start_Date.AddDays(DateTime.DaysInMonth(Year, MonthId) - 1);
                return;
            }
            if (MonthId > 0 & MonthId < 4) // January to Match
            {
                Start_Date = new DateTime(Year + 1, MonthId, 1);
                End_Date = Start_Date.AddDays(DateTime.DaysInMonth(Year + 1, MonthId) - 1);
                return;
            }

            // The quarter codes 111, 222, 333 and 444 cover Apr–Jun, Jul–Sep and Oct–Dec of Year,
            // then Jan–Mar of Year + 1. Each end is the start plus 3 months minus 1 day, e.g. 444,
            // 2009 → 1 Jan 2010 to 31 Mar 2010.
            if (MonthId == 111)
            {
                Start_Date = new DateTime(Year, 4, 1);
                End_Date = Start_Date.AddMonths(3);
                End_Date = End_Date.AddDays(-1);
                return;
            }
            if (MonthId == 222)
            {
                Start_Date = new DateTime(Year, 7, 1);
                End_Date = Start_Date.AddMonths(3);
                End_Date = End_Date.AddDays(-1);
                return;
            }
            if (MonthId == 333)
            {
                Start_Date = new DateTime(Year, 10, 1);
                End_Date = Start_Date.AddMonths(3);
                End_Date = End_Date.AddDays(-1);
                return;
            }
            if (MonthId == 444)
            {
                Start_Date = new DateTime(Year + 1, 1, 1);
                End_Date = Start_Date.AddMonths(3);
                End_Date = End_Date.AddDays(-1);
                return;
            }
        }

        /// <summary>
        /// Acts only for MonthId 8–12. End_Date is the last day of that month in Year, and
        /// Start_Date is the first day six months earlier, giving seven calendar months, e.g. 9,
        /// 2009 → 1 Mar 2009 to 30 Sep 2009. Other months leave both at the current time.
        /// </summary>
        public static void GetDateRange18(int MonthId, int Year, out DateTime Start_Date, out DateTime End_Date)
        {
            Start_Date = DateTime.Now;
            End_Date = DateTime.Now;
            Start_Date = End_Date = DateTime.Now;
            if (MonthId > 7 & MonthId < 13)
            {
                Start_Date = new DateTime(Year, MonthId, 1);
                End_Date = Start_Date.AddDays(DateTime.DaysInMonth(Year, MonthId) - 1);
                Start_Date = Start_Date.AddMonths(-6);
            }
        }

        /// <summary>
        /// Walks the form's top-level controls. TabControl, GroupBox, Panel and SplitContainer go
        /// to ClearGroup for recursive clearing; any other control goes to ClearControl with its
        /// index, which clears it directly when it has no children.
        /// </summary>
        public static void ClearForm(Form objForm)
        {
            if (objForm != null)
            {
                Control _obj;
                for (int i = 0; i < objForm.Controls.Count; i++)
                {
                    if (objForm.Controls[i] is TabControl)
                    {
                        _obj = objForm.Controls[i];
                        UtilityFunction.ClearGroup(ref _obj);
                    }
                    else if (objForm.Controls[i] is GroupBox | objForm.Controls[i] is Panel | objForm.Controls[i] is SplitContainer)
                    {
                        _obj = objForm.Controls[i];
                        UtilityFunction.ClearGroup(ref _obj);
                    }
                    else
                    {
                        _obj = objForm.Controls[i];
                        UtilityFunction.ClearControl(ref _obj, i);

                    }
                }
            }
        }

        /// <summary>
        /// Clears every descendant of Group. A child with children of its own goes through
        /// ClearControl(ref Group, index), which fetches that same child and recurses into
        /// ClearGroup; a leaf child is cleared by the single-argument overload.
        /// </summary>
        public static void ClearGroup(ref Control Group)
        {
            IEnumerator GroupIE = Group.Controls.GetEnumerator();
            while (GroupIE.MoveNext())
            {
                Control _obj = (Control)GroupIE.Current;
                if (_obj.HasChildren)
                {
                    ClearControl(ref Group, Group.Controls.GetChildIndex(_obj));
                }
                else
                {
                    // GetChildIndex followed by indexing returns _obj itself, so this is the same
                    // leaf control.
                    Control _obj1 = Group.Controls[Group.Controls.GetChildIndex(_obj)];
                    ClearControl(ref _obj1);
                }
            }
        }

        /// <summary>
        /// If Group has children, CTLindex is read as an index into Group.Controls and that child
        /// is cleared recursively. Otherwise Group itself is cleared and CTLindex is ignored.
        /// </summary>
        public static void ClearControl(ref Control Group, int CTLindex)
        {
            if (Group.HasChildren)
            {
                Control _Group = Group.Controls[CTLindex];
                ClearGroup(ref _Group);
            }
            else
            {
                ClearControl(ref Group);
            }
        }

        /// <summary>
        /// TextBoxBase covers TextBox, RichTextBox and MaskedTextBox, and their text is emptied.
        /// Combo boxes lose their selection and check boxes are unchecked. Other types, such as
        /// RadioButton or DateTimePicker, keep their values.
        /// </summary>
        public static void ClearControl(ref Control Ctl)
        {
            if (Ctl is TextBoxBase)
            {
                Ctl.Text = "";
            }
            else if (Ctl is ComboBox)
            {
                ((ComboBox)Ctl).SelectedIndex = -1;
            }
            else if (Ctl is CheckBox)
            {
                ((CheckBox)Ctl).Checked = false;
            }
        }

        /// <summary>
        /// Adds a total row to the list view for the given summary columns (works for doubles and integers)
        /// </summary>
        /// <param name="LVW">The list view to sum columns of.</param>
        /// <param name="obj_ListViewSummary">The columns to sum and their number formats.</param>
        public static void ListViewSum(ListView LVW, List<ListViewSummary> obj_ListViewSummary)
        {
            // ColumnTotals holds one text slot per column. Columns not listed in
            // obj_ListViewSummary keep "", so their cells in the totals row stay blank.
            ArrayList ColumnTotals = new ArrayList();
            // This blank item sits between the data and the totals row. Because it is added first,
            // the summing loop stops at Count - 1 to exclude it.
            LVW.Items.Add("");
            for (int i = 0; i < LVW.Columns.Count; i++)
            {
                ColumnTotals.Add("");
            }
            foreach (ListViewSummary lvs in obj_ListViewSummary)
            {
                double Total = 0.00;
                for (int i = 0; i < LVW.Items.Count - 1; i++)
                {
                    //convert the items to double and add them together
                    Total = Total + System.Convert.ToDouble(LVW.Items[i].SubItems[lvs.column_index].Text);
                }
                // Totals are stored already formatted, e.g. 1234.5 with format "0.00" → "1234.50".
                ColumnTotals[lvs.column_index] = Total.ToString(lvs.decimal_format);
            }

            //Now Add the Cloum Name Value to General Column
            ListViewItem item = LVW.Items.Add("");
            item.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            for (int i = 0; i <= ColumnTotals.Count - 1; i++)
            {
                // A new item already owns SubItems[0]. The remaining cells are appended in column
                // order, so cell i lines up with column i.
                ListViewItem.ListViewSubItem subItem = (i == 0) ? item.SubItems[0] : item.SubItems.Add("");
                // The stored text is parsed again, and only non-zero totals are shown. Zero totals
                // and unsummed "" columns appear as blank cells.
                subItem.Text = (DBNullTodouble(ColumnTotals[i]) != 0.0) ? Convert.ToString(ColumnTotals[i]) : "";
                item.BackColor = Color.FromArgb(255, 255, 204);
            }
        }

        /// <summary>
        /// Maps quarter numbers 1–4 of a financial year to their date ranges. Any other value
        /// leaves both outputs at the current time.
        /// </summary>
        public static void GetQuarterDateRange(int MonthId, int Year, out DateTime Start_Date, out DateTime End_Date)
        {
            Start_Date = DateTime.Now;
            End_Date = DateTime.Now;
            Start_Date = End_Date = DateTime.Now;

            if (MonthId > 0 & MonthId <= 4)
            {
                if (MonthId == 1)
                {
                    Start_Date = new DateTime(Year, 4, 1);
                    End_Date = new DateTime(Year, 6, 30);
                    return;
                }
                if (MonthId == 2)
                {
                    Start_Date = new DateTime(Year, 7, 1);
                    End_Date = new DateTime(Year, 9, 30);
                    return;
                }
                if (MonthId == 3)
                {
                    Start_Date = new DateTime(Year, 10, 1);
                    End_Date = new DateTime(Year, 12, 31);
                    return;
                }
                if (MonthId == 4)
                {
                    // Quarter 4 uses Year itself, 1 Jan to 31 Mar, so callers pass the calendar
                    // year in which that quarter falls.
                    Start_Date = new DateTime(Year, 1, 1);
                    End_Date = new DateTime(Year, 3, 31);
                    return;
                }
            }
        }

        /// <summary>
        /// Builds a period text for queries from a year value and a month. For example, Fyear 10
        /// gives the prefix "200" + 9 = "2009", and MonthId 4 returns just that prefix.
        /// </summary>
        public static string GetYearMonthForQuery(int Fyear, int MonthId)
        {
            string strPeriod = "200" + (Fyear - 1);
            string strOthr = "";

            if (MonthId != 4)
            {
                // For other months the start marker and Fyear follow. With Fyear 10 and MonthId 7
                // the text becomes "2009-04,10," before the month list is added.
                strPeriod = strPeriod + "-04," + Fyear + ",";
            }
            else
            {
                return strPeriod;
            }
            MonthId = MonthId - 1;

            if (MonthId == 0)
            {
                MonthId = 12;
            }

            // Lists months downward from MonthId - 1, joined by "-", until the counter reaches 3
            // or less. MonthId 7 gives "6-5-4", so the final text is "2009-04,10,6-5-4-".
            do
            {
                if (strOthr != "")
                {
                    strOthr = strOthr + "-" + MonthId;
                }
                else
                {
                    strOthr = MonthId.ToString();
                }

                if (MonthId == 1)
                {
                    MonthId = 13;
                }
                else if (MonthId == 11)
                {
                    MonthId = 22;
                }
                else
                {
                    MonthId = MonthId - 1;
                }
            } while (!(MonthId <= 3));

            if (strOthr != "")
            {
                strPeriod = strPeriod + strOthr + "-";
            }
            return strPeriod;
        }

        /// <summary>
        /// Rebuilds the first ten characters as dd/MM/yyyy by position. Whatever sits at indexes 2
        /// and 5 is replaced by "/" and anything after index 9 is dropped, e.g. "25-06-2009 10:30"
        /// → "25/06/2009".
        /// </summary>
        public static string changedatetoddMMyyyy(string datestr)
        {
            string strformateDate = string.Empty;
            if (string.IsNullOrEmpty(datestr) == false)
            {
                //Allign as DD/Month/YYYY
                if (datestr.Trim().Length >= 10)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append(datestr.Substring(0, 2));
                    sb.Append("/");
                    sb.Append(datestr.Substring(3, 2));
                    sb.Append("/");
                    sb.Append(datestr.Substring(6, 4));
                    strformateDate = sb.ToString();
                }
            }
            return strformateDate;
        }

        public static string ConvertNumberToDateWithCulture(string datetemp)
        {
            System.Globalization.CultureInfo MyCINew = new System.Globalization.CultureInfo("en-US");
            System.Globalization.DateTimeFormatInfo dateInfo = new System.Globalization.DateTimeFormatInfo();
            dateInfo.ShortDatePattern = "dd-MMM-yyyy";
            MyCINew.DateTimeFormat = dateInfo;
            // This replaces the calling thread's culture for good. Later parsing and formatting on
            // this thread use en-US with an invariant-based format whose short date pattern is
            // dd-MMM-yyyy.
            System.Threading.Thread.CurrentThread.CurrentCulture = MyCINew;

            DateTime datet = ConvertNumbertoDate(System.Convert.ToDouble(datetemp));
            return datet.ToString("dd-MM-yyyy", MyCINew);
        }

        /// <summary>
        /// Inclusive at both ends. It compares full DateTime values including time of day, so a
        /// dtTo at midnight excludes later times on that day. When dtFrom is after dtTo, no date is
        /// in range.
        /// </summary>
        public static bool IsDateinRange(DateTime dtFrom, DateTime dtTo, DateTime dtDate)
        {
            bool valid = false;
            if (DateTime.Compare(dtFrom, dtDate) <= 0)
            {
                if (DateTime.Compare(dtTo, dtDate) >= 0)
                {
                    valid = true;
                }
            }
            return valid;
        }

        //Email Address Validation
        public static bool IsEmail(string email)
        {
            // Also return false if minimum E-mail syntax is broken.
            return System.Text.RegularExpressions.Regex.IsMatch(email, "^([\\w\\.\\-_]+)?\\w+@[\\w-_]+(\\.\\w+){1,}$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }

        //Write Error Log in Text File

        public static void WriteErrorLog(string ErrMsg)
        {
            // Appends one line, the current local time then the message, to ex.log in the
            // application base folder, creating the file if needed. Any I/O failure, such as a
            // locked file or no write access, is swallowed so errors here never reach the caller.
            try
            {
                StreamWriter LogWriter = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "ex.log", true);
                LogWriter.WriteLine(DateTime.Now.ToString() + " " + ErrMsg);
                LogWriter.Close();
                LogWriter.Dispose();
            }
            catch (Exception Ex)
            {
            }
        }


        //Copy data to Clipboard from ListView

        //Export to Cliboard In Matrix Formate
        public static void CopyDataToClipBoard(ListView lvv, bool AllData, bool CopyWithHeaders)
        {
            // Builds tab-separated text with one line per item, each ending in a tab, and skips
            // zero-width columns. With AllData every item is copied and date-like cells are
            // rewritten; otherwise only selected items are copied verbatim.
            DateTime objDate;
            System.Text.StringBuilder clipBoardString = new System.Text.StringBuilder();

            if (CopyWithHeaders == true)
            {
                string tmpColumnName = "";

                for (int i = 0; i <= lvv.Columns.Count - 1; i++)
                {
                    if (lvv.Columns[i].Width != 0)
                    {
                        tmpColumnName = tmpColumnName + lvv.Columns[i].Text + "\t";
                    }
                }
                clipBoardString.AppendLine(tmpColumnName);
            }

            if (AllData == true)
            {
                foreach (ListViewItem lvt in lvv.Items)
                {
                    string tmpColumnValue = "";
                    for (int i = 0; i <= lvv.Columns.Count - 1; i++)
                    {
                        // Each cell has its own try. An item with fewer subitems than columns
                        // throws here, and that cell is left out of the line, so later values move
                        // one column left.
                        try
                        {
                            if (lvv.Columns[i].Width != 0)
                            {
                                if (Information.IsDate(lvt.SubItems[i].Text))
                                {
                                    try
                                    {
                                        // Separators are removed and the digits are read by
                                        // position as ddMMyyyy, e.g. "25/06/2009" → "25062009" →
                                        // 25/06/2009. If the conversion throws, the catch copies
                                        // the original text instead.
                                        string Date_input = lvt.SubItems[i].Text.Replace(Environment.NewLine, "").Replace("/", "").Replace("\t", "").Replace("-", "");

                                        //20110328
                                        objDate = new DateTime(System.Convert.ToInt32(Date_input.Substring(4, 4)), System.Convert.ToInt32(Date_input.Substring(2, 2)), System.Convert.ToInt32(Date_input.Substring(0, 2)));
                                        tmpColumnValue = tmpColumnValue + objDate.ToString("dd/MM/yyyy") + "\t";
                                    }
                                    catch (Exception Ex)
                                    {
                                        tmpColumnValue = tmpColumnValue + lvt.SubItems[i].Text.Replace(Environment.NewLine, "").Replace("\t", "") + "\t";
                                    }
                                }
                                else
                                {
                                    tmpColumnValue = tmpColumnValue + lvt.SubItems[i].Text.Replace(Environment.NewLine, "").Replace("\t", "") + "\t";
                                }
                            }
                        }
                        catch (Exception Ex)
                        {
                        }
                    }
                    clipBoardString.AppendLine(tmpColumnValue);
                }
            }
            else
            {
                // The selected-items branch has no per-cell try, so an item with too few subitems
                // throws out of the method and nothing is copied.
                foreach (ListViewItem lvt in lvv.SelectedItems)
                {
                    string tmpColumnValue = "";
                    for (int i = 0; i <= lvv.Columns.Count - 1; i++)
                    {
                        if (lvv.Columns[i].Width != 0)
                        {
                            tmpColumnValue = tmpColumnValue + lvt.SubItems[i].Text.Replace(Environment.NewLine, "").Replace("\t", "") + "\t";
                        }
                    }
                    clipBoardString.AppendLine(tmpColumnValue);
                }
            }
            // The single-argument SetDataObject puts the text on the clipboard without keeping it
            // after the application exits. It needs an STA thread, as WinForms clipboard calls do.
            System.Windows.Forms.Clipboard.SetDataObject(clipBoardString.ToString());
        }


        //Export to Cliboard In Matrix Formate
        public static void CopyDataToClipBoardGridView(DataGridView dgv, bool AllData, bool CopyWithHeaders, int[] colIndex)
        {
            // Copies a DataGridView in the same tab-separated layout. A column is emitted only
            // when it is Visible and has non-zero width. A non-empty colIndex both picks and
            // orders columns, e.g. {3, 0} puts column 3 first. Pass an empty array for all
            // columns, because a null colIndex throws at Length.
            DateTime objDate;
            System.Text.StringBuilder clipBoardString = new System.Text.StringBuilder();

            if (CopyWithHeaders == true)
            {
                string tmpColumnName = "";
                // An index in colIndex outside the grid's columns throws here, since the header
                // loop has no try.
                if (colIndex.Length != 0)
                {
                    int i = 0;
                    for (int j = 0; j <= colIndex.Length - 1; j++)
                    {
                        i = colIndex[j];
                        if (dgv.Columns[i].Visible)
                        {
                            if (dgv.Columns[i].Width != 0)
                            {
                                tmpColumnName = tmpColumnName + dgv.Columns[i].HeaderText + "\t";
                            }
                        }
                    }
                }
                else
                {
                    for (int i = 0; i <= dgv.Columns.Count - 1; i++)
                    {
                        if (dgv.Columns[i].Visible)
                        {
                            if (dgv.Columns[i].Width != 0)
                            {
                                tmpColumnName = tmpColumnName + dgv.Columns[i].HeaderText + "\t";
                            }
                        }
                    }
                }
                clipBoardString.AppendLine(tmpColumnName);
            }

            if (AllData == true)
            {
                if (colIndex.Length != 0)
                {
                    // dgv.Rows includes the new-row placeholder when the grid lets users add rows,
                    // and it is copied like any other row.
                    foreach (DataGridViewRow lvt in dgv.Rows)
                    {
                        string tmpColumnValue = "";
                        int i = 0;
                        for (int j = 0; j <= colIndex.Length - 1; j++)
                        {
                            i = colIndex[j];
                            try
                            {

                                if (dgv.Columns[i].Visible)
                                {
                                    if (dgv.Columns[i].Width != 0)
                                    {
                                        // Null cells still emit an empty field and a tab, so every
                                        // value stays under its header.
                                        if (lvt.Cells[i].Value == null)
                                        {
                                            tmpColumnValue = tmpColumnValue + "" + "\t";
                                        }
                                        else
                                        {
                                            if (Information.IsDate(lvt.Cells[i].Value))
                                            {
                                                try
                                                {
                                                    string Date_input = Convert.ToString(lvt.Cells[i].Value).Replace(Environment.NewLine, "").Replace("/", "").Replace("\t", "").Replace("-", "");
                                                    //20110328
                                                    objDate = new DateTime(System.Convert.ToInt32(Date_input.Substring(4, 4)), System.Convert.ToInt32(Date_input.Substring(2, 2)), System.Convert.ToInt32(Date_input.Substring(0, 2)));
                                                    tmpColumnValue = tmpColumnValue + objDate.ToString("dd/MM/yyyy") + "\t";
                                                }
                                                catch (Exception Ex)
                                                {
                                                    tmpColumnValue = tmpColumnValue + Convert.ToString(lvt.Cells[i].Value).Replace(Environment.NewLine, "").Replace("\t", "") + "\t";
                                                }
                                            }
                                            else
                                            {
                                                tmpColumnValue = tmpColumnValue + Convert.ToString(lvt.Cells[i].Value).Replace(Environment.NewLine, "").Replace("\t", "") + "\t";
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception Ex)
                            {
                            }
                        }
                        clipBoardString.AppendLine(tmpColumnValue);
                    }
                }
                else
                {
                    foreach (DataGridViewRow lvt in dgv.Rows)
                    {
                        string tmpColumnValue = "";
                        for (int i = 0; i <= dgv.Columns.Count - 1; i++)
                        {
                            try
                            {
                                if (dgv.Columns[i].Visible)
                                {
                                    if (dgv.Columns[i].Width != 0)
                                    {

                                        if (lvt.Cells[i].Value == null)
                                        {
                                            tmpColumnValue = tmpColumnValue + "" + "\t";
                                        }
                                        else
                                        {
                                            if (Information.IsDate(lvt.Cells[i].Value))
                                            {
                                                try
                                                {
                                                    string Date_input = Convert.ToString(lvt.Cells[i].Value).Replace(Environment.NewLine, "").Replace("/", "").Replace("\t", "").Replace("-", "");

                                                    //20110328
                                                    objDate = new DateTime(System.Convert.ToInt32(Date_input.Substring(4, 4)), System.Convert.ToInt32(Date_input.Substring(2, 2)), System.Convert.ToInt32(Date_input.Substring(0, 2)));
                                                    tmpColumnValue = tmpColumnValue + objDate.ToString("dd/MM/yyyy") + "\t";
                                                }
                                                catch (Exception Ex)
                                                {
                                                    tmpColumnValue = tmpColumnValue + Convert.ToString(lvt.Cells[i].Value).Replace(Environment.NewLine, "").Replace("\t", "") + "\t";
                                                }
                                            }
                                            else
                                            {
                                                tmpColumnValue = tmpColumnValue + Convert.ToString(lvt.Cells[i].Value).Replace(Environment.NewLine, "").Replace("\t", "") + "\t";
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception Ex)
                            {
                            }
                        }
                        clipBoardString.AppendLine(tmpColumnValue);
                    }
                }
            }
            else if (dgv.SelectedRows.Count > 0)
            {
                // In the selected-rows branch values are copied verbatim with no date rewriting
                // and no per-cell try, so a bad colIndex entry throws out of the method.
                if (colIndex.Length != 0)
                {
                    foreach (DataGridViewRow lvt in dgv.SelectedRows)
                    {
                        string tmpColumnValue = "";
                        int i = 0;
                        for (int j = 0; j <= colIndex.Length - 1; j++)
                        {
                            i = colIndex[j];
                            if (dgv.Columns[i].Visible)
                            {
                                if (dgv.Columns[i].Width != 0)
                                {
                                    if (lvt.Cells[i].Value == null)
                                    {
                                        tmpColumnValue = tmpColumnValue + "" + "\t";
                                    }
                                    else
                                    {
                                        tmpColumnValue = tmpColumnValue + Convert.ToString(lvt.Cells[i].Value).Replace(Environment.NewLine, "").Replace("\t", "") + "\t";
                                    }
                                }
                            }
                        }
                        clipBoardString.AppendLine(tmpColumnValue);
                    }
                }
                else
                {
                    foreach (DataGridViewRow lvt in dgv.SelectedRows)
                    {
                        string tmpColumnValue = "";
                        for (int i = 0; i <= dgv.Columns.Count - 1; i++)
                        {
                            if (dgv.Columns[i].Visible)
                            {
                                if (dgv.Columns[i].Width != 0)
                                {
                                    if (lvt.Cells[i].Value == null)
                                    {
                                        tmpColumnValue = tmpColumnValue + "" + "\t";
                                    }
                                    else
                                    {
                                        tmpColumnValue = tmpColumnValue + Convert.ToString(lvt.Cells[i].Value).Replace(Environment.NewLine, "").Replace("\t", "") + "\t";
                                    }
                                }
                            }
                        }
                        clipBoardString.AppendLine(tmpColumnValue);
                    }
                }
            }
            System.Windows.Forms.Clipboard.SetDataObject(clipBoardString.ToString());
        }

        #region LANROREX Module Functions

        /// <summary>
        /// Pastes the current clipboard at A1 of a new workbook, then bolds, centres and colours
        /// the first row blue and autofits columns. It saves to the chosen file and leaves Excel
        /// visible. A copy method must have filled the clipboard first, because each tab becomes a
        /// column break and each line a row.
        /// </summary>
        public static void ExportToExcel()
        {
            try
            {
                SaveFileDialog oDialog = new SaveFileDialog();
                oDialog.Filter = "Excel Files(*.xls)|*.xls";
                DialogResult oDialogResult = oDialog.ShowDialog();
                // A cancelled dialog leaves FileName empty, so nothing happens; the DialogResult
                // itself is not consulted.
                if (!string.IsNullOrEmpty(oDialog.FileName))
                {
                    MessageBox.Show("Please Close the MS Office Excel File before Exporting" + Environment.NewLine + "MS Office 2007 Version or Above is Required." + Environment.NewLine + "Export Can not Find the MS Office Excel.");
                    // Creates the Excel application through COM from its class id. Without Excel
                    // installed this throws, and the outer catch shows the message.
                    Excel.Application oApp = (Excel.Application)Activator.CreateInstance(System.Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
                    Excel.Workbook oBook = oApp.Workbooks.Add(Type.Missing);

                    Excel.Worksheet oSheet = null;

                    MessageBox.Show("Creating New Excel Worksheet");
                    // A new workbook with one sheet gets another sheet added, which becomes
                    // active; otherwise the first sheet is used.
                    if (oBook.Worksheets.Count == 1)
                    {
                        oSheet = (Excel.Worksheet)oBook.Worksheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    }
                    else
                    {
                        oSheet = (Excel.Worksheet)oBook.Sheets[1];
                    }

                    MessageBox.Show("Created New Excel Worksheet");
                    // The sheet is selected and activated first because Paste without a
                    // destination inserts at the active sheet's current selection, here A1.
                    oSheet.Select(Type.Missing);
                    ((Excel._Worksheet)oSheet).Activate();
                    oSheet.get_Range("A1", Type.Missing).Select();
                    oSheet.Paste(Type.Missing, Type.Missing);

                    MessageBox.Show("Autofit the Excel Cells");
                    // UsedRange is measured after the paste, so the header formatting spans
                    // exactly the pasted columns starting at column A.
                    oSheet.Range[oSheet.Cells[1, 1], oSheet.Cells[1, oSheet.UsedRange.Columns.Count]].HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    oSheet.Range[oSheet.Cells[1, 1], oSheet.Cells[1, oSheet.UsedRange.Columns.Count]].Font.Bold = true;
                    oSheet.Range[oSheet.Cells[1, 1], oSheet.Cells[1, oSheet.UsedRange.Columns.Count]].Font.Color = Information.RGB(0, 0, 255);
                    oSheet.Columns.AutoFit();
                    oSheet.get_Range("A1", Type.Missing).Select();

                    MessageBox.Show("Autofit Complete");
                    if (oDialog.FilterIndex == 1)
                    {
                        // Saving fails while the target file is open elsewhere, which the first
                        // message asks the user to avoid. The error then surfaces through the
                        // catch as a message box.
                        oBook.SaveAs(oDialog.FileName, Excel.XlFileFormat.xlWorkbookNormal, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, Excel.XlSaveAsAccessMode.xlExclusive, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing);
                    }
                    else
                    {
                        oBook.SaveAs(oDialog.FileName, Excel.XlFileFormat.xlWorkbookNormal, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, Excel.XlSaveAsAccessMode.xlExclusive, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing);
                    }
                    MessageBox.Show("Opening Excel Workbook, Please click Cancel or Close the Excel Workbook to Continue.");
                    // The workbook stays open and visible so the user can inspect and close Excel.
                    oApp.Interactive = true;
                    oApp.Visible = true;
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        //Method to Return Byte
        public static byte[] GetByte(object Dataobject)
        {
            // Serializes any serializable object graph with BinaryFormatter through a BZip2
            // stream; GetByteObject reverses it. Non-serializable objects throw
            // SerializationException to the caller.
            BinaryFormatter bin = new BinaryFormatter();
            MemoryStream memStream = new MemoryStream();
            BZip2OutputStream compressionStream = new BZip2OutputStream(memStream);
            bin.Serialize(compressionStream, Dataobject);
            // Closing the BZip2 stream writes its final block; ToArray before this would return
            // incomplete data. ToArray still works after the MemoryStream itself is closed.
            compressionStream.Close();

            return memStream.ToArray();
        }
        //Method to Return Object
        public static object GetByteObject(byte[] bData)
        {
            // Decompresses and deserializes in one pass, and the caller casts the result. Data not
            // produced by GetByte throws to the caller.
            BinaryFormatter bin = new BinaryFormatter();
            BZip2InputStream decompressionStream = new BZip2InputStream(new MemoryStream(bData));
            return bin.Deserialize(decompressionStream);
        }
        /// <summary>
        /// Returns whole milliseconds, not seconds, since 1 Jan 1900 00:00, rounded by
        /// ToString("0"). For example 2 Jan 1900 00:00 → 86400000, and earlier dates give negative
        /// values.
        /// </summary>
        public static long ConvertInSecond(DateTime endDate)
        {
            DateTime startDate = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            TimeSpan t = endDate - startDate;
            double Sec = t.TotalMilliseconds;
            return Convert.ToInt64(Sec.ToString("0"));
        }
        /// <summary>
        /// Inverse of ConvertInSecond: the count is added as milliseconds to 1 Jan 1900, so a round
        /// trip restores a date to the millisecond.
        /// </summary>
        public static DateTime GetDateTimeSecond(long TotSecond)
        {
            DateTime startDate = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            startDate = startDate.AddMilliseconds(TotSecond);
            return startDate;
        }

        /// <summary>
        /// Trims and lower-cases the text, then maps the four listed descriptions to "1"–"4", e.g.
        /// "  Non Eligible ITC " → "4". Null or any other text gives "".
        /// </summary>
        public static string GetEligibility(string ElgType)
        {
            string _CType = string.Empty;

            if (ElgType != null)
            {
                switch ((ElgType.Trim()).ToLower())
                {
                    case "input tax credit":
                        {
                            _CType = "1";
                            break;
                        }
                    case "input tax credit on capital goods":
                        {
                            _CType = "2";
                            break;
                        }
                    case "input tax credit for service":
                        {
                            _CType = "3";
                            break;
                        }
                    case "non eligible itc":
                        {
                            _CType = "4";
                            break;
                        }
                }
            }
            return _CType;
        }

        /// <summary>
        /// Expects MMyyyy text of exactly 6 trimmed characters and returns its first two digits,
        /// e.g. "062009" → 6. An int-derived "62009" has 5 characters and gives 0, as do
        /// non-digits. Substring uses the untrimmed text.
        /// </summary>
        public static int GetmonthfromStr(string exp)
        {
            int iReturn = 0;
            if (string.IsNullOrEmpty(exp) == false)
            {
                if (exp.Trim().Length > 4)
                {
                    if (exp.Trim().Length == 6)
                    {
                        Int32.TryParse(exp.Substring(0, 2), out iReturn);
                    }
                }
            }
            return iReturn;
        }

        /// <summary>
        /// Same length rule, returning the last four digits as the year, e.g. "062009" → 2009.
        /// </summary>
        public static int GetyearfromStr(string exp)
        {
            int iReturn = 0;
            if (string.IsNullOrEmpty(exp) == false)
            {
                if (exp.Trim().Length > 4)
                {
                    if (exp.Trim().Length == 6)
                    {
                        Int32.TryParse(exp.Substring(2, 4), out iReturn);
                    }
                }
            }
            return iReturn;
        }

        /// <summary>
        /// Contains compares decimals by value, so 60.00m matches 60. Before LoadLanrorexRate runs
        /// the list is empty and the result is false.
        /// </summary>
        public static bool CheckCessNonAdvolRate(decimal Rate)
        {
            if (lstNonCessAdvolRate.Contains(Rate)) { return true; }
            return false;
        }

        /// <summary>
        /// Exact value membership in lstCessAdvolRate. It is false for every rate until
        /// LoadLanrorexRate fills the list.
        /// </summary>
        public static bool CheckCessAdvolRate(decimal Rate)
        {
            if (lstCessAdvolRate.Contains(Rate)) { return true; } return false;
        }

        /// <summary>
        /// Replaces all four shared lists with new instances, so it must run before the list-backed
        /// checks and the rate message. Calling it again resets each list rather than appending.
        /// </summary>
        public static void LoadLanrorexRate()
        {
            // Read by CheckCGSTRate and by the CGST and SGST messages. 1.50M and 1.5M are equal
            // for Contains, but the message prints both, as "1.50" and "1.5".
            lstCgstRate = new List<decimal>();
            lstCgstRate.Add(0);
            lstCgstRate.Add(0.05M);
            lstCgstRate.Add(0.12M);
            lstCgstRate.Add(0.18M);
            lstCgstRate.Add(0.28M);
            lstCgstRate.Add(1.50M);
            lstCgstRate.Add(0.25M);
            lstCgstRate.Add(1.5M);
            lstCgstRate.Add(2.5M);
            lstCgstRate.Add(3);
            lstCgstRate.Add(6);
            lstCgstRate.Add(9);

            // Read by CheckLANROREXRateSum and by the IGST message.
            lstIgstRate = new List<decimal>();
            lstIgstRate.Add(0);
            lstIgstRate.Add(0.1M);
            lstIgstRate.Add(0.25M);
            lstIgstRate.Add(3.0M);
            lstIgstRate.Add(1);
            lstIgstRate.Add(0.75M);
            lstIgstRate.Add(5);
            lstIgstRate.Add(12);
            lstIgstRate.Add(7.5M);
            lstIgstRate.Add(18);
            lstIgstRate.Add(28);
            lstIgstRate.Add(40);

            // Read by CheckCessAdvolRate.
            lstCessAdvolRate = new List<decimal>();
            lstCessAdvolRate.Add(0);
            lstCessAdvolRate.Add(0.1M);
            lstCessAdvolRate.Add(1);
            lstCessAdvolRate.Add(3);
            lstCessAdvolRate.Add(5);
            lstCessAdvolRate.Add(11);
            lstCessAdvolRate.Add(12);
            lstCessAdvolRate.Add(15);
            lstCessAdvolRate.Add(17);
            lstCessAdvolRate.Add(20);
            lstCessAdvolRate.Add(21);
            lstCessAdvolRate.Add(22);
            lstCessAdvolRate.Add(36);
            lstCessAdvolRate.Add(49);
            lstCessAdvolRate.Add(50);
            lstCessAdvolRate.Add(60);
            lstCessAdvolRate.Add(61);
            lstCessAdvolRate.Add(65);
            lstCessAdvolRate.Add(70);
            lstCessAdvolRate.Add(71);
            lstCessAdvolRate.Add(72);
            lstCessAdvolRate.Add(75);
            lstCessAdvolRate.Add(89);
            lstCessAdvolRate.Add(96);

            // Read by CheckCessNonAdvolRate.
            lstNonCessAdvolRate = new List<decimal>();
            lstNonCessAdvolRate.Add(0);
            lstNonCessAdvolRate.Add(60);
            lstNonCessAdvolRate.Add(72);
            lstNonCessAdvolRate.Add(163);
            lstNonCessAdvolRate.Add(181);
            lstNonCessAdvolRate.Add(182);
            lstNonCessAdvolRate.Add(241);
        }

        /// <summary>
        /// Value membership in lstCgstRate, which is empty until LoadLanrorexRate runs.
        /// </summary>
        public static bool CheckCGSTRate(decimal Rate)
        {
            if (lstCgstRate.Contains(Rate)) { return true; } return false;
        }

        /// <summary>
        /// Checks lstIgstRate, not a sum of rates; membership is by decimal value.
        /// </summary>
        public static bool CheckLANROREXRateSum(decimal Rate)
        {
            if (lstIgstRate.Contains(Rate)) { return true; } return false;
        }

        /// <summary>
        /// Uses a fixed local set {0, 0.1, 1}, built on each call and unaffected by
        /// LoadLanrorexRate.
        /// </summary>
        public static bool CheckCGSTRateComp(decimal Rate)
        {
            List<decimal> lsttmp = new List<decimal>();
            lsttmp.Add(0);
            lsttmp.Add(0.1M);
            lsttmp.Add(1);

            if (lsttmp.Contains(Rate)) { return true; } return false;
        }

        /// <summary>
        /// Uses a fixed local set {0, 1, 2}, built on each call and independent of the shared
        /// lists.
        /// </summary>
        public static bool CheckLANROREXRateSumComp(decimal Rate)
        {
            List<decimal> lsttmp = new List<decimal>();
            lsttmp.Add(0);
            lsttmp.Add(1);
            lsttmp.Add(2);

            if (lsttmp.Contains(Rate)) { return true; } return false;
        }
        /// <summary>
        /// Joins two grids side by side. Each output line is row n of lvv followed by row n of
        /// lvv1, so both grids need the same row order. Headers and the all-rows branch keep
        /// Visible columns, while the selected-rows branch keeps columns with non-zero width.
        /// </summary>
        public static void CopyDataToClipBoard(DataGridView lvv, DataGridView lvv1, bool AllData, bool CopyWithHeaders)
        {
            DateTime objDate;
            System.Text.StringBuilder clipBoardString = new System.Text.StringBuilder();

            if (CopyWithHeaders == true)
            {
                string tmpColumnName = "";
                for (int i = 0; i <= lvv.Columns.Count - 1; i++)
                {
                    if (lvv.Columns[i].Visible)
                    {
                        tmpColumnName = tmpColumnName + lvv.Columns[i].HeaderText + "\t";
                    }
                }
                for (int i = 0; i <= lvv1.Columns.Count - 1; i++)
                {
                    if (lvv1.Columns[i].Visible)
                    {
                        tmpColumnName = tmpColumnName + lvv1.Columns[i].HeaderText + "\t";
                    }
                }
                clipBoardString.AppendLine(tmpColumnName);

            }

            if (AllData == true)
            {
                // _rowIndex follows lvv's position so the same index picks the partner row in
                // lvv1. If lvv1 has fewer rows, Rows[_rowIndex] throws inside the per-cell try,
                // and those cells are left out.
                int _rowIndex = 0;
                foreach (DataGridViewRow lvt in lvv.Rows)
                {
                    string tmpColumnValue = "";
                    for (int i = 0; i <= lvv.Columns.Count - 1; i++)
                    {
                        try
                        {
                            if (lvv.Columns[i].Visible)
                            {
                                // Information.IsDate is false for a null cell, and
                                // Convert.ToString(null) returns "", so empty cells still produce
                                // a field.
                                if (Information.IsDate(lvt.Cells[i].Value))
                                {
                                    try
                                    {
                                        string Date_input = Convert.ToString(lvt.Cells[i].Value).Replace(Environment.NewLine, "").Replace("/", "").Replace("\t", "").Replace("-", "");
                                        //20110328
                                        objDate = new DateTime(System.Convert.ToInt32(Date_input.Substring(4, 4)), System.Convert.ToInt32(Date_input.Substring(2, 2)), System.Convert.ToInt32(Date_input.Substring(0, 2)));
                                        tmpColumnValue = tmpColumnValue + objDate.ToString("dd/MM/yyyy") + "\t";
                                    }
                                    catch (Exception Ex)
                                    {
                                        tmpColumnValue = tmpColumnValue + Convert.ToString(lvt.Cells[i].Value).Replace(Environment.NewLine, "").Replace("\t", "") + "\t";
                                    }
                                }
                                else
                                {
                                    tmpColumnValue = tmpColumnValue + Convert.ToString(lvt.Cells[i].Value).Replace(Environment.NewLine, "").Replace("\t", "") + "\t";
                                }
                            }
                        }
                        catch (Exception Ex)
                        {
                        }
                    }
                    for (int j = 0; j <= lvv1.Columns.Count - 1; j++)
                    {
                        try
                        {
                            if (lvv1.Columns[j].Visible)
                            {
                                if (Information.IsDate(lvv1.Rows[_rowIndex].Cells[j].Value))
                                {
                                    try
                                    {
                                        string Date_input = Convert.ToString(lvv1.Rows[_rowIndex].Cells[j].Value).Replace(Environment.NewLine, "").Replace("/", "").Replace("\t", "").Replace("-", "");
                                        //20110328
                                        objDate = new DateTime(System.Convert.ToInt32(Date_input.Substring(4, 4)), System.Convert.ToInt32(Date_input.Substring(2, 2)), System.Convert.ToInt32(Date_input.Substring(0, 2)));
                                        tmpColumnValue = tmpColumnValue + objDate.ToString("dd/MM/yyyy") + "\t";
                                    }
                                    catch (Exception Ex)
                                    {
                                        tmpColumnValue = tmpColumnValue + Convert.ToString(lvv1.Rows[_rowIndex].Cells[j].Value).Replace(Environment.NewLine, "").Replace("\t", "") + "\t";
                                    }
                                }
                                else
                                {
                                    tmpColumnValue = tmpColumnValue + Convert.ToString(lvv1.Rows[_rowIndex].Cells[j].Value).Replace(Environment.NewLine, "").Replace("\t", "") + "\t";
                                }
                            }
                        }
                        catch (Exception Ex)
                        {
                        }
                    }
                    clipBoardString.AppendLine(tmpColumnValue);
                    _rowIndex = _rowIndex + 1;
                }
            }
            else
            {
                foreach (DataGridViewRow lvt in lvv.SelectedRows)
                {
                    string tmpColumnValue = "";
                    for (int i = 0; i <= lvv.Columns.Count - 1; i++)
                    {
                        if (lvv.Columns[i].Width != 0)
                        {
                            tmpColumnValue = tmpColumnValue + Convert.ToString(lvt.Cells[i].Value).Replace(Environment.NewLine, "").Replace("\t", "") + "\t";
                        }
                    }
                    for (int i = 0; i <= lvv1.Columns.Count - 1; i++)
                    {
                        if (lvv1.Columns[i].Width != 0)
                        {
                            // lvv1's row is chosen by the selected lvv row's Index. There is no
                            // try here, so a shorter lvv1 throws out of the method.
                            tmpColumnValue = tmpColumnValue + Convert.ToString(lvv1.Rows[lvt.Index].Cells[i].Value).Replace(Environment.NewLine, "").Replace("\t", "") + "\t";
                        }
                    }
                    clipBoardString.AppendLine(tmpColumnValue);
                }
            }
            System.Windows.Forms.Clipboard.SetDataObject(clipBoardString.ToString());
        }


        /// <summary>
        /// Escapes the five XML special characters, replacing &amp; first so the entities produced
        /// afterwards are not escaped again, e.g. a&lt;b &amp; "c" → a&amp;lt;b &amp;amp;
        /// &amp;quot;c&amp;quot;. Null and "" are returned unchanged.
        /// </summary>
        public static string XMLEncode(string xml)
        {
            if (string.IsNullOrEmpty(xml) == false)
            {
                return xml.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&apos;");
            }
            else
            {
                return xml;
            }
        }

        /// <summary>
        /// Turns the five named entities back into characters in the order shown. Other entities,
        /// such as numeric character references, are left as they are.
        /// </summary>
        public static string XMLDecode(string xml)
        {
            if (string.IsNullOrEmpty(xml) == false)
            {
                return xml.Replace("&amp;", "&").Replace("&lt;", "<").Replace("&gt;", ">").Replace("&quot;", "\"").Replace("&apos;", "'");
            }
            else
            {
                return xml;
            }
        }

        /// <summary>
        /// Encodes text as UTF-8, compresses it with raw Deflate (no zlib or gzip header) at
        /// Optimal level, and returns Base64. Null is treated as "", so both give the same result.
        /// </summary>
        public static string CompressesString(string strOriginal)
        {
            if (strOriginal == null)
            {
                strOriginal = "";
            }
            byte[] compressed;
            using (MemoryStream input = new MemoryStream(Encoding.UTF8.GetBytes(strOriginal)))
            {
                using (MemoryStream output = new MemoryStream())
                {
                    // leaveOpen true keeps output usable after the DeflateStream is disposed. That
                    // disposal flushes the last compressed block, so ToArray must come after this
                    // using block.
                    using (DeflateStream deflate = new DeflateStream(output, CompressionLevel.Optimal, true))
                    {
                        input.CopyTo(deflate);
                    }
                    compressed = output.ToArray();
                }
            }
            return Convert.ToBase64String(compressed);
        }

        /// <summary>
        /// Reverses CompressesString. Null input throws ArgumentNullException from
        /// FromBase64String, and Base64 that is not raw Deflate data throws when decompressed.
        /// Disposing the DeflateStream also disposes its inner MemoryStream.
        /// </summary>
        public static string DeCompressesString(string compressedString)
        {
            byte[] decompressed;
            using (DeflateStream deflate = new DeflateStream(new MemoryStream(Convert.FromBase64String(compressedString)), CompressionMode.Decompress))
            {
                using (MemoryStream output = new MemoryStream())
                {
                    deflate.CopyTo(output);
                    decompressed = output.ToArray();
                }
            }
            return Encoding.UTF8.GetString(decompressed);
        }

        #endregion

        #endregion
    }
}
