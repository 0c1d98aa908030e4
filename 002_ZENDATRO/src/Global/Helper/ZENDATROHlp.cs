using System;
using System.Text;
using System.Globalization;
using Belrinia.Global.DeviceDB;
using Belrinia.Global.Device;
namespace ZENDATRO.Global.Helper
{
    /// <summary>
    /// Define/describe common ZENDATRO function
    /// </summary>
    public class ZENDATROHlp
    {
        #region DB Access
        /// <summary>
        /// Get Value as String
        /// </summary>
        /// <param name="isNull">If DB Field is NULL</param>
        /// <param name="objValue">The returned value (object)</param>
        /// <returns>Value (string)</returns>
        public static string GVS(bool isNull, object objValue)
        {
            // A NULL field flag wins over whatever object came back, so callers may pass a stale
            // value alongside isNull = true.
            if (isNull)
                return "";
            if (objValue == null)
                return "";
            // Convert.ToString uses the current culture, so numbers and dates may read differently
            // on devices with other regional settings.
            return System.Convert.ToString(objValue);
        }
        /// <summary>
        /// Get Value as String Date Only
        /// </summary>
        /// <param name="isNull">If DB Field is NULL</param>
        /// <param name="objValue">The returned value (object)</param>
        /// <returns>Value (Date-Only)</returns>
        public static string GVSDttm(bool isNull, object objValue)
        {
            if (isNull)
                return "";
            if (objValue == null)
                return "";
            // The invariant format info keeps the slashes literal; under some cultures "/" in a
            // custom format would otherwise become the local date separator.
            return System.Convert.ToDateTime(objValue).ToString("MM/dd/yyyy", System.Globalization.DateTimeFormatInfo.InvariantInfo);
        }

        /// <summary>
        /// Get Value as Long String
        /// The format may need to be in the configuration data
        /// mm/dd/yy hh:mm:ss
        /// </summary>
        /// <param name="isNull">If DB Field is NULL</param>
        /// <param name="objValue">The returned value (object)</param>
        /// <returns>Value (string)</returns>
        public static string GVSLongDttm(bool isNull, object objValue)
        {
            if (isNull)
                return "";
            if (objValue == null)
                return "";
            // Uses a 24-hour clock and a four-digit year, unlike CVSLongDttm, which writes a
            // two-digit year.
            return System.Convert.ToDateTime(objValue).ToString("MM/dd/yyyy HH:mm:ss", System.Globalization.DateTimeFormatInfo.InvariantInfo);
        }
        /// <summary>
        /// Get Value as DateTime
        /// </summary>
        /// <param name="isNull">If DB Field is NULL</param>
        /// <param name="objValue">The returned value (object)</param>
        /// <returns>Value (DateTime)</returns>
        public static System.DateTime GVDttm(bool isNull, object objValue)
        {
            // DateTime.MinValue is the "no value" marker for a NULL field; callers must test for
            // it rather than for null.
            if (isNull)
                return System.DateTime.MinValue;
            if (objValue == null)
                return System.DateTime.MinValue;
            return System.Convert.ToDateTime(objValue);
        }
        /// <summary>
        /// Get Value as String
        /// </summary>
        /// <param name="arrChar">The array of character</param>
        /// <returns>Value</returns>
        public static string GVS(char[] arrChar)
        {
            // Trim removes padding such as trailing spaces from fixed-width character fields.
            return new StringBuilder().Append(arrChar).ToString().Trim();
        }
        /// <summary>
        /// Get Value as Int16
        /// </summary>
        /// <param name="blnValue"></param>
        /// <returns>Value</returns>
        public static short CVSh(bool blnValue)
        {
            return blnValue ? (short)1 : (short)0;
        }
        /// <summary>
        /// get value as character
        /// </summary>
        /// <param name="objValue">Input object</param>
        /// <returns>value as character</returns>
        public static char CVC(object objValue)
        {
            // A null input returns char.MinValue as the default character.
            if (objValue == null)
                return char.MinValue;
            return System.Convert.ToChar(objValue);
        }
        #endregion

