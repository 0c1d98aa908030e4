using System;
using System.Text;

namespace ZENDATRO.Global.Helper
{
    /// <summary>
    /// To formate and handle incoming string from web
    /// </summary>
    public class StringHlp
    {
        public StringHlp() { }
        #region :: Telephone and SSN Format ::
        /// <summary>
        /// Set Format To Phone Number ( 999 ) 999-9999 And To SSN ( 999-99-9999 ) 
        /// </summary>
        /// <param name="objNumberType">Indicates The Number Type</param>
        /// <param name="NumberToBeFormatted">Original Number</param>
        /// <returns>Formatted Number</returns>
        public static String GetFormattedNumber(NumberType objNumberType, String NumberToBeFormatted)
        {
            //Reference variable to hold formatted phone number.            
            String strFormattedPhone = null;
            // strPhone holds the space-padded copy, so Substring never runs past a short input;
            // longer input is cut at 10 or 9 characters.
            String strPhone = NumberToBeFormatted;
            switch (objNumberType)
            {
                case NumberType.PhoneNumber:
                    // A null number throws here, and an unknown NumberType returns null.
                    if (NumberToBeFormatted.Length < 10)
                        strPhone = AppendSpace(NumberToBeFormatted, 10 - NumberToBeFormatted.Length);
                    //Format the phone number = > (999) 999-9999.                
                    strFormattedPhone = "(";
                    //Place the 1st three character of US phone number.                
                    strFormattedPhone += strPhone.Substring(0, 3);
                    strFormattedPhone += ")";
                    strFormattedPhone += " ";
                    //Place the 2nd three character of US phone number.                
                    strFormattedPhone += strPhone.Substring(3, 3);
                    strFormattedPhone += "-";
                    //Place the last four digit of phone number.                
                    strFormattedPhone += strPhone.Substring(6, 4);
                    break;
                case NumberType.SSN:

                    // Example: "12345" pads to "12345    " and formats as "123-45-    ".
                    if (NumberToBeFormatted.Length < 9)
                        strPhone = AppendSpace(NumberToBeFormatted, 9 - NumberToBeFormatted.Length);

                    //Place the 1st three characters of the SSN.                
                    strFormattedPhone += strPhone.Substring(0, 3);
                    strFormattedPhone += "-";
                    //Place the next two characters of the SSN.                
                    strFormattedPhone += strPhone.Substring(3, 2);
                    strFormattedPhone += "-";
                    //Place the last four digits of the SSN.                
                    strFormattedPhone += strPhone.Substring(5, 4);
                    break;
            }
            return strFormattedPhone;
        }

        /// <summary>
        /// Append Space In Original String
        /// </summary>
        /// <param name="SourceString">Original String</param>
        /// <param name="NumberOfSpace">Number Of Space TO Append</param>
        /// <returns>String Containing Space</returns>
        private static String AppendSpace(String SourceString, int NumberOfSpace)
        {
            for (int i = 0; i < NumberOfSpace; i++)
                SourceString += " ";

            return SourceString;
        }


        /// <summary>
        /// Removes Format From Phone Number And SSN
        /// </summary>
        /// <param name="objNumberType">Indicates The Number Type</param>
        /// <param name="TextToBeFormatted">Original Text</param>
        /// <returns>Text Without Formatting</returns>
        public static String GetNumber(NumberType objNumberType, String TextToBeFormatted)
        {


            switch (objNumberType)
            {
                case NumberType.PhoneNumber:
                    // Strips only the characters that GetFormattedNumber adds; padding spaces in
                    // an SSN are kept, and null input throws.
                    TextToBeFormatted = TextToBeFormatted.Replace("(", "");
                    TextToBeFormatted = TextToBeFormatted.Replace(")", "");
                    TextToBeFormatted = TextToBeFormatted.Replace("-", "");
                    TextToBeFormatted = TextToBeFormatted.Replace(" ", "");
                    break;
                case NumberType.SSN:
                    TextToBeFormatted = TextToBeFormatted.Replace("-", "");
                    break;
            }
            return TextToBeFormatted;
        }

