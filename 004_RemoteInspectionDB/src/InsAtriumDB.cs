/*
 * Maps InsAtrium objects to and from rows of the InsAtrium table through DALUtil. The write
 * methods take a DALUtil from the caller by ref, so the caller owns that connection and can run
 * several writes on it. The read and sequence methods create their own DALUtil, and GetSeqNo and
 * GetCount close it in a finally block. Rows are filtered by AtriumID for single-row work, or by
 * RegID and JurisID for lists, counts and sequence numbers. Every method catches exceptions and
 * throws them on to the caller.
 */
using System;
using System.Data;
using System.Text;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device.DAL;
using Belrinia.Global.Device;
using ZENDATRO.Global.Helper;
using System.Collections.Generic;

namespace RemoteInspection.DB
{
	/// <summary>
	/// Holds no fields, so one instance can serve any number of calls in any order.
	/// </summary>
	public class InsAtriumDB
	{
		public InsAtriumDB()
		{
		}

		/// <summary>
		/// Persists a new instance of InsAtrium to the database.
		/// </summary>
		/// <param name="objDAL">objDAL - DAL Object.</param>
		/// <param name="objInsAtrium">objInsAtrium - InsAtrium object.</param>
		/// <returns>None.</returns>
		public void Insert(ref DALUtil objDAL, InsAtrium objInsAtrium)
		{
			// A fresh parameter list is built for each call, with one entry per column written.
			DALParamList objDALParams = new DALParamList();
			try
			{
				// Each nullable column is added with its value and its matching IsNull flag from
				// the InsAtrium object.
				objDALParams.Add("AtriumID", objInsAtrium.AtriumID, objInsAtrium.AtriumIDIsNull);
				objDALParams.Add("RegID", objInsAtrium.RegID, objInsAtrium.RegIDIsNull);
				objDALParams.Add("JurisID", objInsAtrium.JurisID, objInsAtrium.JurisIDIsNull);
				objDALParams.Add("SeqNo", objInsAtrium.SeqNo, objInsAtrium.SeqNoIsNull);
				objDALParams.Add("AtriumLoction", objInsAtrium.AtriumLoction, objInsAtrium.AtriumLoctionIsNull);
				objDALParams.Add("Comments", objInsAtrium.Comments, objInsAtrium.CommentsIsNull);
				// The creator and modifier IDs are added without an IsNull flag, so these two
				// values are always passed as given.
				objDALParams.Add("CreatedPFID", objInsAtrium.CreatedPFID);
				// The created and modified timestamps come from two separate DateTime.Now calls,
				// so on a new row they may differ by a tiny amount.
				objDALParams.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
				objDALParams.Add("ModifiedPFID", objInsAtrium.ModifiedPFID);
				objDALParams.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
				objDALParams.Add("Custom1", objInsAtrium.Custom1, objInsAtrium.Custom1IsNull);
				objDALParams.Add("Custom2", objInsAtrium.Custom2, objInsAtrium.Custom2IsNull);
			    // The DeviceDB column is filled from the IsDeviceDB property and its own IsNull
			    // flag.
			    objDALParams.Add("DeviceDB", objInsAtrium.IsDeviceDB, objInsAtrium.IsDeviceDBIsNull);
                // Runs the insert against the InsAtrium table on the caller's connection.
                objDAL.Insert("InsAtrium", objDALParams);
			}
			catch(ZENDATROException exp)
			{
				throw exp;
			}
			catch(Exception exp)
			{
				throw exp;
			}
		}
        /// <summary>
        /// Sends the same column set as Insert, including both timestamps from DateTime.Now, on the
        /// caller's DALUtil.
        /// </summary>
        public void DeviceInsert(ref DALUtil objDAL, InsAtrium objInsAtrium)
        {
            DALParamList objDALParams = new DALParamList();
            try
            {
                objDALParams.Add("AtriumID", objInsAtrium.AtriumID, objInsAtrium.AtriumIDIsNull);
                objDALParams.Add("RegID", objInsAtrium.RegID, objInsAtrium.RegIDIsNull);
                objDALParams.Add("JurisID", objInsAtrium.JurisID, objInsAtrium.JurisIDIsNull);
                objDALParams.Add("SeqNo", objInsAtrium.SeqNo, objInsAtrium.SeqNoIsNull);
                objDALParams.Add("AtriumLoction", objInsAtrium.AtriumLoction, objInsAtrium.AtriumLoctionIsNull);
                objDALParams.Add("Comments", objInsAtrium.Comments, objInsAtrium.CommentsIsNull);
                objDALParams.Add("CreatedPFID", objInsAtrium.CreatedPFID);
                objDALParams.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objDALParams.Add("ModifiedPFID", objInsAtrium.ModifiedPFID);
                objDALParams.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objDALParams.Add("Custom1", objInsAtrium.Custom1, objInsAtrium.Custom1IsNull);
                objDALParams.Add("Custom2", objInsAtrium.Custom2, objInsAtrium.Custom2IsNull);
                objDALParams.Add("DeviceDB", objInsAtrium.IsDeviceDB, objInsAtrium.IsDeviceDBIsNull);
                objDAL.Insert("InsAtrium", objDALParams);
            }
            catch (ZENDATROException exp)
            {
                throw exp;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// Changes only AtriumLoction, Comments and DeviceDB for one AtriumID; RegID, JurisID,
        /// SeqNo and the audit columns keep their stored values.
        /// </summary>
        public void DeviceUpdate(ref DALUtil objDAL, InsAtrium objInsAtrium)
        {
            string sqlstring = null;
            try
            {
                // The SQL is built as text, with every value inside single quotes. For a comment
                // of it's, EscapeSqlText yields it''s. A null comment concatenates as an empty
                // string, so the column receives '' rather than NULL.
                sqlstring = "Update InsAtrium set " + 
                " AtriumLoction ='" + EscapeSqlText(objInsAtrium.AtriumLoction) + "' , "+
                " Comments = '"+EscapeSqlText(objInsAtrium.Comments)+"' , " +
                " DeviceDB = '"+objInsAtrium.IsDeviceDB.ToString()+"' "+
                " where " +
                 " AtriumID = '" + objInsAtrium.AtriumID.ToString() + "' ";
                 
                 // Runs the finished statement directly rather than through a parameter list.
                 objDAL.Execute(sqlstring);
            }
            catch (ZENDATROException exp)
            {
                throw exp;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// Doubles every single quote so the text fits inside a quoted SQL literal. For example,
        /// O'Neil becomes O''Neil. A null input is returned as null.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// Proposes the next sequence number for a RegID across all jurisdictions, unlike GetSeqNo,
        /// which also filters by JurisID.
        /// </summary>
        public int GetSquenceNo(long RegID)
        {
            DALUtil objDAL = new DALUtil();
            // Default result, kept when no row is read or the value check below does not pass.
            int SeqNo = 1;
            IDataReader cursor = null;
            try
            {
                // The database adds one to the maximum. For example, with stored SeqNo values 1, 2
                // and 4, the query returns 5. With no matching rows, MAX is NULL, so the sum is
                // NULL as well.
                string strSQL = "SELECT	Max(SeqNo)+1 FROM InsAtrium WHERE RegID =" + RegID.ToString();
                cursor = objDAL.GetCursor(strSQL);
                if (cursor != null)
                {

                    if (cursor.Read())
                    {
                        InsUtility utility = new InsUtility();

                        // The value replaces the default only when DALUtil.IsValueNull returns
                        // true for the first column.
                        if (DALUtil.IsValueNull(cursor.GetValue(0)))
                        {
                            SeqNo = Convert.ToInt32(cursor.GetValue(0));
                        }
                    }

                }
                // The reader is closed here only when the DAL uses its global connection and the
                // reader is still open.
                if (objDAL.UseGlobalConnection && !cursor.IsClosed)
                {
                    cursor.Close();

                }
            }
            catch (ZENDATROException exp)
            {
                throw exp;
            }
            catch (Exception exp)
            {
                throw exp;
            }
            return SeqNo;
        }
		/// <summary>
		/// Updates an existing instance of InsAtrium in the database.
		/// </summary>
		/// <param name="objDAL">objDAL - DAL Object.</param>
		/// <param name="objInsAtrium">objInsAtrium - InsAtrium object.</param>
		/// <returns>None.</returns>
		public void Update(ref DALUtil objDAL, InsAtrium objInsAtrium)
		{
			// Unlike Insert, no CreatedPFID or CreatedDttm is sent, so the creation audit values
			// of the row are preserved.
			DALParamList objDALParams = new DALParamList();
			try
			{
				objDALParams.Add("AtriumID", objInsAtrium.AtriumID, objInsAtrium.AtriumIDIsNull);
				objDALParams.Add("RegID", objInsAtrium.RegID, objInsAtrium.RegIDIsNull);
				objDALParams.Add("JurisID", objInsAtrium.JurisID, objInsAtrium.JurisIDIsNull);
				objDALParams.Add("SeqNo", objInsAtrium.SeqNo, objInsAtrium.SeqNoIsNull);
				objDALParams.Add("AtriumLoction", objInsAtrium.AtriumLoction, objInsAtrium.AtriumLoctionIsNull);
				objDALParams.Add("Comments", objInsAtrium.Comments, objInsAtrium.CommentsIsNull);
				objDALParams.Add("ModifiedPFID", objInsAtrium.ModifiedPFID);
				objDALParams.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
				objDALParams.Add("Custom1", objInsAtrium.Custom1, objInsAtrium.Custom1IsNull);
				objDALParams.Add("Custom2", objInsAtrium.Custom2, objInsAtrium.Custom2IsNull);
				objDALParams.Add("DeviceDB", objInsAtrium.IsDeviceDB, objInsAtrium.IsDeviceDBIsNull);

				// Restricts the update to the single row whose AtriumID matches the object's
				// AtriumID.
				DALWhereList objDALWhereList = new DALWhereList();
				objDALWhereList.Add("AtriumID", Operator.EQ, objInsAtrium.AtriumID);
				objDAL.Update("InsAtrium", objDALParams, objDALWhereList);
			}
			catch(ZENDATROException exp)
			{
				throw exp;
			}
			catch(Exception exp)
			{
				throw exp;
			}
		}

		/// <summary>
		/// Deletes an instance of InsAtrium from the database.
		/// </summary>
		/// <param name="objDAL">objDAL - DAL Object.</param>
		/// <param name="AtriumID">AtriumID - ID of the InsAtrium to delete.</param>
		/// <returns>None.</returns>
		public void Delete(ref DALUtil objDAL, long AtriumID)
		{
			// Removes the one row whose AtriumID equals the argument, on the caller's connection.
			try
			{
				DALWhereList objDALWhereList = new DALWhereList();
				objDALWhereList.Add("AtriumID", Operator.EQ, AtriumID);
				objDAL.Delete("InsAtrium", objDALWhereList);
			}
			catch(ZENDATROException exp)
			{
				throw exp;
			}
			catch(Exception exp)
			{
				throw exp;
			}
		}
        /// <summary>
        /// Passes a complete DELETE statement with no WHERE clause, so every row of InsAtrium is
        /// removed.
        /// </summary>
        public void DeleteAll(ref DALUtil objDAL)
        {
            try
            {
                objDAL.Delete("Delete from InsAtrium");
            }
            catch (ZENDATROException exp)
            {
                throw exp;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
		/// <summary>
		/// Selects an instance of InsAtrium from the database.
		/// </summary>
		/// <param name="AtriumID">Int64</param>
		/// <returns>InsAtrium</returns>
		public InsAtrium Select(Int64 AtriumID)
		{
			// Twelve columns are read; DeviceDB is not among them, so the returned object's
			// IsDeviceDB keeps whatever value a new InsAtrium starts with.
			string strColumns = "AtriumID, RegID, JurisID, SeqNo, AtriumLoction, Comments, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm, Custom1, Custom2";

			IDataReader dr = null;
			InsAtrium objInsAtrium = null;
			try
			{	
				// Uses its own DALUtil instead of one from the caller.
				DALUtil objDAL = new DALUtil();
				DALWhereList objDALWhereList = new DALWhereList();
				objDALWhereList.Add("AtriumID", Operator.EQ, AtriumID);
				dr = objDAL.GetCursor("InsAtrium", strColumns, objDALWhereList);
				if(dr != null)
				{
					// Only the first row is read. The method returns null when the reader is null
					// or no row matches.
					if(dr.Read())
					{
						objInsAtrium = new InsAtrium();
				
						// Each column is read with a typed getter and only when not DBNull, so a
						// NULL column leaves that property at its default. The typed getters need
						// the stored column types to match, for example a 16-bit SeqNo.
						if(!dr.IsDBNull(0))
							objInsAtrium.AtriumID = dr.GetInt64(0);
						
						if(!dr.IsDBNull(1))
							objInsAtrium.RegID = dr.GetInt64(1);
						
						if(!dr.IsDBNull(2))
							objInsAtrium.JurisID = dr.GetInt32(2);
						
						if(!dr.IsDBNull(3))
							objInsAtrium.SeqNo = dr.GetInt16(3);
						
						if(!dr.IsDBNull(4))
							objInsAtrium.AtriumLoction = dr.GetString(4);
						
						if(!dr.IsDBNull(5))
							objInsAtrium.Comments = dr.GetString(5);
						
						if(!dr.IsDBNull(6))
							objInsAtrium.CreatedPFID = dr.GetInt64(6);
						
						if(!dr.IsDBNull(7))
							objInsAtrium.CreatedDttm = dr.GetDateTime(7);
						
						if(!dr.IsDBNull(8))
							objInsAtrium.ModifiedPFID = dr.GetInt64(8);
						
						if(!dr.IsDBNull(9))
							objInsAtrium.ModifiedDttm = dr.GetDateTime(9);
						
						if(!dr.IsDBNull(10))
							objInsAtrium.Custom1 = dr.GetString(10);
						
						if(!dr.IsDBNull(11))
							objInsAtrium.Custom2 = dr.GetString(11);
						
					} // if(dr.Read())
					// The reader is closed only under the global-connection setting and only if it
					// is still open.
					if(objDAL.UseGlobalConnection && !dr.IsClosed)
					{
						dr.Close();
					
					}
				} // if(dr != null)
				
			}
			catch(ZENDATROException exp)
			{
				throw exp;
			}
			catch(Exception exp)
			{
				throw exp;
			}
				
				return objInsAtrium;
		}
        /// <summary>
        /// Returns the atria for one RegID and JurisID pair, ordered by SeqNo. The result is null
        /// if the reader is null, and an empty list if no rows match.
        /// </summary>
        public InsAtriumList SelectAllAtriumByList(long RegID,int JurisID)
        {
            DALUtil objDAL = new DALUtil();
    		InsAtriumList AtriumList = null;
            IDataReader cursor = null;
            string Whr = "";
            InsAtrium objInsAtrium = null;
            try
            {
                AtriumList = null;
                // Unlike Select, this query includes DeviceDB, so IsDeviceDB is filled in here.
                Whr = "SELECT AtriumID, RegID, JurisID, SeqNo, AtriumLoction, Comments , DeviceDB ";
				Whr = Whr + " FROM InsAtrium WHERE RegID = " + RegID.ToString()+ " And JurisID="+JurisID.ToString();
                Whr += " Order by SeqNo ";

                cursor = objDAL.GetCursor(Whr);
                AtriumList = null;

                if (cursor != null)
                {
        			AtriumList = new InsAtriumList();	
                    while (cursor.Read())
                    {
                        objInsAtrium = new InsAtrium();
                        // A property is set only when DALUtil.IsValueNull returns true for that
                        // column's value; otherwise it keeps the default of a new InsAtrium.
                        if (DALUtil.IsValueNull(cursor.GetValue(0)))
                        {
                            objInsAtrium.AtriumID = Convert.ToInt64(cursor.GetValue(0));
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(1)))
                        {
                            objInsAtrium.RegID = Convert.ToInt64(cursor.GetValue(1));
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(2)))
                        {
                            objInsAtrium.JurisID = Convert.ToInt32(cursor.GetValue(2));
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(3)))
                        {
                            objInsAtrium.SeqNo = Convert.ToInt16(cursor.GetValue(3));
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(4)))
                        {
                            objInsAtrium.AtriumLoction = cursor.GetValue(4).ToString();
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(5)))
                        {
                            objInsAtrium.Comments = cursor.GetValue(5).ToString();
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(6)))
                        {
                            // DeviceDB is converted with Convert.ToInt16, which accepts any
                            // convertible numeric type from the provider.
                            objInsAtrium.IsDeviceDB = Convert.ToInt16(cursor.GetValue(6));
                        }
                        // A new InsAtrium is created for each row, so the list never holds the
                        // same object twice.
                        AtriumList.Add(objInsAtrium);
                    }

                }
                // The reader is closed only under the global-connection setting and only if it is
                // still open.
                if (objDAL.UseGlobalConnection && !cursor.IsClosed)
                {
                    cursor.Close();

                }

            }
            catch (ZENDATROException exp)
            {
                throw exp;
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                // Clears the loop variable whether the read succeeded or threw.
                objInsAtrium = null;
            }
            return AtriumList;
        }
        /// <summary>
        /// Returns the highest SeqNo for a RegID and JurisID pair. It returns 0 when no rows match,
        /// and -1 when the maximum is zero or negative.
        /// </summary>
        public int GetSeqNo(long  RegID,int JurisID)
        {
            DALUtil objDAL = new DALUtil();
            string strSQL = "";

            int SeqNo= -1;
            try
            {
                strSQL = "SELECT MAX(SeqNo) FROM InsAtrium WHERE RegID = " + RegID.ToString() + " And JurisID=" + JurisID.ToString();
                object objTemp;
                // GetUniq returns the single value of the aggregate query, which is DBNull when no
                // rows match.
                objTemp = objDAL.GetUniq(strSQL);
                if (!objTemp.Equals(System.DBNull.Value))
                {
                    SeqNo = Convert.ToInt32(objTemp.ToString());
                    // For example, a maximum of 3 returns 3, while a maximum of 0 falls through to
                    // the final return of -1.
                    if (SeqNo > 0)
                        return SeqNo;
                }
                else
                {
                    return 0;   
                }
            }
            catch (ZENDATROException exp)
            {
                throw exp;
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                // Closes the DAL on every path, including the early returns inside the try block.
                objDAL.Close();
            }
            return -1;

        }

