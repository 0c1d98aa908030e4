/*
 * Static date helpers for Unix-second conversion through a fixed hour shift, ages, week-of-month
 * numbers, compact timestamp parsing and hour strings turned into minutes. DayLightSavings
 * subtracts 5 hours before a yearly cutoff and 4 from it onward, while NormalDayLightSavings adds
 * the same amounts. So GetUnixDate shifts the current time one way and GetNormalDate shifts its
 * result back the other way. Both choose the offset by comparing against FirstMondayOfApril for
 * the date's own year. The methods read no shared state, so they can be called in any order.
 */
using System;
using System.Linq;

namespace ZENDATRO.Global.Helper
{
    public class DateHlp
    {
        private static int sScreenID;
        public static string GetUnixDate()
        {
            // Subtracting Ticks ignores DateTimeKind, so the count is the shifted wall-clock time,
            // not UTC.
            DateTime dtEpoch = new DateTime(1970, 1, 1);
            DateTime dtTimeZonedDate = DayLightSavings();

            TimeSpan ts = new TimeSpan(dtTimeZonedDate.Ticks - dtEpoch.Ticks);
            // Convert.ToInt32 rounds the double seconds to the nearest whole number, with ties
            // going to even, and throws OverflowException once the value passes Int32.MaxValue.
            return Convert.ToInt32(ts.TotalSeconds).ToString();
        }
        public static DateTime GetNormalDate(double iUnixDiff)
        {
            DateTime dtEpoch = new DateTime(1970, 1, 1);
            // The offset comes from the converted instant's own year. For example, 0 seconds gives
            // epoch midnight, which lies before the April cutoff, so 5 hours are added and 05:00
            // is returned.
            DateTime dtDttm = dtEpoch.AddSeconds(iUnixDiff);
            return NormalDayLightSavings(dtDttm);
        }

        /// <summary>
        /// Returns the first Sunday on or after April 1, at midnight. A Sunday 1st is kept;
        /// otherwise adj counts forward to Sunday, so a Tuesday 1st plus 5 gives the 6th.
        /// </summary>
        public static DateTime FirstMondayOfApril(int iYear)
        {
            DateTime startDate = new DateTime(iYear, 4, 1);
            if (startDate.DayOfWeek != DayOfWeek.Sunday)
            {
                int adj;
                switch (startDate.DayOfWeek)
                {
                    case DayOfWeek.Monday: adj = 6;
                        break;
                    case DayOfWeek.Tuesday: adj = 5;
                        break;
                    case DayOfWeek.Wednesday: adj = 4;
                        break;
                    case DayOfWeek.Thursday: adj = 3;
                        break;
                    case DayOfWeek.Friday: adj = 2;
                        break;
                    case DayOfWeek.Saturday: adj = 1;
                        break;
                    default: adj = 0;
                        break;
                }
                startDate = startDate.AddDays(adj);
            }
            return startDate;
        }
        public static DateTime DayLightSavings()
        {
            DateTime dtTemp = DateTime.Now;           
            DateTime dtRelDate = FirstMondayOfApril(dtTemp.Year);
            // Before that Sunday's midnight 5 hours are subtracted, and from then until the year's
            // end 4 are. The overload with a parameter applies the same rule to a given time.
            if (dtTemp < dtRelDate)
            {
                dtTemp = dtTemp.AddHours(-5);
            }
            else
            {
                dtTemp = dtTemp.AddHours(-4);
            }           
            
            return dtTemp;                   
        }
        public static DateTime DayLightSavings(DateTime objPresentDttm)
        {            
            DateTime dtRelDate = FirstMondayOfApril(objPresentDttm.Year);
            if (objPresentDttm < dtRelDate)
            {
                objPresentDttm = objPresentDttm.AddHours(-5);
            }
            else
            {
                objPresentDttm = objPresentDttm.AddHours(-4);
            }
            
            return objPresentDttm;
        }
        
        /// <summary>
        /// Mirror of DayLightSavings with the same cutoff test, adding 5 or 4 hours instead of
        /// subtracting them.
        /// </summary>
        public static DateTime NormalDayLightSavings()
        {
            DateTime dtTemp = DateTime.Now;
            DateTime dtRelDate = FirstMondayOfApril(dtTemp.Year);
            if (dtTemp < dtRelDate)
            {
                dtTemp = dtTemp.AddHours(5);
            }
            else
            {
                dtTemp = dtTemp.AddHours(4);
            }

            return dtTemp;
        }
        public static DateTime NormalDayLightSavings(DateTime objPresentDttm)
        {            
            DateTime dtRelDate = FirstMondayOfApril(objPresentDttm.Year);
            if (objPresentDttm < dtRelDate)
            {
                objPresentDttm = objPresentDttm.AddHours(5);
            }
            else
            {
                objPresentDttm = objPresentDttm.AddHours(4);
            }

            return objPresentDttm;
        }
       