        /// <summary>
        /// Get SOUNDEX value of string
        /// </summary>
        /// <param name="strString">String</param>
        /// <returns>SOUNDEX code of string</returns>
        public static String GetSoundex(String strString)
        {
            #region Check For Zero Length And Get Return Value
            // The empty check comes before the null check, but comparing null to Empty is still
            // valid, so null also returns null.
            if (strString == System.String.Empty || strString == null)
            {
                //Return null if length is zero.                
                return null;
            }
            //Convert the string to uppercase                         
            String strOriginalString = strString.ToUpper().Trim();

            //And remove the emty spaces from the string ("WEINER  MARK")
            strOriginalString = strOriginalString.Replace(" ", "");
            if (strOriginalString.Length == 0)
            {
                return null;
            }
            #endregion
            #region Process Operation
            //StringBuilder object that contains the final SOUNDEX value.            
            System.Text.StringBuilder strBuilderSOUNDEX = new System.Text.StringBuilder();
            //Number of characters in the original string.            
            int intLength = strOriginalString.Length;
            //Start with the first letter of the original string.            
            strBuilderSOUNDEX.Append(strOriginalString.Substring(0, 1));
            //Parse the compare standard with progress of each character of the original string.            
            for (int intStringProg = 1; intStringProg < intLength; intStringProg++)
            {
                //Initialize the standard character string with the progress of each                
                //character of the string entered.                
                String strStandardCharacter = "";
                //Parse the string to evaluate the sequence of letters doesn't have the same                
                //appearance, for example "WEINER", here first E and S both should not                
                //become 3.                
                if (!(Transform(strOriginalString.Substring(intStringProg - 1, 1)).Equals(Transform(strOriginalString.Substring(intStringProg, 1)))))
                {
                    //Break the process if there is a space in the string after the first                    
                    //character (eg. the string "Van Der Velde", the SNDX value of "Van Der"                    
                    //is "V536", the empty space will appear after "Der", break the process at                    
                    // this point).                    
                    if (strOriginalString.Substring(intStringProg - 1, 1).Equals(" "))
                    {
                        break;
                    }
                    //Fetch the soundex code for the progress character.                    
                    strStandardCharacter = Transform(strOriginalString.Substring(intStringProg, 1));

                    // Vowels and H, W and Y map to "A" and are dropped, as are characters without
                    // a code such as digits and punctuation.
                    if (!(strStandardCharacter.Equals("A") || strStandardCharacter.Equals(" ")))
                    {
                        strBuilderSOUNDEX.Append(strStandardCharacter);
                    }
                }
            }
            //Complete the soundex string with zeros, if length is less than 4.            
            strBuilderSOUNDEX.Append("0000");

            //Return first 4 characters of SOUNDEX value. Insert dash after the first character            
            //(means "W560" would be returned as "W-560")            
            return strBuilderSOUNDEX.ToString().Substring(0, 4).Insert(1, "-");
            #endregion
        }

        /// <summary>
        /// Converts the first char of a word into the number
        /// </summary>
        /// <param name="strString">String</param>
        /// <returns>returns the respective soundex alphabet.</returns>
        private static String Transform(String strString)
        {
            switch (strString)
            {
                case "A":
                case "E":
                case "H":
                case "I":
                case "O":
                case "U":
                case "W":
                case "Y":
                    return "A";
                case "B":
                case "F":
                case "P":
                case "V":
                    return "1";
                case "C":
                case "G":
                case "J":
                case "K":
                case "Q":
                case "S":
                case "X":
                case "Z":
                    return "2";
                case "D":
                case "T":
                    return "3";
                case "L":
                    return "4";
                case "M":
                case "N":
                    return "5";
                case "R":
                    return "6";
                default:
                    return " ";
            }
        }

