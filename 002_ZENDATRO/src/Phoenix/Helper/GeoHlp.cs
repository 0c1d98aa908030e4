/*
 * Static helpers that normalise and split unit or apartment designators, and do simple geographic
 * checks. PremiseFormatter either strips spaces and upper-cases a designator or pads it to eleven
 * characters. getString and getNumber use the plain form to pull out the first letter run and
 * first digit run, and CheckRange uses all three to decide whether a unit lies between a start and
 * an end designator. GetAlphaPart and GetNumericPart do the same extraction without formatting.
 * The coordinate methods test a point against a fixed box and compute great-circle distance in
 * miles or feet, with no state shared between calls.
 */
using System;
using System.Linq;

namespace ZENDATRO.Phoenix.Helper
{
    public class GeoHlp
    {
        /// <summary>
        /// Null or empty input returns null, which the callers below test for. With isFormat set,
        /// spaces are removed and the value is right-aligned to eleven characters. An all-numeric
        /// value gets leading spaces, while one that starts with letters gets the spaces between
        /// the letters and the first digit, so "A12" becomes "A" plus eight spaces plus "12".
        /// Otherwise spaces are removed and letters upper-cased, which is the plain form used for
        /// comparisons.
        /// </summary>
        public static string PremiseFormatter(string sPremise, Boolean isFormat)
        {
            if (sPremise == null || sPremise == string.Empty)
            {
                return null;
            }

            if (isFormat)
            {
                sPremise = sPremise.Replace(" ", "");
                char[] chars = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
                // Position of the first digit: 0 when the value starts with a digit and -1 when it
                // has none, and in both cases the insertion step below is skipped.
                int pos = sPremise.IndexOfAny(chars);
                sPremise = sPremise.Trim();
                if ((Global.Helper.Framework.IsNumeric(sPremise)))
                    sPremise = "".PadRight(11 - sPremise.Length) + sPremise.Substring(0, sPremise.Length);

                if (pos > 0)
                    sPremise = sPremise.Substring(0, pos) + "".PadLeft(11 - sPremise.Length) + sPremise.Substring(pos);

            }
            else
            {
                sPremise = sPremise.Replace(" ", "");
                sPremise = sPremise.ToUpper();
            }
            return sPremise;
        }
        /// <summary>
        /// Returns the first run of non-digit characters after removing spaces, so "12AB3C" gives
        /// "AB" and an all-digit value gives an empty string. Unlike getString it does not
        /// upper-case, and it tests Char.IsDigit.
        /// </summary>
        public static string GetAlphaPart(string Premise)
        {
            Premise = Premise.Replace(" ", "");
            string AptStartSt = "";
            for (int i = 0; i < Premise.Length; i++)
            {
                if (Char.IsDigit(Premise[i]) == false)
                {
                    while (Char.IsDigit(Premise[i]) == false)
                    {
                        AptStartSt += Premise[i].ToString();
                        // The inner loop advances the shared loop index, and the length check
                        // stops it at the end of the string before the next indexing.
                        i++;
                        if (i == Premise.Length)
                            break;
                    }
                    break;
                }



            }
            return AptStartSt.Trim();
        }

