/*
 * Issues 64-bit IDs from table BigCounter. The two-argument GetCounterID reads the largest
 * CounterID through DALUtil.GetUniq. The three-argument overload then builds the ID from JurisID,
 * a literal 7 and that counter, and writes counter + 1 back through DALUtil.Execute. The read and
 * the write are separate statements on the same objDAL.
 */
using System;
using Belrinia.Global.Device.DAL;

namespace ZENDATRO.Global.Helper
{
	public class ZENDATROCounter
	{
		public ZENDATROCounter()
		{
		}
        public static Int64 GetCounterID(int JurisID, ref DALUtil objDAL)
		{
            long lCnt = long.MinValue;
			try
			{
                lCnt = GetCounterIDSQL(ref objDAL);
			}
			catch (Exception ex)
			{
				throw ex;
			}
            return GetCounterID(JurisID, lCnt, ref objDAL);
		}
        public static Int64 GetCounterIDSQL(ref DALUtil objDAL)
        {            
            try
            {
                long lCnt = long.MinValue;
                string sSQL = " Select  Max(CounterID) From BigCounter ";
                
                object objCnt = objDAL.GetUniq(sSQL);
                // A null or zero result leaves long.MinValue in place as the marker for no
                // counter.
                if (objCnt != null)
                {
                    if (Convert.ToInt64(objCnt) != 0)
                    {
                        lCnt = Convert.ToInt64(objCnt);
                    }
                }
                return lCnt;
            }
            catch (Belrinia.Global.Device.ZENDATROException kex)
            {
                throw kex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }        
        public static Int64 GetCounterID(int JurisID, Int64 RefNextID, ref DALUtil objDAL)
        {
            string strUnique = ""; 
            // Values below 1000 are rejected, so the prefix has at least four digits.
            if (JurisID < 1000)
                throw new Exception("Juris ID not set, Contact System administrator.");
            
            strUnique = JurisID.ToString();
            long lNextRefID = RefNextID;
            string sNextCounterID = "";
            // Adding an int to a string appends "7". For example, JurisID 1234 with counter 56
            // gives "1234" + "7" + "0000000056", which is 123470000000056. With the long.MinValue
            // marker the '-' ends up mid-string and the final Convert.ToInt64 throws
            // FormatException, and a very long JurisID overflows Int64.
            sNextCounterID = strUnique + 7 + (lNextRefID.ToString().PadLeft(10, '0'));
            
            try
            {
                if (RefNextID != long.MinValue)
                {
                    long lCounter = RefNextID + 1;
                    // The statement has no WHERE clause, so it sets CounterID on every row of
                    // BigCounter. It is skipped when no counter was read.
                    string sSQL = "Update BigCounter set CounterID ='" + lCounter.ToString() + "' ";
                    objDAL.Execute(sSQL);
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException pex)
            {
                throw pex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Convert.ToInt64 (sNextCounterID);
        }
	}
}