        /// <summary>
        /// Converts input string to Proper Case Format
        /// </summary>
        /// <param name="sBuf">String</param>
        /// <returns>String in Proper Case Format</returns>
        public static string ZENDATROToLower(string sBuf)
        {
            try
            {
                string SPACE = " ";
                string sOutput = "";
                char[] arrSpace = SPACE.ToCharArray();
                string[] arrSplitInput = null;

                // A null input throws at Length and is caught, so null is returned unchanged.
                if (sBuf == "" || sBuf.Length <= 0) return sBuf;
                // Splitting on single spaces gives empty entries for runs of spaces; those make
                // Substring throw, and the whole untouched input is returned.
                arrSplitInput = sBuf.Trim().Split(arrSpace);
                if (arrSplitInput == null || arrSplitInput.Length < 1) return sBuf;

                for (int i = 0; i < arrSplitInput.Length; i++)
                {
                    if (i > 0) sOutput = sOutput + " ";
                    string strVal = arrSplitInput[i];
                    // Lowercase "or" and "and" stay lowercase; any other word gets an uppercase
                    // first letter and lowercase rest.
                    if (strVal != null && strVal != "or" && strVal != "and")
                    {
                        string strPart = (strVal.Substring(0, 1)).ToUpper();
                        if (strVal.Length > 1)
                        {
                            string strRest = (strVal.Substring(1)).ToLower();
                            sOutput = sOutput + strPart + strRest;
                        }
                        else
                        {
                            sOutput = sOutput + strPart;
                        }
                    }
                    else
                    {
                        sOutput = sOutput + strVal;
                    }
                }
                return sOutput;
            }
            catch
            {
                return sBuf;
            }
        }

        #endregion

        #region :: Converting Objects::



        /// <summary>
        /// Get String From Original String
        /// </summary>
        /// <param name="src">Original String</param>
        /// <param name="len">Length</param>
        /// <param name="PadWithSpaceIfLess">To Append Space Or Not. If True Then Space is appended otherwise not appended</param>
        /// <returns>Converted String</returns>
        public static string GetString(String src, int len, bool PadWithSpaceIfLess)
        {
            String returnValue = "";
            // Unlike the other overloads, a null src throws here.
            string tmp = src.Trim();

            if (PadWithSpaceIfLess == true)
            {
                if (tmp == "" || tmp.Length <= 0)
                {
                    // Blank input with padding on gives exactly len spaces.
                    returnValue = AppendSpace(returnValue, len);
                }
                else if (tmp.Length > len)
                {
                    returnValue = tmp.Substring(0, len);
                }
                else
                {
                    returnValue = tmp;
                    // The result is always exactly len characters long when padding is requested.
                    returnValue = AppendSpace(returnValue, len - returnValue.Length);
                }
                return returnValue;
            }
            else
            {
                // Without padding the result is trimmed and at most len characters long.
                return GetString(src, len);
            }
        }


        /// <summary>
        /// Get String From Original String
        /// </summary>
        /// <param name="src">Original String</param>
        /// <returns>Converted String</returns>
        public static String GetString(String src)
        {
            String returnValue = "";

            if (src == null || src.Length <= 0) return returnValue;

            try
            {
                string tmp = src.Trim();

                if (tmp != "" && tmp.Length > 0)
                {
                    returnValue = tmp;
                }
                return returnValue;
            }
            catch
            {
                return returnValue;
            }
        }

        /// <summary>
        /// Get String With Given Length From Original String
        /// </summary>
        /// <param name="src">Original String</param>
        /// <param name="len">Length</param>
        /// <returns>Converted String</returns>
        public static String GetString(String src, int len)
        {
            String returnValue = "";

            if (src == null || src.Length <= 0) return returnValue;

            try
            {
                string tmp = src.Trim();

                if (tmp != "" && tmp.Length > 0)
                {
                    if (tmp.Length > len)
                    {
                        // A negative len throws in Substring and is caught, which returns "".
                        returnValue = tmp.Substring(0, len);
                    }
                    else
                    {
                        returnValue = tmp;
                    }
                }
                return returnValue;
            }
            catch
            {
                return returnValue;
            }
        }

        /// <summary>
        /// Get Int32 From Original String
        /// </summary>
        /// <param name="src">Original String</param>
        /// <returns>Int32 Value</returns>
        public static Int32 GetInt32(String src)
        {
            try
            {
                if (src == null || src == System.String.Empty || src.Trim().Length <= 0)
                    return Int32.MinValue;
                // Convert.ToInt32 parses with the current culture; overflow or bad format gives
                // Int32.MinValue.
                return System.Convert.ToInt32(src);
            }
            catch
            {
                return Int32.MinValue;
            }
        }


        /// <summary>
        /// Get Int16 From Original String
        /// </summary>
        /// <param name="src">Original String</param>
        /// <returns>Int16 Value</returns>
        public static Int16 GetInt16(String src)
        {
            try
            {
                if (src == null || src == System.String.Empty || src.Trim().Length <= 0) return Int16.MinValue;
                return System.Convert.ToInt16(src);
            }
            catch
            {
                return Int16.MinValue;
            }
        }

