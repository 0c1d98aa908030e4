/*
 * Static helpers for a loose numeric test, a non-empty check, looking up the first DataRow that
 * matches a key, building a relative path between two slash-separated paths, and a reversible
 * substitution of XML-special characters. GetRelativePath leaves the unmatched tails of its inputs
 * in the public static fields rTempvar and fTempvar, which every caller shares and each call
 * overwrites. The encode and decode pair swap &, <, >, ' and " for multi-character tokens and back
 * again.
 */
using System;
using System.Data;
using System.Linq;

namespace ZENDATRO.Global.Helper
{
    public class Framework
    {
        public static string rTempvar;
        public static string fTempvar = "";
        public Framework()
        {
        }
        # region Framework Methods
        public static bool IsNumeric(object value)
        {
            try
            {
                // NumberStyles.Any with the current culture accepts signs, currency symbols,
                // thousands separators, parentheses and exponents. A null value throws inside
                // ToString and is reported as false.
                double.Parse(value.ToString(), System.Globalization.NumberStyles.Any);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        public static bool IsDate(string sDttm)
        {
            try
            {                
                return false;
            }
            catch
            {
                return false;
            }
        }
        public static bool IsValue(string sValue)
        {
            // Only the exact empty string returns false; null and whitespace count as values.
            if (sValue == string.Empty)
                return false;
            return true;
        }
        # endregion


        # region Common methods


        public static DataRow GetDSColumnVal(ref DataSet objDS, string strPrimaryKey, string strPrimaryKeyVal)
        {
            if (objDS == null)
                return null;
            // Only the first table is searched, and the key value is inserted into the filter
            // as-is, so a string key must arrive already quoted, such as 'A1'.
            DataRow[] objDR = objDS.Tables[0].Select(strPrimaryKey + " = " + strPrimaryKeyVal);
            if (objDR.Length != 0)
            {
                return objDR[0];
            }
            return null;
        }
        #endregion


        # region Fundamental DataType related
        public static string GetRelativePath(string t, string f)
        {
            int count, index;
            string relpath = "";

            count = index = 0;

            string[] strTemp = f.Split('/');
            string[] basedir = t.Split('/');

            rTempvar = "";
            fTempvar = "";
            // Walks both paths segment by segment while they agree. For example, t "a/b/c.aspx"
            // and f "a/d/e.aspx" share "a/", leaving "b/c.aspx" with one slash and "d/e.aspx",
            // which gives "../d/e.aspx".
            while ((index < basedir.Length) && (count < strTemp.Length) && (basedir[index].Equals(strTemp[count])))
            {
                rTempvar += basedir[index] + "/";
                fTempvar += strTemp[count] + "/";
                index++;
                count++;
            }
            // Each matched segment adds a '/', so the prefix can be one character longer than the
            // input when every segment matches. The length check keeps Substring from throwing in
            // that case.
            if (t.Length >= rTempvar.Length)
                rTempvar = t.Substring(rTempvar.Length);
            if (f.Length >= fTempvar.Length)
                fTempvar = f.Substring(fTempvar.Length);
            // Any query string on t is dropped so that slashes inside it are not counted as
            // directory levels.
            int i = rTempvar.IndexOf('?');
            if (i >= 0 && rTempvar.Length >= i)
                rTempvar = rTempvar.Substring(0, i);
            for (int j = 1; j <= GetSlashCount(rTempvar); j++)
                relpath += "../";

            relpath += fTempvar;
            return relpath;            
        }
        private static int GetSlashCount(string strFileName)
        {
            int iCount = 0;
            strFileName = strFileName.Replace(@"\", @"/");
            for (int i = 0; i < strFileName.Length; i++)
            {
                if (strFileName[i] == '/')
                    iCount++;
            }
            return iCount;
        }
        public static string KPIXMLDecode(string strXMLEncodedData)
        {
            strXMLEncodedData = strXMLEncodedData.Replace("$#@~", "<");
            strXMLEncodedData = strXMLEncodedData.Replace("*$#!", ">");
            strXMLEncodedData = strXMLEncodedData.Replace("*)$#", "\"");
            strXMLEncodedData = strXMLEncodedData.Replace("#$()=", "'");
            strXMLEncodedData = strXMLEncodedData.Replace("#$*~", "&");
            return strXMLEncodedData;
        }
        /// <summary>
        /// Text that already contains one of these tokens does not survive a round trip, because
        /// decoding turns the token into the special character.
        /// </summary>
        public static string KPIXMLEncode(string strXMLData)
        {
            strXMLData = strXMLData.Replace("&", "#$*~");
            strXMLData = strXMLData.Replace("<", "$#@~");
            strXMLData = strXMLData.Replace(">", "*$#!");
            strXMLData = strXMLData.Replace("'", "#$()=");
            strXMLData = strXMLData.Replace("\"", "*)$#");
            return strXMLData;
        }        
        #endregion
    }
}