        public static DateTime GetLocalTime(string strTimeZone)
        {
            DateTime dtTest = DateTime.Now;

            // Only "IST" changes the result, adding 570 minutes (9 h 30 min) to local now. "EST",
            // null and any other string return DateTime.Now unchanged.
            if (strTimeZone == "EST")
            {

            }
            else if (strTimeZone == "IST")
            {
                dtTest = dtTest.AddMinutes(570);
            }

            return dtTest;
        }
        public static string CalculateAge(DateTime objDate)
        {
            return CalculateAge(objDate, System.DateTime.Now);
        }
        public static string CalculateAge(DateTime objDate, DateTime toDate)
        {
            var sAge = "";
            // DateTime.MinValue marks a missing date and yields an empty string. Every other value
            // produces a whole-year count.
            if ((objDate != null) && objDate != DateTime.MinValue)
            {
                // The year difference drops by one when toDate falls before the birthday. For a
                // birthday of month 6 day 15, a toDate of month 6 day 14 gives the difference
                // minus one, day 15 gives the full difference, and any earlier month also
                // subtracts one. An objDate later than toDate gives a negative age.
                if (toDate.Month <= objDate.Month)
                {
                    if ((toDate.Month == objDate.Month) && toDate.Day < objDate.Day)
                        sAge = (toDate.Year - objDate.Year - 1).ToString();
                    else if ((toDate.Month == objDate.Month) && toDate.Day >= objDate.Day)
                        sAge = (toDate.Year - objDate.Year).ToString();
                    else
                        sAge = (toDate.Year - objDate.Year - 1).ToString();
                }
                else
                    sAge = (toDate.Year - objDate.Year).ToString();
            }
            return sAge;
        }
        public static DateTime GetDttmObj(string yyyyMMddHHmmSS)
        {
            try
            {
                // Reads fixed positions: 0-3 year, 4-5 month, 6-7 day, 8-9 hour, 10-11 minute and
                // 12-13 second. Characters after the 14th are ignored.
                return new DateTime(Convert.ToInt32(yyyyMMddHHmmSS.Substring(0, 4)), Convert.ToInt32(yyyyMMddHHmmSS.Substring(4, 2)), Convert.ToInt32(yyyyMMddHHmmSS.Substring(6, 2)),
                                  Convert.ToInt32(yyyyMMddHHmmSS.Substring(8, 2)), Convert.ToInt32(yyyyMMddHHmmSS.Substring(10, 2)), Convert.ToInt32(yyyyMMddHHmmSS.Substring(12, 2)));
            }
            catch
            {
                // Null, too-short, non-digit and out-of-range input all end here and return
                // DateTime.MinValue, which CalculateAge treats as no date.
                return DateTime.MinValue;
            }
        }        
        