        /// <summary>
        /// Get DateTime From Original String
        /// </summary>
        /// <param name="src">Original String</param>
        /// <param name="fmt">Format</param>
        /// <returns>DateTime Value</returns>
        public static DateTime GetDate(String src, String fmt)
        {
            try
            {
                if (src == null || src == System.String.Empty || src.Trim().Length <= 0)
                    return DateTime.MinValue;
                string strConvert = src;
                if (fmt == "yyyyMMdd")
                {
                    // Reorders yyyyMMdd into MM/dd/yyyy, e.g. "20190305" becomes "03/05/2019",
                    // which is then parsed with the current culture. On cultures that read dates
                    // as day first, month and day can swap.
                    strConvert = src.Substring(4, 2) + "/" + src.Substring(6, 2) + "/" + src.Substring(0, 4);
                }
                return System.Convert.ToDateTime(strConvert);
            }
            catch
            {
                return DateTime.MinValue;
            }
        }


        /// <summary>
        /// Get DateTime From Original String
        /// </summary>
        /// <param name="src">Original String</param>
        /// <returns>DateTime Value</returns>
        public static DateTime GetDate(String src)
        {
            try
            {
                if (src == null || src == System.String.Empty || src.Trim().Length <= 0) return DateTime.MinValue;
                return System.Convert.ToDateTime(src);
            }
            catch
            {
                return DateTime.MinValue;
            }
        }
        /// <summary>
        /// Get Value of string in Int16 
        /// </summary>
        /// <param name="str"></param>
        /// <returns>Represending Boolean Yes or No</returns>
        public static Int16 GetIsInt16(String str)
        {
            return GetIsInt16(str, "Y");
        }

        /// <summary>
        /// Get Int16(Boolean equivalent) From String Based On Condition.
        /// </summary>
        /// <param name="str">String To Compare</param>
        /// <param name="yesStr">Condition String</param>
        /// <returns>1 Or 0</returns>
        public static Int16 GetIsInt16(String str, String yesStr)
        {
            try
            {
                if (str == null || str == "" || str.Length <= 0) return (Int16)(0);
                // An ordinal, case-sensitive match: "y" gives 0 when yesStr is "Y".
                if (str == yesStr) return (Int16)(1);
                return (Int16)(0);
            }
            catch
            {
                return (Int16)(0);
            }
        }

        /// <summary>
        /// Get Double From Original String
        /// </summary>
        /// <param name="src">Original String</param>
        /// <returns>Double Value</returns>
        public static Double GetDouble(Object src)
        {
            try
            {
                if (src == null)
                    return Double.MinValue;
                // Numeric strings are parsed with the current culture; failure returns
                // Double.MinValue.
                return System.Convert.ToDouble(src);
            }
            catch
            {
                return Double.MinValue;
            }
        }
        /// <summary>
        /// Format Given String (capitalizes the first character)
        /// </summary>
        /// <param name="sText">Text for format</param>
        /// <returns>Returns formatted Text</returns>
        public static string InitCap(string sText)
        {
            if (sText != null && sText.Trim() != string.Empty)
            {
                sText = sText.Trim();
                string sFirstChar = sText[0].ToString().ToUpper();
                // The rest of the text keeps its case, and only the first character is raised.
                string text = sText.Trim().Substring(1, sText.Length - 1);
                return sFirstChar.Trim() + text.Trim();
            }
            else
                return "";
        }
        /// <summary>
        /// Remove line breaks and spaces from a Base64 image string
        /// </summary>
        /// <param name="Image">Image</param>
        /// <returns>Image</returns>
        public static string FixBase64ForImage(string Image)
        {
            // Removes only CRLF pairs and spaces; a lone "\n" stays in, and null input throws.
            System.Text.StringBuilder sciSourceBuilder = new System.Text.StringBuilder(Image, Image.Length);

            sciSourceBuilder.Replace("\r\n", string.Empty);

            sciSourceBuilder.Replace(" ", string.Empty);

            return sciSourceBuilder.ToString();
        }
        #endregion
    }

    /// <summary>
    /// Kind of number to format
    /// </summary>
    public enum NumberType
    {
        /// <summary>
        /// The numeric values may be stored or passed outside this code, so keep them stable.
        /// </summary>
        PhoneNumber = 0,
        SSN = 1,
    }
}