       /// <summary>
       /// Mirrors GetAlphaPart for the first run of decimal digits, so "A12B34" gives "12". No
       /// digits gives an empty string rather than the "-1" that getNumber returns.
       /// </summary>
       public static string GetNumericPart(string Premise)
        {
            Premise = Premise.Replace(" ", "");
            string Pny = "";
            for (int i = 0; i < Premise.Length; i++)
            {
                if (Char.IsDigit(Premise[i]))
                {
                    while (Char.IsDigit(Premise[i]))
                    {
                        Pny += Premise[i].ToString();
                        i++;
                        if (i == Premise.Length)
                            break;
                    }

                    break;

                }

            }
            return Pny.Trim();
        }
        /// <summary>
        /// Decides whether AptNo falls inside AptStartRange..AptEndRange. Both bounds are
        /// normalised first. The letter parts of the unit and start bound must match and begin at
        /// the same index, and then the first digit runs are compared as integers. Example: AptNo
        /// "B5", start "b1" and end "B10" give matching "B" at index 0, and 1 &lt;= 5 &lt;= 10
        /// gives true, while "C5" fails at the letter check.
        /// </summary>
        public static bool CheckRange(string AptNo, string AptStartRange, string AptEndRange)
        {
            try
            {
                AptStartRange = PremiseFormatter(AptStartRange, false);
                AptEndRange = PremiseFormatter(AptEndRange, false);
                bool MatchFound = false;
                if (AptStartRange != String.Empty && AptStartRange != null)
                {
                    AptStartRange = AptStartRange.Trim();
                }
                if (AptEndRange != string.Empty && AptEndRange != null)
                {
                    AptEndRange = AptEndRange.Trim();
                }
                if (AptNo != string.Empty && AptNo != null)
                {
                    AptNo = AptNo.Trim();
                }
                //if the Unit doesn't matches the unit in request, return false
                //bottom section assumes that unit in request and range have same format
                if (getString(AptNo) != getString(AptStartRange))
                {
                    return false;
                }
                //if the unit sits at a different position, return false
                if ((AptNo != null && AptNo != string.Empty) &&
                    (AptStartRange != null && AptStartRange != String.Empty))
                {

                    // The unit is normalised here so its index is measured on the same space-free,
                    // upper-cased form as the start bound. When a side has no letters, getString
                    // gives an empty string and IndexOf returns 0.
                    int indexAptNo = PremiseFormatter(AptNo, false).IndexOf(getString(AptNo));
                    int indexAptStart = AptStartRange.IndexOf(getString(AptStartRange));
                    if (indexAptNo != indexAptStart)
                    {
                        return false;
                    }
                }
                // long.MinValue marks a missing value. A missing end bound therefore leaves the
                // upper limit at long.MinValue, so only a unit whose number is also long.MinValue
                // can match.
                long numStartAptRange = long.MinValue;
                long numEndAptRange = long.MinValue;
                if (AptStartRange != string.Empty && AptStartRange != null)
                    numStartAptRange = Convert.ToInt64(getNumber(AptStartRange));
                if (AptEndRange != string.Empty && AptEndRange != null)
                    numEndAptRange = Convert.ToInt64(getNumber(AptEndRange));

                long numAptNo = long.MinValue;
                if (AptNo != string.Empty && AptNo != null)
                    numAptNo = Convert.ToInt64(getNumber(AptNo));
                if (numAptNo >= numStartAptRange && numAptNo <= numEndAptRange)
                {
                    MatchFound = true;
                }
                //if single apt then only return True
                if (AptNo == AptStartRange && AptNo == AptEndRange && numStartAptRange == -1 && numEndAptRange == -1 && numAptNo == -1)
                {
                    // Reached when the unit and both bounds are the same letters-only value, such
                    // as "PH" for all three. AptNo is compared trimmed but not upper-cased, while
                    // the bounds were upper-cased above.
                    return true;
                }
                return MatchFound;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Normalises with PremiseFormatter(false), so spaces and case do not matter, then returns
        /// the first run of characters for which Char.IsNumber is false. Null or empty input gives
        /// an empty string. Example: "1 2b" becomes "12B" and yields "B".
        /// </summary>
        public static string getString(string str)
        {
            try
            {
                /*Method returns the alpha part from the string*/
                //First format the String
                str = PremiseFormatter(str, false);
                if (str == string.Empty || str == null)
                {
                    return "";
                }

                string AptStartSt = "";
                for (int i = 0; i < str.Length; i++)
                {
                    if (!Char.IsNumber(str[i]))
                    {
                        while (!Char.IsNumber(str[i]))
                        {
                            AptStartSt += str[i].ToString();
                            i++;
                            if (i >= str.Length)
                                break;
                        }
                        break;
                    }
                }
                return AptStartSt;
            }

            catch (Exception exc)
            {
                throw exc;
            }
        }
        /// <summary>
        /// Returns the first run of Char.IsNumber characters from the normalised string, so "B12C3"
        /// gives "12". Null or empty input gives an empty string, while a value with no digits
        /// gives "-1", which CheckRange treats as the number of a letters-only unit.
        /// </summary>
        public static string getNumber(string str)
        {
            try
            {
                /*Method returns the numeric part from the string*/
                //First format the String
                str = PremiseFormatter(str, false);
                if (str == string.Empty || str == null)
                {
                    return "";
                }

                string AptStartSt = "";
                for (int i = 0; i < str.Length; i++)
                {
                    if (Char.IsNumber(str[i]))
                    {
                        while (Char.IsNumber(str[i]))
                        {
                            AptStartSt += str[i].ToString();
                            i++;
                            if (i >= str.Length)
                                break;
                        }
                        break;
                    }
                }
                if (AptStartSt == "")
                {
                    AptStartSt = "-1";
                }
                return AptStartSt;
            }

            catch (Exception exc)
            {
                throw exc;
            }
        }
        /// <summary>
        /// Returns true only for a point strictly inside latitude 13 to 70 and longitude -160 to
        /// -50, so a value on an edge, such as latitude 13, fails. double.MinValue and
        /// -7.922816251426434E+28 in either coordinate are rejected before the box test. Example:
        /// (40.7, -74.0) gives true and (40.7, 10.0) gives false.
        /// </summary>
        public static Boolean IsProperLatLong(double dblLatitude, double dblLongitude)
        {
            try
            {
                const double MAX_LATITUDE = 70d;
                const double MIN_LATITUDE = 13d;
                const double MAX_LONGITUDE = -50d;
                const double MIN_LONGITUDE = -160d;

     
                if (((dblLatitude != double.MinValue))
                                     && (dblLongitude != double.MinValue)
                                     && ((dblLatitude) !=
                                        (-7.922816251426434E+28))
                                     && ((dblLongitude) !=
                                         (-7.922816251426434E+28)))
                {

                    //USA Bounding Box is Latitude=13 to 70, Longitude=-160 to -50

                    if (dblLatitude > MIN_LATITUDE
                        && dblLatitude < MAX_LATITUDE
                        && dblLongitude > MIN_LONGITUDE
                        && dblLongitude < MAX_LONGITUDE)
                    {
                         return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Haversine great-circle distance: both points are converted to radians, Value1 is the
        /// haversine term and Value2 the central angle. The angle times a radius of 6376.5 km,
        /// converted to metres, is divided by 1609.344 metres per mile and rounded to three
        /// decimals. Example: two points one degree of latitude apart on one meridian give an angle
        /// of about 0.017453, about 111,291 m, and so about 69.153 miles.
        /// </summary>
        public static double CalcDistanceInMiles(double Lat1, double Long1, double Lat2, double Long2)
        {
            //Converting Degree to Radians
            try
            {
                double latDouble1 = Lat1 * (Math.PI / 180);
                double longDouble1 = Long1 * (Math.PI / 180);

                double latDouble2 = Lat2 * (Math.PI / 180);
                // Subtracting the first longitude here makes longDouble2 the longitude difference
                // used in the second haversine term.
                double longDouble2 = Long2 * (Math.PI / 180) - longDouble1;

                double Value1 = Math.Pow(Math.Sin((latDouble2 - latDouble1) / 2.0), 2.0) + Math.Cos(latDouble1) * Math.Cos(latDouble2) *
                    Math.Pow(Math.Sin(longDouble2 / 2.0), 2.0);
                double Value2 =
                    2.0 * Math.Atan2(Math.Sqrt(Value1), Math.Sqrt(1.0 - Value1));

                double FinalValue = 6376.5 * Value2 * 1000.0;

                double meter = 1609.344;

                double dblDistInMetres = FinalValue;
                double dblDistInMiles = dblDistInMetres / meter;
                return (System.Math.Round(dblDistInMiles, 3));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            }
        /// <summary>
        /// Same haversine computation as CalcDistanceInMiles, but metres are multiplied by 3.28084
        /// feet per metre, so one degree of latitude gives about 365,128 feet.
        /// </summary>
        public static double CalcDistanceInFeet(double Lat1, double Long1, double Lat2, double Long2)
        {
            //Converting Degree to Radians
            try
            {
                double latDouble1 = Lat1 * (Math.PI / 180);
                double longDouble1 = Long1 * (Math.PI / 180);

                double latDouble2 = Lat2 * (Math.PI / 180);
                double longDouble2 = Long2 * (Math.PI / 180) - longDouble1;

                double Value1 = Math.Pow(Math.Sin((latDouble2 - latDouble1) / 2.0), 2.0) + Math.Cos(latDouble1) * Math.Cos(latDouble2) *
                    Math.Pow(Math.Sin(longDouble2 / 2.0), 2.0);
                double Value2 =
                    2.0 * Math.Atan2(Math.Sqrt(Value1), Math.Sqrt(1.0 - Value1));

                double FinalValue = 6376.5 * Value2 * 1000.0;

                double dblDist = double.MinValue;
                dblDist = Math.Round(FinalValue * 3.28084, 3); 
                return Convert.ToDouble(dblDist.ToString("F"));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