        #region Java/JSP/HTML-Basic Types
        /// <summary>
        /// Get DateTime from converting an input string
        /// </summary>
        /// <param name="sValue">Input string</param>
        /// <returns>Value as DateTime</returns>
        public static DateTime CVDttm(string sValue)
        {
            // Only the exact empty string maps to MinValue; whitespace or null goes on to
            // Convert.ToDateTime.
            if (sValue == System.String.Empty)
                return DateTime.MinValue;
            return System.Convert.ToDateTime(sValue);
        }
        /// <summary>
        /// Return a long date 
        /// Use the following format mm/dd/yy hh:mm:ss 
        /// </summary>
        /// <param name="objValue"></param>
        /// <returns></returns>
        public static String CVSLongDttm(Object objValue)
        {
            if (objValue == null)
                return "";
            // Two-digit year with a 24-hour clock, e.g. 2019-03-05 14:07:09 becomes "03/05/19
            // 14:07:09".
            return System.Convert.ToDateTime(objValue).ToString("MM/dd/yy HH:mm:ss", System.Globalization.DateTimeFormatInfo.InvariantInfo);
        }
        /// <summary>
        /// Get Int16 from converting an input string
        /// The value will be treated in Base 10
        /// </summary>
        /// <param name="sValue">Input string</param>
        /// <returns>Value as Int16</returns>
        public static short CVI16(string sValue)
        {
            // IsNumeric accepts decimals, thousands separators and currency symbols, which the
            // integer parse below rejects, so such input returns short.MinValue.
            if (IsNumeric(sValue) == false)
                return short.MinValue;
            short shValue;
            if (short.TryParse(sValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out shValue) == false)
                return short.MinValue;
            return shValue;
        }
        /// <summary>
        /// Get Int32 from converting an input string
        /// The value will be treated in Base 10
        /// </summary>
        /// <param name="sValue">Input string</param>
        /// <returns>Value as Int32</returns>
        public static int CVI32(string sValue)
        {
            // int.MinValue is the "not a number" marker, so an actual value of int.MinValue cannot
            // be told apart from failed input.
            if (IsNumeric(sValue) == false)
                return int.MinValue;
            int iValue;
            if (int.TryParse(sValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out iValue) == false)
                return int.MinValue;
            return iValue;
        }
        /// <summary>
        /// Get Int64 from converting an input string
        /// The value will be treated in Base 10
        /// </summary>
        /// <param name="sValue">Input string</param>
        /// <returns>Value as Int64</returns>
        public static long CVI64(string sValue)
        {
            if (IsNumeric(sValue) == false)
                return long.MinValue;
            long lValue;
            if (long.TryParse(sValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out lValue) == false)
                return long.MinValue;
            return lValue;
        }
        /// <summary>
        /// Get Object Value from converting an input string
        /// object allows null value
        /// </summary>
        /// <param name="sValue">Input string</param>
        /// <returns>Value as object where null is object allowable value</returns>
        public static object CVO(string sValue)
        {
            // Maps an empty string to null so it can be stored as a database NULL; any other
            // string, including whitespace, passes through unchanged.
            if (sValue == System.String.Empty)
                return null;
            return sValue;
        }
        /// <summary>
        /// Get String Value from converting an input string
        /// String allows null value
        /// </summary>
        /// <param name="sValue">Input string</param>
        /// <returns>Value as object where null is object allowable value</returns>
        public static string CVS(string sValue)
        {
            if (sValue == System.String.Empty)
                return null;
            return sValue;
        }
        /// <summary>
        /// Get String Value from converting an input string
        /// </summary>
        /// <param name="sValue">Input string</param>
        /// <returns>Value as object where String.Empty is allowable value</returns>
        public static String CVSTR(String sValue)
        {
            // Never returns null, which makes this the inverse of CVS(string): null and empty both
            // become "".
            if (sValue == null || sValue == System.String.Empty)
                return "";
            return sValue.Trim();
        }
        /// <summary>
        /// Get a string value from converting an input int32 value
        /// It will be treated as Base 10
        /// </summary>
        /// <param name="iValue">Input value</param>
        /// <returns>Value as string</returns>
        public static string CVS(int iValue)
        {
            return System.Convert.ToString(iValue, 10);
        }
        /// <summary>
        /// Get an string value from converting an input int32 value in specified base
        /// </summary>
        /// <param name="iValue">Input value</param>
        /// <param name="iBase">Expected Base</param>
        /// <returns>Value as string</returns>
        public static String CVS(int iValue, int iBase)
        {
            // Convert.ToString accepts only bases 2, 8, 10 and 16 and throws for any other.
            return System.Convert.ToString(iValue, iBase);
        }
        /// <summary>
        /// Get a string value from converting an input int64 value
        /// </summary>
        /// <param name="lValue">Input value</param>
        /// <returns>Value as string</returns>
        public static String CVS(long lValue)
        {
            return System.Convert.ToString(lValue, 10);
        }
        /// <summary>
        /// Get an string value from converting an input int64 value in specified base
        /// </summary>
        /// <param name="lValue">Input value</param>
        /// <param name="iBase">Expected Base</param>
        /// <returns>Value as string</returns>
        public static String CVS(long lValue, int iBase)
        {
            return System.Convert.ToString(lValue, iBase);
        }
        /// <summary>
        /// Get a decimal value from converting an input string value
        /// </summary>
        /// <param name="sValue">Input value</param>
        /// <returns>Value as decimal</returns>
        public static decimal CVD(string sValue)
        {
            // "NaN" is tested before IsNumeric because Double.Parse accepts "NaN" and would report
            // it as numeric.
            if (sValue == "NaN")
                return decimal.MinValue;
            if (IsNumeric(sValue) == false)
                return decimal.MinValue;
            // A value that parses as a double but lies outside the decimal range, such as "1e30",
            // passes the check and then throws here.
            return System.Convert.ToDecimal(sValue);
        }
        /// <summary>
        /// Get a double value from converting an input string value
        /// </summary>
        /// <param name="sValue">Input value</param>
        /// <returns>Value as double</returns>
        public static double CVDB(string sValue)
        {
            // Rejects "NaN" so that double.MinValue stays the single failure marker.
            if (sValue == "NaN")
                return double.MinValue;
            if (IsNumeric(sValue) == false)
                return double.MinValue;
            return System.Convert.ToDouble(sValue);
        }