        /// <summary>
        /// Converts an hour value to minutes, returned as a string; null or empty gives "0". The
        /// '.' test runs before the ':' test, so a string containing both takes the decimal branch.
        /// </summary>
        public static string GetMinutesfromValue(string sScreenID, string strValue)
        {
            int iMinutes = 0;
            if (!string.IsNullOrEmpty(strValue))
            {
                switch (strValue)
                {
                    case var _ when strValue.Contains(".") == true:
                        var strSpec = strValue.Split('.');
                        double dAddFactor = 100; 
                        int iMinsFactor = 1; 
                        bool sNegative = false;
                        // The sign is stripped and reapplied to the total because otherwise only
                        // the hours would carry it: "-1.5" would give -60 + 30 = -30 instead of
                        // -90, and "-0.5" would lose its sign. With an empty fraction the sign
                        // stays in the hours, so "-1." gives -60.
                        if (!string.IsNullOrEmpty(strSpec[1]) && strSpec[0].ToString().Contains("-"))
                        {
                            sNegative = true;
                            strSpec[0] = strSpec[0].ToString().Replace('-', ' ').Trim();
                        }
                        if (!string.IsNullOrEmpty(strSpec[1]))
                        {
                            // A single non-zero digit counts as tenths, so "1.5" gives 5 × 10 × 60
                            // / 100 = 30, plus 60, for 90. Two digits are hundredths, so "1.25"
                            // gives 75. A leading zero with more than two digits is cut to two, so
                            // "1.075" becomes 7 × 60 / 100 = 4.2, which decimal Math.Round (halves
                            // to even) makes 4, for 64.
                            if ((!strSpec[1].StartsWith("0")) && strSpec[1].Length == 1)
                                iMinsFactor = 10; 
                            else if ((strSpec[1].StartsWith("0")) && strSpec[1].Length > 2)
                                strSpec[1] = strSpec[1].ToString().Substring(0, 2);
                        }
                        iMinutes = (Convert.ToInt32(string.IsNullOrEmpty(strSpec[0]) ? "0" : strSpec[0]) * 60 + (int)Math.Round(Convert.ToDecimal(string.IsNullOrEmpty(strSpec[1]) ? "0" : strSpec[1]) * iMinsFactor * 60 / Convert.ToDecimal(dAddFactor)));
                        if (sNegative)
                            iMinutes = 0 - iMinutes;
                        break;
                    case var _ when strValue.Contains(":") == true:
                        var strSpecS = strValue.Split(':');
                        int iMinsFactorS = 1;
                        bool sNegativeS = false;
                        if (!string.IsNullOrEmpty(strSpecS[1]) && strSpecS[0].ToString().Contains("-"))
                        {
                            sNegativeS = true;
                            strSpecS[0] = strSpecS[0].ToString().Replace('-', ' ').Trim();
                        }
                        if (!string.IsNullOrEmpty(strSpecS[1]))
                        {
                            // Here the part after ':' is already minutes, and only a lone non-zero
                            // digit is scaled by 10: "1:5" gives 60 + 50 = 110, "1:30" gives 90
                            // and "-1:30" gives -90.
                            if ((!strSpecS[1].StartsWith("0")) && strSpecS[1].Length == 1)
                                iMinsFactorS = 10;
                            else if ((strSpecS[1].StartsWith("0")) && strSpecS[1].Length > 2)
                                strSpecS[1] = strSpecS[1].ToString().Substring(0, 2);
                        }
                        iMinutes = (Convert.ToInt32(string.IsNullOrEmpty(strSpecS[0]) ? "0" : strSpecS[0]) * 60 + Convert.ToInt32(string.IsNullOrEmpty(strSpecS[1]) ? "0" : strSpecS[1]) * iMinsFactorS);
                        if (sNegativeS)
                            iMinutes = 0 - iMinutes;
                        break;
                    default:
                        // With no separator the value must be whole hours, so "2" gives 120. Any
                        // other text makes Convert.ToInt32 throw FormatException.
                        iMinutes = (Convert.ToInt32(strValue) * 60);
                        break;
                }
            }            
            return iMinutes.ToString();
        }
        /// <summary>
        /// Weeks run Sunday to Saturday, and the partial week holding the 1st is week 1.
        /// DateTime.MinValue gives 0, and any exception gives -1.
        /// </summary>
        public static int GetWeekNumber(DateTime objSrcDttm)
        {
            try
            {
                if (objSrcDttm == DateTime.MinValue)
                    return 0;

                var objDT = new DateTime(objSrcDttm.Year, objSrcDttm.Month, 1);
                // Days from the 1st to the first Saturday, since DayOfWeek counts Sunday as 0. For
                // example, a month starting on Wednesday (3) gets 3, so its first Saturday is the
                // 4th.
                var iDayOfWeekStart = 6 - (int)objDT.DayOfWeek;
                
                var iDayOfWeek = (int)objSrcDttm.DayOfWeek;
                var iWeek = 1;
                if (objSrcDttm.Date != objDT && objSrcDttm.Date != objDT.AddDays(iDayOfWeekStart))
                {
                    // Day minus DayOfWeek is the Sunday that opens the date's week, and
                    // subtracting the offset gives 2, 9, 16 and so on for later weeks, so dividing
                    // by 7 and adding 2 yields 2, 3, 4. In a month starting on Wednesday, the 12th
                    // (a Sunday) gives 12 - 3 = 9, so week 3, while the 3rd (a Friday) gives 3 -
                    // 8, which is not positive, so week 1.
                    var iDiff = objSrcDttm.Day - (iDayOfWeekStart + iDayOfWeek);
                    iWeek = (iDiff > 0) ? (iDiff / 7) + 1 + 1 : 1;
                }
                return iWeek;
            }
            catch
            {
                return -1;
            }
        }
    }
}