        /// <summary>
        /// Returns the same rows as the InsAtriumList overload as a DataSet, ordered by SeqNo but
        /// without the DeviceDB column.
        /// </summary>
        public DataSet SelectAtrium(long  RegID,int JurisID)
        {
            DALUtil objDAL = new DALUtil();
            string strSQL = "";
            try
            {
                strSQL = "SELECT AtriumID, RegID, JurisID, SeqNo, AtriumLoction, Comments ";
                strSQL = strSQL + " FROM InsAtrium WHERE RegID = " + RegID.ToString() +
                    " And JurisID="+JurisID.ToString();
                strSQL += " Order by SeqNo ";
                // The DataSet comes straight from GetDS; this method makes no explicit Close call
                // on its DALUtil.
                return objDAL.GetDS(strSQL);

            }
            catch (ZENDATROException exp)
            {
                throw exp;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Get Inspection Atrium Count
        /// Parameter Register SYSID and Jurisdiction ID.
        /// </summary>
        public int GetCount(long RegID, int JurisID)
        {
            // The starting value of -1 is returned if the count cannot be read as a value of zero
            // or more.
            DALUtil objDAL = new DALUtil();
            string strSQL = "";

            int AtriumCount = -1;
            try
            {
                // COUNT(*) yields one row even when nothing matches, so with no matching atria the
                // result is 0 rather than DBNull.
                strSQL = "SELECT Count(*) FROM InsAtrium WHERE RegID = " + RegID.ToString() + " And JurisID=" + JurisID.ToString();
                object objTemp;
                objTemp = objDAL.GetUniq(strSQL);
                if (!objTemp.Equals(System.DBNull.Value))
                {
                    AtriumCount = Convert.ToInt32(objTemp.ToString());
                    // For example, two matching rows give 2; any non-negative count is returned as
                    // read.
                    if (AtriumCount >= 0)
                        return AtriumCount;
                }
                else
                {
                    return -1;
                }
            }
            catch (ZENDATROException exp)
            {
                throw exp;
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                // The DAL is closed on every exit path, including the early returns.
                objDAL.Close();
            }
            return -1;
        }

		/// <summary>
		/// This overload filters by RegID alone and keeps only rows with DeviceDB greater than
		/// zero. It has no ORDER BY, so row order is left to the database.
		/// </summary>
		public List<InsAtrium> SelectAllAtriumByList(long RegID)
        {
			DALUtil objDAL = new DALUtil();
            List<InsAtrium> AtriumList = null;
            IDataReader cursor = null;
            string Whr = "";

            try
            {
                AtriumList = null;
                Whr = "SELECT AtriumID, RegID, JurisID, SeqNo, AtriumLoction, Comments , DeviceDB ";
				Whr = Whr + " FROM InsAtrium WHERE RegID = " + RegID.ToString()+ " And DeviceDB > 0 ";
                cursor = objDAL.GetCursor(Whr);
                AtriumList = null;

                if (cursor != null)
                {
					// The list is created only if the reader is not null; otherwise the method
					// returns null.
					AtriumList = new List<InsAtrium>();	
                    while (cursor.Read())
                    {
                        InsAtrium objInsAtrium = new InsAtrium();
                        if (DALUtil.IsValueNull(cursor.GetValue(0)))
                        {
                            objInsAtrium.AtriumID = Convert.ToInt64(cursor.GetValue(0));
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(1)))
                        {
                            objInsAtrium.RegID = Convert.ToInt64(cursor.GetValue(1));
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(2)))
                        {
                            objInsAtrium.JurisID = Convert.ToInt32(cursor.GetValue(2));
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(3)))
                        {
                            objInsAtrium.SeqNo = Convert.ToInt16(cursor.GetValue(3));
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(4)))
                        {
                            objInsAtrium.AtriumLoction = cursor.GetValue(4).ToString();
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(5)))
                        {
                            objInsAtrium.Comments = cursor.GetValue(5).ToString();
                        }
                        if (DALUtil.IsValueNull(cursor.GetValue(6)))
                        {
                            // DeviceDB is read with GetInt16 rather than Convert.ToInt16, so the
                            // provider must return it as a 16-bit integer.
                            objInsAtrium.IsDeviceDB = cursor.GetInt16(6);
                        }
                        AtriumList.Add(objInsAtrium);
                    }

                }
                // The reader is closed only under the global-connection setting and only if it is
                // still open.
                if (objDAL.UseGlobalConnection && !cursor.IsClosed)
                {
                    cursor.Close();

                }

            }
            catch (ZENDATROException exp)
            {
                throw exp;
            }
            catch (Exception exp)
            {
                throw exp;
            }
     
            return AtriumList;
        }

	} // end of Class definition
} // end of namespace