        /// <summary>
        /// Check Given Valu is Numeric
        /// </summary>
        /// <param name="value">Value to Check If it is Numeric or not</param>
        /// <returns>True if given value is numeric else returns false</returns>
        public static bool IsNumeric(object value)
        {
            try
            {
                // NumberStyles.Any with the current culture allows signs, separators, exponents
                // and currency symbols; a null value makes ToString throw, and that is caught as
                // false.
                Double.Parse(value.ToString(), System.Globalization.NumberStyles.Any);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Get a decimal value from converting an input object value
        /// </summary>
        /// <param name="isNull">If passed value is null</param>
        /// <param name="objValue">Input value</param>
        /// <returns>Value as decimal</returns>
        public static decimal CVD(bool isNull, object objValue)
        {
            if (isNull)
                return decimal.MinValue;

            if (objValue == null)
                return decimal.MinValue;

            // The value is checked through its text form, so a boxed number and a numeric string
            // are handled alike.
            if (IsNumeric(objValue.ToString()) == false)
                return decimal.MinValue;
            return System.Convert.ToDecimal(objValue.ToString());
        }
        /// <summary>
        /// Get a int32 value from converting an input object value
        /// </summary>
        /// <param name="isNull">If passed value is null</param>
        /// <param name="objValue">Input value</param>
        /// <returns>Value as int32</returns>
        public static int CVI32(bool isNull, object objValue)
        {
            if (isNull)
                return int.MinValue;

            if (objValue == null)
                return int.MinValue;

            if (IsNumeric(objValue.ToString()) == false)
                return int.MinValue;

            // The text comes from ToString in the current culture, so it is read back in that
            // culture. A fraction of zeros, as a decimal field gives for 12.0, reads as 12; any
            // other fraction returns the marker, as in CVI32(string).
            int iValue;
            if (int.TryParse(objValue.ToString(), NumberStyles.Integer | NumberStyles.AllowDecimalPoint, CultureInfo.CurrentCulture, out iValue) == false)
                return int.MinValue;
            return iValue;
        }
        /// <summary>
        /// Get a boolean value from converting an input object value
        /// </summary>
        /// <param name="isNull">If passed value is null</param>
        /// <param name="objValue">Input value</param>
        /// <returns>Value as boolean</returns>
        public static bool GVB(bool isNull, object objValue)
        {
            if (isNull)
                return false;

            // Numeric values map to true only when greater than zero, so -1 becomes false;
            // anything non-numeric must already be a boxed bool, or the cast throws.
            if (Framework.IsNumeric(objValue) == true)
            {
                if (System.Convert.ToDouble(objValue) > 0.00)
                    return true;
                else
                    return false;
            }
            else
            {
                return (bool)objValue;
            }
        }

        /// <summary>
        /// Set (###) ### - #### format for string value
        /// </summary>
        /// <param name="strVal">String</param>
        /// <returns>Formatted String</returns>
        public static string FrameMaskString(string strVal)
        {
            // Any input shorter than 10 characters throws inside Substring and is caught, giving
            // an empty string; characters beyond the tenth are dropped.
            try
            {
                // Example: "5551234567" becomes "(555) 123-4567".
                string strMask = "(" + strVal.Substring(0, 3); //Prefix with (        
                strMask = strMask + ")"; //Append )        
                strMask = strMask + " "; //Append space        
                strMask = strMask + strVal.Substring(3, 3); //Append digits        
                strMask = strMask + "-"; //Append -        
                strMask = strMask + strVal.Substring(6, 4); //Append remaining digits        
                return strMask; //Return formatted string	
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
        #endregion

    }
}
