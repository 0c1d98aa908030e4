/*
 * Stores and reads rows of the InsReport table, keyed by InsHistoryID, each holding registration
 * details and a RptFile string. Insert, Update and Delete run on a DALUtil passed in by ref, while
 * Select and SelectAllReports create their own. Unlike the reason table, no counter is used: the
 * caller supplies InsHistoryID and CreatedDttm on the object. Every catch block rethrows the
 * exception it caught.
 */
using System;
using System.Data;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device;
using ZENDATRO.Global.Helper;

namespace RemoteInspection.DB
{
	public class InsReportDB
	{
		public InsReportDB()
		{
		}


		#region Methods

		/// <summary>
		/// Every column, including the key InsHistoryID and CreatedDttm, comes from the object, so
		/// the caller must fill them in before calling.
		/// </summary>
		public void Insert(ref DALUtil objDAL, InsReport objInsReport)
		{
			try
			{
				DALParamList paramList = new DALParamList();

				paramList.Add("InsHistoryID", objInsReport.InsHistoryID, objInsReport.InsHistoryIDIsNull);
				paramList.Add("RegID", objInsReport.RegID, objInsReport.RegIDIsNull);
				paramList.Add("RegNo", objInsReport.RegNo, objInsReport.RegNoIsNull);
				paramList.Add("BusinessName", objInsReport.BusinessName, objInsReport.BusinessNameIsNull);
				paramList.Add("RptFile", objInsReport.RptFile, objInsReport.RptFileIsNull);
				paramList.Add("CreatedDttm", objInsReport.CreatedDttm, objInsReport.CreatedDttmIsNull);

                objDAL.Insert("InsReport", paramList);
			}
			catch (ZENDATROException kEx)
			{
				throw kEx;
			}
			catch (System.Exception generalEx)
			{
				throw generalEx; 
			}
		}

		/// <summary>
		/// Changes only RptFile and CreatedDttm. RegID, RegNo and BusinessName keep their stored
		/// values, and every row with the given InsHistoryID is updated.
		/// </summary>
		public void Update(ref DALUtil objDAL, InsReport objInsReport)
		{
			try
			{
				DALParamList paramList = new DALParamList();
				paramList.Add("RptFile", objInsReport.RptFile, objInsReport.RptFileIsNull);
				paramList.Add("CreatedDttm", objInsReport.CreatedDttm, objInsReport.CreatedDttmIsNull);
				DALWhereList whereList = new DALWhereList();
				whereList.Add("InsHistoryID", Operator.EQ, objInsReport.InsHistoryID);
				
                objDAL.Update("InsReport", paramList, whereList);
			}
			catch (ZENDATROException kEx)
			{
				throw kEx;
			}
			catch (System.Exception generalEx)
			{
				throw generalEx; 
			}
		}

		/// <summary>
		/// Removes every InsReport row whose InsHistoryID equals the argument.
		/// </summary>
		public void Delete(ref DALUtil objDAL, long InsHistoryID)
		{
			try
			{
				DALWhereList whereList = new DALWhereList();
				whereList.Add("InsHistoryID", Operator.EQ, InsHistoryID);
                objDAL.Delete("InsReport", whereList);
			}
			catch (ZENDATROException kEx)
			{
				throw kEx;
			}
			catch (System.Exception generalEx)
			{
				throw generalEx; 
			}
		}
		
		/// <summary>
		/// Returns the first matching row, or null when there is none. Ordinals follow the order of
		/// selectCls.
		/// </summary>
		public InsReport Select (long InsHistoryID)
		{
			string selectCls = "InsHistoryID, RegID,RegNo, BusinessName, RptFile, CreatedDttm ";
			IDataReader dr = null;
			InsReport  insReport = null;

			try
			{
				DALUtil objDAL = new DALUtil();
				DALWhereList whereList = new DALWhereList();
				whereList.Add("InsHistoryID", Operator.EQ, InsHistoryID); 
				dr = objDAL.GetCursor("InsReport", selectCls, whereList);
				
				if (dr != null && dr.Read())
				{ 
				   insReport = new InsReport();				
				   // Each property is set only when DALUtil.IsValueNull returns true for that
				   // column's value.
				   if (DALUtil.IsValueNull(dr.GetValue(0)))
				   {
				    insReport.InsHistoryID = dr.GetInt64(0);
				   } 
				   
				   if (DALUtil.IsValueNull (dr.GetValue(1)))
				   {
				       insReport.RegID = dr.GetInt64(1);
				   } 
                   if (DALUtil.IsValueNull(dr.GetValue(2)))
				   {
				       // RegNo is read as a 32-bit integer while RegID is read as a 64-bit one.
				       insReport.RegNo = dr.GetInt32(2);
				   } 
                   if (DALUtil.IsValueNull(dr.GetValue(3)))
				   {
				       insReport.BusinessName = dr.GetString(3);
				   } 
                   if (DALUtil.IsValueNull(dr.GetValue(4)))
				   {
				       insReport.RptFile = dr.GetString(4);
				   }  
				   if (DALUtil.IsValueNull(dr.GetValue(5)))
				   {
				    insReport.CreatedDttm = Convert.ToDateTime(dr.GetValue(5));
				   }
				   
				}

				//close connection
				if(objDAL.UseGlobalConnection && !dr.IsClosed)
				{
				  dr.Close();
				}
			}
			catch (ZENDATROException kEx)
			{
				 throw kEx;
			}
			catch (System.Exception ex)
			{
				 throw ex;
			}
			
			return insReport;
		}

        /// <summary>
        /// Returns every InsReport row, with no filter. It returns null when the cursor is null.
        /// objDAL is created before the try, so an exception from its constructor does not go
        /// through these catch blocks.
        /// </summary>
        public InsReportList SelectAllReports()
        {
            DALUtil objDAL = new DALUtil();
            InsReportList insReportList = null;
            InsReport insReport = null;
            IDataReader dr = null;
            string selectCls = "";

            try
            {
                insReportList = null;

                // A complete statement goes to the GetCursor(string) overload, so the text has to
                // be valid SQL on its own.
                selectCls = " select InsHistoryID, RegID,RegNo, BusinessName, RptFile, CreatedDttm ";
                selectCls += " FROM InsReport ";

                dr = objDAL.GetCursor(selectCls);
                if (dr != null)
                {
                    insReportList = new InsReportList();
                    while (dr.Read())
                    {
                        insReport = new InsReport();
                        if (DALUtil.IsValueNull(dr.GetValue(0)))
                        {
                            insReport.InsHistoryID = dr.GetInt64(0);
                        }

                        if (DALUtil.IsValueNull(dr.GetValue(1)))
                        {
                            insReport.RegID = dr.GetInt64(1);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(2)))
                        {
                            insReport.RegNo = dr.GetInt32(2);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(3)))
                        {
                            insReport.BusinessName = dr.GetString(3);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(4)))
                        {
                            insReport.RptFile = dr.GetString(4);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(5)))
                        {
                            insReport.CreatedDttm = Convert.ToDateTime(dr.GetValue(5));
                        }
                        insReportList.Add(insReport);
                    }
                }

                //close connection
                if (objDAL.UseGlobalConnection && !dr.IsClosed)
                {
                    dr.Close();
                }
            }
            catch (ZENDATROException kEx)
            {
                throw kEx;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            return insReportList;
        }

		#endregion methods
	}
}
