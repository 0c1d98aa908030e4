/*
 * Wraps InsTimeDB for single-record insert, update, delete and select of InsTime objects, and
 * holds private date and transaction helpers. Each write opens a fresh DALUtil, hands it by
 * reference to the data layer and closes it in a finally block. The class has no fields, so no
 * connection or state outlives one call. GetPendingDuelist steps from a billing month in
 * cycle-sized intervals to the next due date and uses GetDate to pin a date to the first of the
 * month. SaveTrnDtl stores a debit InsTrn through InsTrnBL.Insert, and UpdateNextDueDttm forwards
 * to InsMasterDB.
 */
using System;
using ZENDATRO.Global.Helper;
using ZENDATRO.Phoenix.Object.Inspection;
using RemoteInspection.DB;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;


namespace RemoteInspection.BL
{
    /// <summary>
    /// InsTime business component.
    /// </summary>
    public class InsTimeBL
    {
        #region Public Methods
        /// <summary>
        /// Insert InsTime object.
        /// </summary>
        /// <param name="objInsTime">InsTime object</param>
        public void Insert(InsTime objInsTime)
        {
            try
            {
                // Because the DALUtil is passed by ref, the finally block closes whatever instance
                // the variable holds after InsTimeDB.Insert returns.
                DALUtil objDALUtil = new DALUtil();
                InsTimeDB objInsTimeDB = new InsTimeDB();
                try
                {
                    // Insert InsTime

                    objInsTimeDB.Insert(ref objDALUtil, objInsTime);
                }
                catch (ZENDATROException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // Runs on success and failure alike, so the connection opened for this insert
                    // is also closed when InsTimeDB throws; both catch layers only rethrow.
                    objDALUtil.Close();
                }
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Update InsTime object.
        /// </summary>
        /// <param name="objInsTime">InsTime object</param>
        public void Update(InsTime objInsTime)
        {
            try
            {
                // Same pattern as Insert: one DALUtil for this update, closed in finally. There is
                // no Begin or Commit here, so any transaction handling belongs to InsTimeDB.
                DALUtil objDALUtil = new DALUtil();
                InsTimeDB objInsTimeDB = new InsTimeDB();
                try
                {
                    // Update InsTime

                    objInsTimeDB.Update(ref objDALUtil, objInsTime);
                }
                catch (ZENDATROException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    objDALUtil.Close();
                }
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Delete InsTime object.
        /// </summary>
        /// <param name="InsTimeID">InsTime keys</param>
        public void Delete(long InsTimeID)
        {
            try
            {
                DALUtil objDALUtil = new DALUtil();
                InsTimeDB objInsTimeDB = new InsTimeDB();
                try
                {
                    // Delete InsTime

                    objInsTimeDB.Delete(ref objDALUtil, InsTimeID);
                }
                catch (ZENDATROException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    objDALUtil.Close();
                }
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Select InsTime object.
        /// </summary>
        /// <param name="InsTimeID">InsTime keys</param>
        public InsTime Select(long InsTimeID)
        {
            // Returned exactly as InsTimeDB.Select leaves it; no null check is made on the result.
            InsTime objInsTime = null;

            try
            {
                // Reads create no DALUtil, so there is nothing to close on this path.
                InsTimeDB objInsTimeDB = new InsTimeDB();

                try
                {
                    objInsTime = objInsTimeDB.Select(InsTimeID);
                }
                catch (ZENDATROException ex)
                {
                    throw ex;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return objInsTime;
        }
        #endregion

        #region Helper Methods
        /// <summary>
        /// Helper method to retrieve the latest billing dates all payment due for an account.
        /// </summary>
        /// <param name="BillingCycle">billing cycle category</param>
        /// <param name="BillingMonth">billing month</param>
        /// <param name="OtherMonth">other billing month</param>
        private string GetPendingDuelist(string BillingCycle, string BillingMonth, string OtherMonth)
        {
            // i is compared with short.MinValue below; only other values move d3 and the cycle
            // dates to a billing month.
            int i = ZENDATROHlp.CVI16(BillingMonth);
            int j = int.MinValue;
            DateTime d1 = DateTime.MinValue;
            DateTime d2 = DateTime.Now;
            DateTime d3 = DateTime.Now;

            // Subtracting the current month number lands on month 12 of the previous year, so the
            // 15th of month 5 becomes the 15th of month 12 a year earlier. AddMonths clamps the
            // day, so a 31st becomes the last day of a shorter month and stays clamped from then
            // on.
            d3 = d3.AddMonths(-d3.Month);
            // Adding i gives month i of this year, and AddYears(-1) then starts d3 a year before
            // it; with i = 3, d3 starts at month 3 of last year.
            if (i != short.MinValue)
                d3 = d3.AddMonths(i);
            d3 = d3.AddYears(-1);

            try
            {
                string[] strbillingSplit;
                string strbillingDate;
                DateTime d5;
                int nTime = 1;

                // Any cycle code not listed leaves d2 at now, so the result is the 1st of the
                // current month.
                switch (BillingCycle)
                {
                    //In Instant Date,
                    case "1":
                        // Now plus one year, back to month 12 of this year, then forward i months,
                        // giving month i of next year.
                        d2 = d2.AddYears(1);
                        d2 = d2.AddMonths(-d2.Month);
                        d2 = d2.AddMonths(i);
                        break;
                    //In Year Date,
                    case "2":
                        // With i = 3 and now on the 15th of month 5, d3 steps through month 9 last
                        // year, month 3 this year and month 9 this year, and it stops at month 9
                        // because that is later than now.
                        while (d3.CompareTo(d2) <= 0)
                            d3 = d3.AddMonths(6);
                        d2 = d3;
                        break;
                    //IN LTerm Dates
                    case "3":
                        // From month 3 last year with now in month 5, 3-month steps stop at month
                        // 6 this year.
                        while (d3.CompareTo(d2) <= 0)
                            d3 = d3.AddMonths(3);
                        d2 = d3;
                        break;
                    //In Month Dates,
                    case "4":
                        while (d3.CompareTo(d2) <= 0)
                            d3 = d3.AddMonths(1);
                        d2 = d3.AddMonths(1);
                        break;
                    case "5":
                        // OtherMonth holds month numbers separated by ';' and must not be null, or
                        // Split throws.
                        strbillingSplit = OtherMonth.Split(';');
                        d2 = DateTime.Now;
                        d5 = d2;
                        strbillingDate = "";
                        // On pass 0 the months are tried in the current year. On pass 1, d5 moves
                        // a year ahead, but only if some month was recorded in strbillingDate, so
                        // next year's months are tried.
                        nTime = 3;
                        for (int t = 0; t < nTime; t++)
                        {
                            if (strbillingDate != "")
                            {
                                ZENDATROHlp.CVDttm(strbillingDate);
                                if (t == 1)
                                {
                                    d5 = d5.AddYears(1);
                                }
                            }
                            for (int k = 0; k < strbillingSplit.Length; k++)
                            {

                                int nBillmon = ZENDATROHlp.CVI32(strbillingSplit[k]);
                                // Rewinds d5 to month 12 of the year before its own year, then
                                // adds the token month and moves to day 1, keeping now's time of
                                // day.
                                d5 = d5.AddMonths(-d5.Month);
                                if (nBillmon != int.MinValue)
                                {
                                    d5 = d5.AddMonths(nBillmon);
                                    d5 = d5.AddDays(-(d5.Day - 1));
                                    // GetDate with Day 0 only re-pins the 1st. With tokens '1;7'
                                    // and now in month 5, this returns the 1st of month 7 this
                                    // year. With now in month 8, pass 0 finds nothing and pass 1
                                    // returns the 1st of month 1 next year.
                                    d1 = ZENDATROHlp.CVDttm(GetDate(0, d5.ToString()));
                                    if (d2.CompareTo(d1) < 0)
                                    {
                                        return d5.ToString();
                                    }
                                    else
                                    {
                                        strbillingDate = d5.ToString();
                                    }
                                }
                            }
                        }

                        break;

                }

                // Every cycle ends here: d2 is moved to day 1 of its month, keeping the time of
                // day, and is returned in the current culture's default format.
                d2 = d2.AddDays(-(d2.Day - 1));
                return (d2.ToString()).ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Helper method to save transaction detail.
        /// </summary>
        /// <param name="lRegID">registration ID</param>
        /// <param name="iJurisID">local authority ID</param>
        /// <param name="RegAmt">registration amount</param>
        /// <param name="LastDate">product expiry date</param>
        private void SaveTrnDtl(long lRegID, int iJurisID, decimal RegAmt, DateTime LastDate)
        {
            try
            {
                // Builds one debit transaction for a registration: RefID repeats the registration
                // ID, and the type codes are fixed values passed through unchanged.
                InsTrn objInsTrnPrm = new InsTrn();
                InsTrnBL objInsTrnBLPrm = new InsTrnBL();

                objInsTrnPrm.RegID = lRegID;
                objInsTrnPrm.JurisID = iJurisID;
                objInsTrnPrm.RefID = lRegID;
                objInsTrnPrm.InsType = Convert.ToString(10);
                objInsTrnPrm.TrnDttm = LastDate;
                objInsTrnPrm.TrnType = "1";
                objInsTrnPrm.IsDebit = (short)1;
                objInsTrnPrm.TrnAmt = RegAmt;

                // InsTrnBL.Insert draws a new InsTrnID and opens its own DALUtil, so this insert
                // is outside any transaction the caller holds.
                objInsTrnBLPrm.Insert(objInsTrnPrm);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Helper method to retrieve the date.
        /// </summary>
        /// <param name="Day">day field</param>
        /// <param name="Datedttm">date</param>
        private string GetDate(int Day, string Datedttm)
        {
            // Only a Day above 1 then steps back that many days from the 1st. For example, Day 5
            // gives the 27th of a 31-day previous month, while Day 0 or 1 returns the 1st itself.
            DateTime d2 = ZENDATROHlp.CVDttm(Datedttm);
            d2 = d2.AddDays(-(d2.Day - 1));
            if (Day > 1)
                d2 = d2.AddDays(-Day);

            return (d2.ToString()).ToString();
        }
        #endregion
        public void UpdateNextDueDttm(int JurisID, DateTime NextDueTime, long RegID)
        {

            // No DALUtil is passed, so connection handling for this update rests with InsMasterDB.
            InsMasterDB objInsMasterDB = new InsMasterDB();

            try
            {
                objInsMasterDB.UpdateNextDueDttm(JurisID, NextDueTime, RegID);

            }

            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
