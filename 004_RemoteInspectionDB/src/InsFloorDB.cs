/*
 * Reads and writes rows of the InsFloor table, where each row is one floor under a RegID and
 * JurisID. It maps those rows to and from InsFloor objects, InsFloorList collections and
 * List<InsFloor>. Most write methods take a DALUtil from the caller by ref and never close it, so
 * the connection stays with the caller. Read and lookup methods create their own DALUtil; some
 * close it in finally, and the reader-based ones close the reader only when UseGlobalConnection is
 * set. Floor descriptions come from a left join to Coded on FloorCode with CodeID 5712, so a floor
 * with no matching code row still appears with a null description. Sort sequence numbers come from
 * MAX(SortSeqNo), and each helper has its own default for an empty set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Belrinia.Global.Device.DAL;
using Belrinia.Global.Device;
using ZENDATRO.Phoenix ;
using ZENDATRO.Phoenix.Object ;
using ZENDATRO.Phoenix.Object.Inspection;
using ZENDATRO.Global.Helper;

namespace RemoteInspection.DB
{
	/// <summary>
    /// Summary description for InsFloor.
    /// </summary>
    public class InsFloorDB 
    {
		public InsFloorDB()
		{
			
		}


		#region "Functions"

		/// <summary>
		/// Inserts one InsFloor row through the caller's DALUtil, writing every column except
		/// FloorDescr. Each value is paired with its IsNull flag, so the DAL can write a database
		/// null when the flag is set.
		/// </summary>
		public void Insert(ref DALUtil objDAL, InsFloor objInsFloor)
		{
			try
			{
				DALParamList objDALParamList = new DALParamList();
				objDALParamList.Add("FloorID", objInsFloor.FloorID, objInsFloor.FloorIDIsNull);
				objDALParamList.Add("RegID", objInsFloor.RegID, objInsFloor.RegIDIsNull);
				objDALParamList.Add("JurisID", objInsFloor.JurisID, objInsFloor.JurisIDIsNull);
				objDALParamList.Add("SortSeqNo", objInsFloor.SortSeqNo, objInsFloor.SortSeqNoIsNull);
				objDALParamList.Add("CreatedPFID", objInsFloor.CreatedPFID, objInsFloor.CreatedPFIDIsNull);
				// CreatedDttm always takes the local clock at call time, not
				// objInsFloor.CreatedDttm, so any value already on the object is ignored on
				// insert.
				objDALParamList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
				objDALParamList.Add("FloorCode", objInsFloor.FloorCode, objInsFloor.FloorCodeIsNull);
				objDALParamList.Add("SqFeet", objInsFloor.SqFeet, objInsFloor.SqFeetIsNull);
				objDALParamList.Add("IsIncludeTotal", objInsFloor.IsIncludeTotal, objInsFloor.IsIncludeTotalIsNull);
				objDALParamList.Add("Length", objInsFloor.Length, objInsFloor.LengthIsNull);
				objDALParamList.Add("Width", objInsFloor.Width, objInsFloor.WidthIsNull);
				objDALParamList.Add("Height", objInsFloor.Height, objInsFloor.HeightIsNull);
				objDALParamList.Add("FireFlowGPM", objInsFloor.FireFlowGPM, objInsFloor.FireFlowGPMIsNull);
				objDALParamList.Add("ExpA", objInsFloor.ExpA, objInsFloor.ExpAIsNull);
				objDALParamList.Add("ExpB", objInsFloor.ExpB, objInsFloor.ExpBIsNull);
				objDALParamList.Add("ExpC", objInsFloor.ExpC, objInsFloor.ExpCIsNull);
				objDALParamList.Add("ExpD", objInsFloor.ExpD, objInsFloor.ExpDIsNull);
				objDALParamList.Add("TotalGPM", objInsFloor.TotalGPM, objInsFloor.TotalGPMIsNull);
				// The DeviceDB column is fed from the IsDeviceDB property. The select methods read
				// it back into the same property.
				objDALParamList.Add("DeviceDB", objInsFloor.IsDeviceDB, objInsFloor.IsDeviceDBIsNull);
				// No key is generated here: FloorID comes from the object, so the caller must
				// assign it before calling.
				objDAL.Insert("InsFloor", objDALParamList);
			}
			catch (ZENDATROException ex)
			{
				// Both catch blocks rethrow what they caught and nothing is rolled back here. On
				// failure the caller decides what to do with its DALUtil.
				throw ex;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
			}
		}

		/// <summary>
		/// Builds the same column list as Insert, including the CreatedDttm timestamp, and inserts
		/// it into InsFloor through the caller's DALUtil.
		/// </summary>
		public void DeviceInsert(ref DALUtil objDAL, InsFloor objInsFloor)
		{
			try
			{
				DALParamList objDALParamList = new DALParamList();
				objDALParamList.Add("FloorID", objInsFloor.FloorID, objInsFloor.FloorIDIsNull);
				objDALParamList.Add("RegID", objInsFloor.RegID, objInsFloor.RegIDIsNull);
				objDALParamList.Add("JurisID", objInsFloor.JurisID, objInsFloor.JurisIDIsNull);
				objDALParamList.Add("SortSeqNo", objInsFloor.SortSeqNo, objInsFloor.SortSeqNoIsNull);
				objDALParamList.Add("CreatedPFID", objInsFloor.CreatedPFID, objInsFloor.CreatedPFIDIsNull);
				objDALParamList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
				objDALParamList.Add("FloorCode", objInsFloor.FloorCode, objInsFloor.FloorCodeIsNull);
				objDALParamList.Add("SqFeet", objInsFloor.SqFeet, objInsFloor.SqFeetIsNull);
				objDALParamList.Add("IsIncludeTotal", objInsFloor.IsIncludeTotal, objInsFloor.IsIncludeTotalIsNull);
				objDALParamList.Add("Length", objInsFloor.Length, objInsFloor.LengthIsNull);
				objDALParamList.Add("Width", objInsFloor.Width, objInsFloor.WidthIsNull);
				objDALParamList.Add("Height", objInsFloor.Height, objInsFloor.HeightIsNull);
				objDALParamList.Add("FireFlowGPM", objInsFloor.FireFlowGPM, objInsFloor.FireFlowGPMIsNull);
				objDALParamList.Add("ExpA", objInsFloor.ExpA, objInsFloor.ExpAIsNull);
				objDALParamList.Add("ExpB", objInsFloor.ExpB, objInsFloor.ExpBIsNull);
				objDALParamList.Add("ExpC", objInsFloor.ExpC, objInsFloor.ExpCIsNull);
				objDALParamList.Add("ExpD", objInsFloor.ExpD, objInsFloor.ExpDIsNull);
				objDALParamList.Add("TotalGPM", objInsFloor.TotalGPM, objInsFloor.TotalGPMIsNull);
				objDALParamList.Add("DeviceDB", objInsFloor.IsDeviceDB, objInsFloor.IsDeviceDBIsNull);
				objDAL.Insert("InsFloor", objDALParamList);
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
			}
		}

		/// <summary>
		/// Updates only the identity and summary columns: FloorID, RegID, JurisID, SortSeqNo,
		/// FloorCode, SqFeet and IsIncludeTotal. Dimensions, flow figures, ExpA–ExpD and DeviceDB
		/// are left unchanged; DeviceUpdate and UpdateExp write those.
		/// </summary>
		public void Update(ref DALUtil objDAL, InsFloor objInsFloor)
		{
			try
			{
				DALParamList objDALParamList = new DALParamList();
				// FloorID is in both the SET list and the WHERE list, so the key is rewritten with
				// its own value.
				objDALParamList.Add("FloorID", objInsFloor.FloorID, objInsFloor.FloorIDIsNull);
				objDALParamList.Add("RegID", objInsFloor.RegID, objInsFloor.RegIDIsNull);
				objDALParamList.Add("JurisID", objInsFloor.JurisID, objInsFloor.JurisIDIsNull);
				objDALParamList.Add("SortSeqNo", objInsFloor.SortSeqNo, objInsFloor.SortSeqNoIsNull);
				objDALParamList.Add("FloorCode", objInsFloor.FloorCode, objInsFloor.FloorCodeIsNull);
				objDALParamList.Add("SqFeet", objInsFloor.SqFeet, objInsFloor.SqFeetIsNull);
				objDALParamList.Add("IsIncludeTotal", objInsFloor.IsIncludeTotal, objInsFloor.IsIncludeTotalIsNull);
				DALWhereList objDALWhereList = new DALWhereList();
				// The row is matched on FloorID alone. If no row has that id, nothing is written.
				objDALWhereList.Add("FloorID", Operator.EQ, objInsFloor.FloorID);
				objDAL.Update("InsFloor", objDALParamList, objDALWhereList);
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
			}
		}

		/// <summary>
		/// Removes the InsFloor row with the given FloorID through the caller's DALUtil.
		/// </summary>
		public void Delete(ref DALUtil objDAL, long FloorID)
		{
			try
			{
				DALWhereList objDALWhereList = new DALWhereList();
				objDALWhereList.Add("FloorID", Operator.EQ, FloorID);
				objDAL.Delete("InsFloor", objDALWhereList);
			}
			catch (ZENDATROException KExp)
			{
				throw KExp;
			}
			catch (Exception Exp)
			{
				throw Exp;
			}
			finally
			{

			}
		}

		/// <summary>
		/// Loads one floor by FloorID into a new InsFloor, or returns null when the cursor is null
		/// or no row matches.
		/// </summary>
		public InsFloor Select(long FloorID)
		{

			// The reader indexes below (0–8) follow this column order, so adding or reordering a
			// column here means shifting every index used for this reader.
			string strFieldList = "FloorID, RegID, JurisID, SortSeqNo, CreatedPFID, CreatedDttm, FloorCode, SqFeet, IsIncludeTotal";
			IDataReader dr = null ;
			InsFloor obiInsFloor = null;
			try
			{
				DALUtil objDAL = new DALUtil();
				DALWhereList objDALWhereList = new DALWhereList();
				objDALWhereList.Add("FloorID", Operator.EQ, FloorID);
				// A fresh DALUtil is used and never closed in this method, so what happens to its
				// connection depends on DALUtil.
				dr = objDAL.GetCursor("InsFloor", strFieldList, objDALWhereList);
				if (dr != null)
				{
					if(dr.Read())
					{
						obiInsFloor = new InsFloor();
						// Each property is assigned only when DALUtil.IsValueNull returns true for
						// that column; otherwise the property keeps the default of a new InsFloor.
						// The typed getters (GetInt64, GetInt16, etc.) must match the column's
						// stored type exactly.
						if(DALUtil.IsValueNull(dr.GetValue(0)))
							obiInsFloor.FloorID = dr.GetInt64(0);
						if(DALUtil.IsValueNull(dr.GetValue(1)))
							obiInsFloor.RegID = dr.GetInt64(1);
						if(DALUtil.IsValueNull(dr.GetValue(2)))
							obiInsFloor.JurisID = dr.GetInt32(2);
						if(DALUtil.IsValueNull(dr.GetValue(3)))
							obiInsFloor.SortSeqNo = dr.GetInt16(3);
						if(DALUtil.IsValueNull(dr.GetValue(4)))
							obiInsFloor.CreatedPFID = dr.GetInt64(4);
						if(DALUtil.IsValueNull(dr.GetValue(5)))
							obiInsFloor.CreatedDttm = dr.GetDateTime(5);
						if(DALUtil.IsValueNull(dr.GetValue(6)))
							obiInsFloor.FloorCode = dr.GetString(6);
						if(DALUtil.IsValueNull(dr.GetValue(7)))
							obiInsFloor.SqFeet = dr.GetInt32(7);
						if(DALUtil.IsValueNull(dr.GetValue(8)))
							obiInsFloor.IsIncludeTotal = dr.GetInt16(8);
					}
				}
				// The reader is closed only in the UseGlobalConnection case.
				if (objDAL.UseGlobalConnection && !dr.IsClosed)
					dr.Close();
			}
			catch (ZENDATROException KExp)
			{
				throw KExp;
			}
			catch (Exception Exp)
			{
				throw Exp;
			}
			finally
			{

			}
			// Stays null if Read() found no row, so callers must check before use.
			return obiInsFloor;
		}

		/// <summary>
		/// Lists every floor for a RegID with its FloorCode description, as an InsFloorList.
		/// Returns null when the cursor is null, and an empty list when there are no rows.
		/// </summary>
		public InsFloorList SelectFloorList(long RegID)
		{
			string strSQL;
            strSQL = " Select Distinct F.FloorID, F.RegID, F.JurisID, F.FloorCode, ";
            strSQL += " F.SqFeet, F.IsIncludeTotal , C.Description ";
            strSQL += " From InsFloor F ";
            // The left join keeps floors whose code has no Coded row (their description is null).
            // The join does not filter on JurisID, so code rows from any jurisdiction can match,
            // and Distinct folds identical result rows.
            strSQL += " Left outer Join Coded C on trim(F.FloorCode) = C.CodeValue and C.CodeID = '5712' ";
            // RegID is a long, so its ToString yields only digits and an optional sign.
            strSQL = strSQL + " where F.RegID = " + RegID.ToString();
			IDataReader dr = null ;

			
			InsFloor objInsFloor = null;
			InsFloorList obiInsFloorList = null;
			try
			{
				DALUtil objDAL = new DALUtil();
				dr = objDAL.GetCursor(strSQL);

				if (dr != null)
				{
					// The list is created only after a non-null cursor, so a null cursor gives a
					// null return, while zero rows gives an empty list.
					obiInsFloorList = new InsFloorList();
					while(dr.Read())
					{
						objInsFloor = new InsFloor();
						if(DALUtil.IsValueNull(dr.GetValue(0)))
							objInsFloor.FloorID = dr.GetInt64(0);
						if(DALUtil.IsValueNull(dr.GetValue(1)))
							objInsFloor.RegID = dr.GetInt64(1);
						if(DALUtil.IsValueNull(dr.GetValue(2)))
							objInsFloor.JurisID = dr.GetInt32(2);
						if(DALUtil.IsValueNull(dr.GetValue(3)))
							objInsFloor.FloorCode = dr.GetString(3);
						if(DALUtil.IsValueNull(dr.GetValue(4)))
							objInsFloor.SqFeet = dr.GetInt32(4);
						if(DALUtil.IsValueNull(dr.GetValue(5)))
							objInsFloor.IsIncludeTotal = dr.GetInt16(5);
						// Column 6 is the joined Coded.Description and fills FloorDescr, which is
						// not a stored InsFloor column.
						if (DALUtil.IsValueNull(dr.GetValue(6)))
							objInsFloor.FloorDescr = dr.GetString(6);
						obiInsFloorList.Add(objInsFloor) ;
					}
				}
				if (objDAL.UseGlobalConnection && !dr.IsClosed)
					dr.Close();
			}
			catch (ZENDATROException KExp)
			{
				throw KExp;
			}
			catch (Exception Exp)
			{
				throw Exp;
			}
			finally
			{
				// Only the local reference is cleared; objects already added to the list are
				// unaffected.
				objInsFloor = null;
			}
			return obiInsFloorList;
		}

		/// <summary>
		/// Inserts every InsFloor in the list, one row each, through the caller's DALUtil. A null
		/// or empty list does nothing.
		/// </summary>
		public void InsertFloorList(ref DALUtil objDAL, InsFloorList objInsFloorList)
		{
			try
			{

				DALParamList objDALParamList = null; 				

				// The null check runs before Count, so a null list is skipped without an
				// exception.
				if (objInsFloorList != null && objInsFloorList.Count > 0)
				{
					for (int i = 0; i < objInsFloorList.Count; i++) 
					{


					// A new parameter list per row keeps parameters from one floor from leaking
					// into the next insert.
					objDALParamList = new DALParamList();
					objDALParamList.Add("FloorID", objInsFloorList[i].FloorID, objInsFloorList[i].FloorIDIsNull);
					objDALParamList.Add("RegID", objInsFloorList[i].RegID, objInsFloorList[i].RegIDIsNull);
					objDALParamList.Add("JurisID", objInsFloorList[i].JurisID, objInsFloorList[i].JurisIDIsNull);
					objDALParamList.Add("SortSeqNo", objInsFloorList[i].SortSeqNo, objInsFloorList[i].SortSeqNoIsNull);
					// Each row gets the current time. Unlike Insert, no CreatedPFID parameter is
					// added here, so that column is not supplied from the object.
					objDALParamList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
					objDALParamList.Add("FloorCode", objInsFloorList[i].FloorCode, objInsFloorList[i].FloorCodeIsNull);
					objDALParamList.Add("SqFeet", objInsFloorList[i].SqFeet, objInsFloorList[i].SqFeetIsNull);
					objDALParamList.Add("IsIncludeTotal", objInsFloorList[i].IsIncludeTotal, objInsFloorList[i].IsIncludeTotalIsNull);
					objDALParamList.Add("Length", objInsFloorList[i].Length, objInsFloorList[i].LengthIsNull);
					objDALParamList.Add("Width", objInsFloorList[i].Width, objInsFloorList[i].WidthIsNull);
					objDALParamList.Add("Height", objInsFloorList[i].Height, objInsFloorList[i].HeightIsNull);
					objDALParamList.Add("FireFlowGPM", objInsFloorList[i].FireFlowGPM, objInsFloorList[i].FireFlowGPMIsNull);
					objDALParamList.Add("ExpA", objInsFloorList[i].ExpA, objInsFloorList[i].ExpAIsNull);
					objDALParamList.Add("ExpB", objInsFloorList[i].ExpB, objInsFloorList[i].ExpBIsNull);
					objDALParamList.Add("ExpC", objInsFloorList[i].ExpC, objInsFloorList[i].ExpCIsNull);
					objDALParamList.Add("ExpD", objInsFloorList[i].ExpD, objInsFloorList[i].ExpDIsNull);
					objDALParamList.Add("TotalGPM", objInsFloorList[i].TotalGPM, objInsFloorList[i].TotalGPMIsNull);
					objDALParamList.Add("DeviceDB", objInsFloorList[i].IsDeviceDB, objInsFloorList[i].IsDeviceDBIsNull);

					// Rows are inserted in list order. If one insert throws, the rows before it
					// have already been sent, and only the caller's DALUtil decides whether they
					// persist.
					objDAL.Insert("InsFloor", objDALParamList);
					}
				}
				
			}
			catch (ZENDATROException KExp)
			{
				throw KExp;
			}
			catch (Exception Exp)
			{
				throw Exp;
			}
			finally
			{
			}
		}

		/// <summary>
		/// Rewrites the measurement, exposure, flow and DeviceDB columns of one floor by building a
		/// literal UPDATE statement and running it on the caller's DALUtil.
		/// </summary>
		public void DeviceUpdate(ref DALUtil objDAL, InsFloor objInsFloor )
		{
			string strSQL = null;
			try
			{
                // A null FloorCode is written as an empty string, and each single quote is doubled
                // so the value stays inside its SQL literal; for example O'B becomes 'O''B'.
                // Numeric fields are written from their in-memory values and do not consult the
                // IsNull flags, so a field flagged null is still written as its stored number.
                strSQL = "Update InsFloor set FloorCode ='" + (objInsFloor.FloorCode ?? string.Empty).Replace("'", "''") + "' , " +
                    "SqFeet = " + objInsFloor.SqFeet.ToString() + " , " +
                    "Length = " + objInsFloor.Length.ToString() + " , " +
                    "Width = " + objInsFloor.Width.ToString() + " , " +
                    "Height = " + objInsFloor.Height.ToString() + " , " +
                    "ExpA = " + objInsFloor.ExpA.ToString() + " , " +
                    "ExpB = " + objInsFloor.ExpB.ToString() + " , " +
                    "ExpC = " + objInsFloor.ExpC.ToString() + " , " +
                    "ExpD = " + objInsFloor.ExpD.ToString() + " , " +
                    "IsIncludeTotal = " + objInsFloor.IsIncludeTotal.ToString() + " , " +
                    "FireFlowGPM = " + objInsFloor.FireFlowGPM.ToString() + " , " +
                    "TotalGPM = " + objInsFloor.TotalGPM.ToString() + " , " +
					"DeviceDB = " + objInsFloor.IsDeviceDB.ToString() + "  where FloorID = " + objInsFloor.FloorID.ToString() ;

				// Execute runs the statement as given; FloorID in the WHERE clause limits it to
				// that one floor.
				objDAL.Execute(strSQL);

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
			}
		}

        /// <summary>
        /// Returns MAX(SortSeqNo)+1 for the RegID across all jurisdictions. It returns 1 when there
        /// is no row to read or the value does not pass the IsValueNull check.
        /// </summary>
        public int GetSquenceNo(long RegID)
        {
            DALUtil objDAL = new DALUtil();
            int uniqSeqNo = 1;
            IDataReader dr = null;
            try
            {
                // With no matching rows MAX yields null, and null+1 stays null, so the default of
                // 1 set above is what comes back in that case.
                string strSQL = "SELECT	Max(SortSeqNo)+1 FROM InsFloor WHERE RegID =" + RegID.ToString();
                dr = objDAL.GetCursor(strSQL);

                if (dr != null)
                {
                    if (dr.Read())
                    {
                        InsUtility obiInsUtility = new InsUtility();
                        // Same gating as elsewhere: the query value replaces the default of 1 only
                        // when DALUtil.IsValueNull returns true for it.
                        if (DALUtil.IsValueNull(dr.GetValue(0)))
                            uniqSeqNo = Convert.ToInt32(dr.GetValue(0));
                    }
                }
                if (objDAL.UseGlobalConnection && !dr.IsClosed)
                    dr.Close();
            }
            catch (ZENDATROException exp)
            {
                throw exp;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // The DALUtil created here is not closed by this method.
            return uniqSeqNo;
        }

        /// <summary>
        /// Returns the current MAX(SortSeqNo) for the RegID and JurisID, with no +1. The result is
        /// 0 when no rows exist (DBNull), the max itself when it is positive, and 1 when the max is
        /// zero or negative. Examples: max 7 gives 7; no rows gives 0; max 0 gives 1.
        /// </summary>
        public int GetSeqNo1(long RegID, int JurisID)
        {
            DALUtil objDAL = new DALUtil();
            string sSQL = "";
            int uSeqNo = 1;
            try
            {
                // RegID and JurisID are numeric types, so their text in the statement is digits
                // only.
                sSQL = "SELECT MAX(SortSeqNo) FROM InsFloor WHERE RegID = " + RegID.ToString() + " And JurisID=" + JurisID.ToString();
                object obj = objDAL.GetUniq(sSQL);
                // obj.Equals is called on the scalar directly, so this assumes GetUniq returns
                // DBNull rather than null for an empty aggregate.
                if (!obj.Equals(DBNull.Value))
                {
                    uSeqNo = Convert.ToInt32(obj.ToString());
                    // Only a positive max returns early; a zero or negative max falls through to
                    // the final return of 1.
                    if (uSeqNo > 0)
                    {
                        return uSeqNo;
                    }
                }
                else
                    return 0;
            }
            catch (ZENDATROException Exp1)
            {
                throw Exp1;
            }
            catch (Exception Exp)
            {
                throw Exp;
            }
            finally
            {
                objDAL.Close();
            }
            // Reached when the max is not positive. The finally above still closes the DALUtil on
            // every path.
            return 1;
        }

        /// <summary>
        /// Returns the RegID and JurisID floors as a DataSet ordered by SortSeqNo, with the code
        /// description added as a column named Floor.
        /// </summary>
        public DataSet SelectFloor(long RegID, int JurisID)
        {
                DALUtil objDAL = new DALUtil();
                string sSQL = "";
                try
                {
                    // Description is aliased as Floor, so code reading the DataSet must use that
                    // column name.
                    sSQL = "SELECT FloorID, RegID, INSF.JurisID, INSF.SortSeqNo, FloorCode,Description Floor, SqFeet, IsIncludeTotal ";
                    // Both sides of FloorCode/CodeValue are trimmed, and the Coded row must also
                    // belong to the same JurisID, which is stricter than the join in
                    // SelectFloorList.
                    sSQL = sSQL + " FROM InsFloor INSF Left Join Coded CD on trim(INSF.FloorCode)= trim(CD.CodeValue) and CD.CodeID=5712 and CD.JurisID=" + JurisID.ToString();
                    sSQL = sSQL + " WHERE RegID = " + RegID.ToString() + " And INSF.JurisID=" + JurisID.ToString();
                    // Ordering by SortSeqNo gives rows in their display sequence; ties keep
                    // whatever order the database returns.
                    sSQL = sSQL + " Order by INSF.SortSeqNo ";
                    return objDAL.GetDS(sSQL);
                }
                catch (ZENDATROException exp)
                {
                    throw exp;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    objDAL.Close();
                }
        }
		
        /// <summary>
        /// Counts floors for the RegID and JurisID. It returns the count when it is zero or more,
        /// and -1 when the scalar is DBNull or the value is negative.
        /// </summary>
        public int GetCount(long RegID, int JurisID)
        {
            DALUtil objDAL = new DALUtil();
            string sSQL = "";
            int uCount = -1;
            try
            {
                sSQL = "SELECT Count(*) FROM InsFloor WHERE RegID = " + RegID.ToString() + " And JurisID=" + JurisID.ToString();
                object obj = objDAL.GetUniq(sSQL);
                // COUNT(*) always yields a number, so the DBNull branch is reached only if GetUniq
                // itself reports DBNull.
                if (!obj.Equals(DBNull.Value))
                {
                    uCount = Convert.ToInt32(obj.ToString());
                    if (uCount >= 0)
                    {
                        return uCount;
                    }
                }
                else
                    return -1;
            }
            catch (ZENDATROException Exp1)
            {
                throw Exp1;
            }
            catch (Exception Exp)
            {
                throw Exp;
            }
            finally
            {
                objDAL.Close();
            }
            // Fallback for a negative count; DALUtil is closed in finally before any return.
            return -1;
        }

        /// <summary>
        /// Returns SortSeqNo, FloorCode, SqFeet and IsIncludeTotal for every floor whose RegId
        /// equals the ReportId argument, as a DataSet with no ordering or code description.
        /// </summary>
        public DataSet SelectFloorRpt(long ReportId)
        {
            DALUtil objDAL = new DALUtil();
            try
            {
                string sSQL = "select SortSeqNo, FloorCode, SqFeet, IsIncludeTotal  from InsFloor where RegId = " + ReportId.ToString();
                return objDAL.GetDS(sSQL);
            }
            catch (ZENDATROException exp)
            {
                throw exp;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objDAL.Close();
            }
        }


        /// <summary>
        /// Returns the Coded.CodeValue matching the floor's FloorCode, as a string through
        /// ZENDATROHlp.GVS. Any exception is traced and turned into an empty string, so callers
        /// cannot tell a failure from a missing code.
        /// </summary>
        public string RetriveFloorCodeValue(long FloorID)
        {
            DALUtil objDAL = new DALUtil();
            try
            {
                string strSQL = "";
                // The left join keeps the floor row even without a matching code, in which case
                // CodeValue is null. Here FloorCode is compared untrimmed, unlike the trimmed
                // joins elsewhere.
                strSQL = " select distinct CD.CodeValue from  insfloor  FIL left outer join Coded CD on CD.CodeID=5712 and CD.CodeValue=FIL.FloorCode where FIL.FloorID=" + FloorID.ToString();
                return ZENDATROHlp.GVS(false, objDAL.GetUniq(strSQL));
            }
            catch (Exception ex)
            {
                // The error is only traced at Medium weight and not rethrown; the DALUtil is still
                // closed in finally.
                ZENDATROTrace.Debug(TraceWeight.Medium, ex.Message);
                return string.Empty;
            }
            finally
            {
                objDAL.Close();
            }

        }


        /// <summary>
        /// Returns the next SortSeqNo for a RegID and JurisID as Int16. The SQL computes
        /// ifnull(max,0)+1, so an empty set gives 1 and a max of 3 gives 4.
        /// </summary>
        public Int16 GetNextSeqNo(long RegID,int JurisID)
        {
             Int16 uSortSeqNo = 0; 
            DALUtil objDAL = new DALUtil();
            try
            {
                // RegID is quoted as a string literal, so the database compares it against the
                // numeric column by its own conversion rules.
                string sSQL = "select ifnull(max(SortSeqNo),0)+1 from InsFloor where RegID='" + RegID.ToString() + "' and JurisID="+JurisID.ToString();
                object obj = objDAL.GetUniq(sSQL);
                // The scalar must be non-null here because ToString is called on it directly; an
                // empty string leaves the result at 0.
                if (!string.IsNullOrEmpty(obj.ToString()))
                {
                    // SortSeqNo is Int16, so the result must stay within Int16 range. The string
                    // goes through ZENDATROHlp.CVI16 rather than a direct cast.
                    uSortSeqNo = ZENDATROHlp.CVI16(obj.ToString());
                }
               
            }
            catch (Exception ex)
            {
                // Unlike RetriveFloorCodeValue, this traces and then rethrows, so callers see the
                // failure.
                ZENDATROTrace.Debug(TraceWeight.Medium, ex.Message);
                throw ex;
            }
            finally
            {
                objDAL.Close();
            }
            return uSortSeqNo;
        }

        /// <summary>
        /// Returns true when the RegID already has a floor whose FloorCode maps to a Coded row with
        /// exactly the given description. Any exception is traced and reported as false.
        /// </summary>
        public bool IsExistFloorCode(string FloorDesc, long RegID)
        {
            DALUtil objDAL = new DALUtil();
            try
            {
                // A null FloorDesc becomes an empty string and single quotes are doubled before
                // being embedded. Because the WHERE clause tests CD.Description, floors with no
                // matching code row are excluded despite the left join.
                string strSQL = " Select COUNT(FloorID) from InsFloor IFL " +
                          "  Left outer join Coded CD on CD.CodeID=5712 and CodeValue=IFL.FloorCode where CD.Description ='" + (FloorDesc ?? string.Empty).Replace("'", "''") + "' " +
                          " and IFL.RegID='" + RegID.ToString() + "'";

                

                // The count is converted through ZENDATROHlp.CVI32; any value above zero means the
                // description is already used.
                if (ZENDATROHlp.CVI32(objDAL.GetUniq(strSQL).ToString()) > 0)
                    return true;
                else
                    return false;

            }
            catch (Exception ex)
            {
                // Returning false on error means a failed lookup reads as "not found" to the
                // caller.
                ZENDATROTrace.Debug(TraceWeight.Medium, ex.Message);
                return false;
            }
            finally
            {
                objDAL.Close();
            }
           
        }


        /// <summary>
        /// Loads every stored column of each floor for a RegID and JurisID, plus the code
        /// description, into an InsFloorList.
        /// </summary>
        public InsFloorList SelectRegInsFloorList(long RegID, int JurisID)
        {
            DALUtil objDAL = new DALUtil();
            IDataReader dr = null;

            // The list is created before the query, so this overload returns an empty list rather
            // than null when the cursor is null or has no rows.
            InsFloorList objInsFloorList = new InsFloorList();
            InsFloor objInsFloor = new InsFloor();
            string strSQL = ""; 

            try
            {
                strSQL = "Select FloorID,RegID,Ins.JurisID,Ins.SortSeqNo,Ins.CreatedPFID,Ins.CreatedDttm,FloorCode,SqFeet,IsIncludeTotal, ";
                strSQL += " Length,Width,Height,FireFlowGPM,ExpA,ExpB,ExpC,ExpD,TotalGPM, CD.Description as FloorDesc , Ins.DeviceDB";
                strSQL += " from Insfloor Ins  ";
                // The Coded match requires the same JurisID and trims both code values, so it
                // finds the same descriptions as SelectFloor.
                strSQL += " Left outer join Coded CD on CD.CodeID=5712 and trim(Ins.FloorCode)= trim(CD.CodeValue) and Ins.JurisID = Cd.JurisID ";
                strSQL = strSQL + "where RegID =  " + RegID.ToString() + " and Ins.JurisID= " + JurisID.ToString();


                // This DALUtil is not closed by this method.
                dr = objDAL.GetCursor(strSQL);

                if (dr != null)
                {

                    while (dr.Read())
                    {

                       objInsFloor = new InsFloor();
                        // Convert.* is used instead of typed getters, so any column type
                        // convertible to the target (for example a decimal SqFeet into Int32) is
                        // accepted.
                        if (DALUtil.IsValueNull(dr.GetValue(0)))
                            objInsFloor.FloorID = Convert.ToInt64(dr.GetValue(0));
                        if (DALUtil.IsValueNull(dr.GetValue(1)))
                            objInsFloor.RegID = Convert.ToInt64(dr.GetValue(1));
                        if (DALUtil.IsValueNull(dr.GetValue(2)))
                            objInsFloor.JurisID = Convert.ToInt32(dr.GetValue(2));
                        if (DALUtil.IsValueNull(dr.GetValue(3)))
                            objInsFloor.SortSeqNo = Convert.ToInt16(dr.GetValue(3));
                        if (DALUtil.IsValueNull(dr.GetValue(4)))
                            objInsFloor.CreatedPFID = Convert.ToInt64(dr.GetValue(4));
                        if (DALUtil.IsValueNull(dr.GetValue(5)))
                            objInsFloor.CreatedDttm = Convert.ToDateTime(dr.GetValue(5));
                        if (DALUtil.IsValueNull(dr.GetValue(6)))
                            objInsFloor.FloorCode = dr.GetValue(6).ToString();
                        if (DALUtil.IsValueNull(dr.GetValue(7)))
                            objInsFloor.SqFeet = Convert.ToInt32(dr.GetValue(7));
                        if (DALUtil.IsValueNull(dr.GetValue(8)))
                            objInsFloor.IsIncludeTotal = Convert.ToInt16(dr.GetValue(8));
                        if (DALUtil.IsValueNull(dr.GetValue(9)))
                            objInsFloor.Length = Convert.ToInt32(dr.GetValue(9));
                        if (DALUtil.IsValueNull(dr.GetValue(10)))
                            objInsFloor.Width = Convert.ToInt32(dr.GetValue(10));
                        if (DALUtil.IsValueNull(dr.GetValue(11)))
                            objInsFloor.Height = Convert.ToInt32(dr.GetValue(11));
                        if (DALUtil.IsValueNull(dr.GetValue(12)))
                            objInsFloor.FireFlowGPM = Convert.ToInt32(dr.GetValue(12));
                        if (DALUtil.IsValueNull(dr.GetValue(13)))
                            objInsFloor.ExpA = Convert.ToInt32(dr.GetValue(13));
                        if (DALUtil.IsValueNull(dr.GetValue(14)))
                            objInsFloor.ExpB = Convert.ToInt32(dr.GetValue(14));
                        if (DALUtil.IsValueNull(dr.GetValue(15)))
                            objInsFloor.ExpC = Convert.ToInt32(dr.GetValue(15));
                        if (DALUtil.IsValueNull(dr.GetValue(16)))
                            objInsFloor.ExpD = Convert.ToInt32(dr.GetValue(16));
                        if (DALUtil.IsValueNull(dr.GetValue(17)))
                            objInsFloor.TotalGPM = Convert.ToInt32(dr.GetValue(17));
                        // Column 18 is the joined description; it is null and left unset when no
                        // Coded row matched.
                        if (DALUtil.IsValueNull(dr.GetValue(18)))
                            objInsFloor.FloorDescr = dr.GetValue(18).ToString();
                        // DeviceDB comes last at index 19, after the joined description, unlike
                        // the RegID-only overload where it is index 18.
                        if (DALUtil.IsValueNull(dr.GetValue(19)))
                            objInsFloor.IsDeviceDB = Convert.ToInt16(dr.GetValue(19));

                        objInsFloorList.Add(objInsFloor);

                    }


                }
                // The reader is closed only in the UseGlobalConnection case.
                if (objDAL.UseGlobalConnection && !dr.IsClosed)
                    dr.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            
            // Always a list object, possibly empty, never null.
            return objInsFloorList;
        }

        /// <summary>
        /// Returns floors for a RegID in any jurisdiction, restricted to rows whose DeviceDB is
        /// greater than zero. There is no code description, and the list is null when the cursor is
        /// null.
        /// </summary>
        public List<InsFloor> SelectRegInsFloorList(long RegID)
        {
            DALUtil objDAL = new DALUtil();
            IDataReader dr = null;

            // Left null until a cursor exists, so callers must check for null as well as for an
            // empty list.
            List<InsFloor> objInsFloorList = null ;
            InsFloor objInsFloor = new InsFloor();
            string strSQL = "";


            try
            {
                strSQL = "Select FloorID,RegID,JurisID,SortSeqNo,CreatedPFID,CreatedDttm,FloorCode,SqFeet,IsIncludeTotal, ";
                strSQL += " Length,Width,Height,FireFlowGPM,ExpA,ExpB,ExpC,ExpD,TotalGPM, DeviceDB";
                strSQL += " from Insfloor ";
                // Rows whose DeviceDB is zero, negative or null fail the > 0 test and are
                // excluded.
                strSQL = strSQL + " where RegID = " + RegID.ToString() + " and  DeviceDB > 0 ";


                dr = objDAL.GetCursor(strSQL);

                if (dr != null)
                {
                    objInsFloorList = new List<InsFloor>();
                    while (dr.Read())
                    {

                        objInsFloor = new InsFloor();
                        if (DALUtil.IsValueNull(dr.GetValue(0)))
                            objInsFloor.FloorID = Convert.ToInt64(dr.GetValue(0));
                        if (DALUtil.IsValueNull(dr.GetValue(1)))
                            objInsFloor.RegID = Convert.ToInt64(dr.GetValue(1));
                        if (DALUtil.IsValueNull(dr.GetValue(2)))
                            objInsFloor.JurisID = Convert.ToInt32(dr.GetValue(2));
                        if (DALUtil.IsValueNull(dr.GetValue(3)))
                            objInsFloor.SortSeqNo = Convert.ToInt16(dr.GetValue(3));
                        if (DALUtil.IsValueNull(dr.GetValue(4)))
                            objInsFloor.CreatedPFID = Convert.ToInt64(dr.GetValue(4));
                        if (DALUtil.IsValueNull(dr.GetValue(5)))
                            objInsFloor.CreatedDttm = Convert.ToDateTime(dr.GetValue(5));
                        if (DALUtil.IsValueNull(dr.GetValue(6)))
                            objInsFloor.FloorCode = dr.GetValue(6).ToString();
                        if (DALUtil.IsValueNull(dr.GetValue(7)))
                            objInsFloor.SqFeet = Convert.ToInt32(dr.GetValue(7));
                        if (DALUtil.IsValueNull(dr.GetValue(8)))
                            objInsFloor.IsIncludeTotal = Convert.ToInt16(dr.GetValue(8));
                        if (DALUtil.IsValueNull(dr.GetValue(9)))
                            objInsFloor.Length = Convert.ToInt32(dr.GetValue(9));
                        if (DALUtil.IsValueNull(dr.GetValue(10)))
                            objInsFloor.Width = Convert.ToInt32(dr.GetValue(10));
                        if (DALUtil.IsValueNull(dr.GetValue(11)))
                            objInsFloor.Height = Convert.ToInt32(dr.GetValue(11));
                        if (DALUtil.IsValueNull(dr.GetValue(12)))
                            objInsFloor.FireFlowGPM = Convert.ToInt32(dr.GetValue(12));
                        if (DALUtil.IsValueNull(dr.GetValue(13)))
                            objInsFloor.ExpA = Convert.ToInt32(dr.GetValue(13));
                        if (DALUtil.IsValueNull(dr.GetValue(14)))
                            objInsFloor.ExpB = Convert.ToInt32(dr.GetValue(14));
                        if (DALUtil.IsValueNull(dr.GetValue(15)))
                            objInsFloor.ExpC = Convert.ToInt32(dr.GetValue(15));
                        if (DALUtil.IsValueNull(dr.GetValue(16)))
                            objInsFloor.ExpD = Convert.ToInt32(dr.GetValue(16));
                        if (DALUtil.IsValueNull(dr.GetValue(17)))
                            objInsFloor.TotalGPM = Convert.ToInt32(dr.GetValue(17));
                        // DeviceDB is read with the typed GetInt16, so the column must be returned
                        // as a 16-bit integer or the read fails, unlike the Convert-based reads
                        // above it.
                        if (DALUtil.IsValueNull(dr.GetValue(18)))
                            objInsFloor.IsDeviceDB = dr.GetInt16(18);
                        objInsFloorList.Add(objInsFloor);

                    }
                }
                if (objDAL.UseGlobalConnection && !dr.IsClosed)
                    dr.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            
            // Null only if GetCursor returned null; otherwise a list that may be empty.
            return objInsFloorList;
        }

        /// <summary>
        /// Writes only ExpA–ExpD and TotalGPM for one floor, using its own DALUtil, which is closed
        /// in finally whether or not the update succeeds.
        /// </summary>
        public void UpdateExp(InsFloor objInsFloor)
        {
            DALUtil objDAL = new DALUtil();
            try
            {
                DALParamList objDALParamList = new DALParamList();
                objDALParamList.Add("ExpA", objInsFloor.ExpA, objInsFloor.ExpAIsNull);
                objDALParamList.Add("ExpB", objInsFloor.ExpB, objInsFloor.ExpBIsNull);
                objDALParamList.Add("ExpC", objInsFloor.ExpC, objInsFloor.ExpCIsNull);
                objDALParamList.Add("ExpD", objInsFloor.ExpD, objInsFloor.ExpDIsNull);
                objDALParamList.Add("TotalGPM", objInsFloor.TotalGPM, objInsFloor.TotalGPMIsNull);
                DALWhereList objDALWhereList = new DALWhereList();

                // The update targets the row by FloorID; each value honours its IsNull flag as in
                // Insert.
                objDALWhereList.Add("FloorID", Operator.EQ, objInsFloor.FloorID);
                objDAL.Update("InsFloor", objDALParamList, objDALWhereList);
            }
            catch (ZENDATROException exp)
            {
                throw exp;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Closing here is the only cleanup; any exception from Update has already been
                // rethrown above.
                objDAL.Close();
            }
        }
		
		#endregion "Functions"
    }
}
