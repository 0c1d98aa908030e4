/*
 * Moves HazMat records between the HazMat object and the HazMat table, and runs the lookups used
 * by search, paging and flag screens. Insert, DeviceInsert, Update and Delete take the caller's
 * DALUtil by ref, so each write runs on whatever connection that object holds; the read and lookup
 * methods each create their own DALUtil. Read methods copy reader columns into HazMat objects by
 * ordinal, so a select list and the ordinals that read it must always change together. Text that
 * goes into hand-built SQL first passes through EscapeSqlValue. GetChemicalName pages through rows
 * 50 at a time, and GetMaxIndexChemicalName gives the row count that bounds that paging.
 */
using System;
using System.Data;
using System.Data.Common;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using System.Text;
using ZENDATRO.Phoenix.Object.Inspection;
 


namespace RemoteInspection.DB
{
    /// <summary>
    /// Holds no fields, so instances share no state; each call works only from its arguments and
    /// the DALUtil it is given or creates.
    /// </summary>
    public class HazMatDB
    {
        #region variable declaration and constructor

        public HazMatDB()
	    {
	
	    }
        #endregion

        #region Insert,update and delete

        public void Insert(ref Belrinia.Global.Device.DAL.DALUtil objDAL,HazMat objHazMat)
	     {
		     try 
		     {
			    // Each column is added as name, value and the matching IsNull flag from objHazMat.
			    // The HazMatID must already be set by the caller, because this method, unlike
			    // DeviceInsert, does not assign one.
			    DALParamList objParamList = new DALParamList();
                 objParamList.Add("HazMatID", objHazMat.HazMatID, objHazMat.HazMatIDIsNull);
			     objParamList.Add("JurisID", objHazMat.JurisID, objHazMat.JurisIDIsNull);
			     objParamList.Add("ChemicalGuide", objHazMat.ChemicalGuide, objHazMat.ChemicalGuideIsNull);
			     objParamList.Add("ChemicalName", objHazMat.ChemicalName, objHazMat.ChemicalNameIsNull);
			     objParamList.Add("CASNo", objHazMat.CASNo, objHazMat.CASNoIsNull);
			     objParamList.Add("RTECSNo", objHazMat.RTECSNo, objHazMat.RTECSNoIsNull);
			     objParamList.Add("DotID", objHazMat.DotID, objHazMat.DotIDIsNull);
			     objParamList.Add("DotGuide", objHazMat.DotGuide, objHazMat.DotGuideIsNull);
			     objParamList.Add("Cmt", objHazMat.Cmt, objHazMat.CmtIsNull);
			     objParamList.Add("CreatedPFID", objHazMat.CreatedPFID, objHazMat.CreatedPFIDIsNull);
			     // CreatedDttm comes from the local clock at the moment of the call, not from
			     // objHazMat, so any CreatedDttm the caller put on the object is ignored.
			     objParamList.Add("CreatedDttm", DateTime.Now, Belrinia.Global.Device.DAL.DALDBType.DateTime, 0);
			     objParamList.Add("Custom1", objHazMat.Custom1, objHazMat.Custom1IsNull);
			     objParamList.Add("Custom2", objHazMat.Custom2, objHazMat.Custom2IsNull);
			     objParamList.Add("CameoLink", objHazMat.CameoLink, objHazMat.CameoLinkIsNull);
                 objParamList.Add("IsSystem", objHazMat.IsSystem, objHazMat.IsSystemIsNull);

			     // Writes one row to the HazMat table through the caller's DALUtil.
			     objDAL.Insert("HazMat", objParamList);
		     }
		     catch (Belrinia.Global.Device.ZENDATROException exp)
		     {
			     throw exp;
		     }
		     catch(Exception exp)
		     {
			     throw exp;
		     }
	     }




	    /**************************** Update **********************************************

	    Function name	:	Update
	    Description		:    To update HazMat 
	    Return Type		:	None
	    Argument		:	objDAL, objHazMat

	**************************************************************************************/

	    public void Update(ref Belrinia.Global.Device.DAL.DALUtil objDAL,HazMat objHazMat)
	    {
		    try 
		    {
			    // The same column set as Insert, except that CreatedPFID and CreatedDttm are left
			    // out, so an update keeps the creation values already stored.
			    DALParamList objParamList = new DALParamList();
                objParamList.Add("HazMatID", objHazMat.HazMatID, objHazMat.HazMatIDIsNull);
			    objParamList.Add("JurisID", objHazMat.JurisID, objHazMat.JurisIDIsNull);
			    objParamList.Add("ChemicalGuide", objHazMat.ChemicalGuide, objHazMat.ChemicalGuideIsNull);
			    objParamList.Add("ChemicalName", objHazMat.ChemicalName, objHazMat.ChemicalNameIsNull);
			    objParamList.Add("CASNo", objHazMat.CASNo, objHazMat.CASNoIsNull);
			    objParamList.Add("RTECSNo", objHazMat.RTECSNo, objHazMat.RTECSNoIsNull);
			    objParamList.Add("DotID", objHazMat.DotID, objHazMat.DotIDIsNull);
			    objParamList.Add("DotGuide", objHazMat.DotGuide, objHazMat.DotGuideIsNull);
			    objParamList.Add("Cmt", objHazMat.Cmt, objHazMat.CmtIsNull);
			    // ModifiedDttm is stamped from the local clock at call time, whatever the object
			    // carries.
			    objParamList.Add("ModifiedDttm", DateTime.Now, Belrinia.Global.Device.DAL.DALDBType.DateTime, 0);
			    objParamList.Add("Custom1", objHazMat.Custom1, objHazMat.Custom1IsNull);
			    objParamList.Add("Custom2", objHazMat.Custom2, objHazMat.Custom2IsNull);
			    objParamList.Add("CameoLink", objHazMat.CameoLink, objHazMat.CameoLinkIsNull);
                objParamList.Add("IsSystem", objHazMat.IsSystem, objHazMat.IsSystemIsNull);

			    // The row is picked by HazMatID alone; if no row has that ID the update changes
			    // nothing. HazMatID is also in the SET list, but with the same value, so the key
			    // stays the same.
			    DALWhereList objWhereList = new DALWhereList();
                objWhereList.Add("HazMatID", Belrinia.Global.Device.DAL.Operator.EQ, objHazMat.HazMatID);

			    objDAL.Update("HazMat", objParamList, objWhereList);		
		    }
		    catch (Belrinia.Global.Device.ZENDATROException exp)
		    {
			    throw exp;
		    }
		    catch(Exception exp)
		    {
			    throw exp;
		    }
	    }




	    /**************************** DeviceInsert *******************************************

	    Function name	:	DeviceInsert
	    Description		:    To insert HazMat
	    Return Type		:	long
	    Argument		:	objDAL, objHazMat

	**************************************************************************************/

	    public long DeviceInsert(ref Belrinia.Global.Device.DAL.DALUtil objDAL,HazMat objHazMat)
	     {
		     try 
		     {
			     DALParamList objParamList = new DALParamList();
                 // Assigns the new HazMatID before any parameter is built. JurisID must already be
                 // set, since it keys the counter. Passing the same objDAL lets the counter read
                 // and the insert share one DALUtil.
                 objHazMat.HazMatID = ZENDATRO.Global.Helper.ZENDATROCounter.GetCounterID(objHazMat.JurisID, ref objDAL);

                 objParamList.Add("HazMatID", objHazMat.HazMatID, objHazMat.HazMatIDIsNull);
			     objParamList.Add("JurisID", objHazMat.JurisID, objHazMat.JurisIDIsNull);
			     objParamList.Add("ChemicalGuide", objHazMat.ChemicalGuide, objHazMat.ChemicalGuideIsNull);
			     objParamList.Add("ChemicalName", objHazMat.ChemicalName, objHazMat.ChemicalNameIsNull);
			     objParamList.Add("CASNo", objHazMat.CASNo, objHazMat.CASNoIsNull);
			     objParamList.Add("RTECSNo", objHazMat.RTECSNo, objHazMat.RTECSNoIsNull);
			     objParamList.Add("DotID", objHazMat.DotID, objHazMat.DotIDIsNull);
			     objParamList.Add("DotGuide", objHazMat.DotGuide, objHazMat.DotGuideIsNull);
			     objParamList.Add("Cmt", objHazMat.Cmt, objHazMat.CmtIsNull);
			     objParamList.Add("CreatedPFID", objHazMat.CreatedPFID, objHazMat.CreatedPFIDIsNull);
			     objParamList.Add("CreatedDttm", DateTime.Now, Belrinia.Global.Device.DAL.DALDBType.DateTime, 0);
			     objParamList.Add("Custom1", objHazMat.Custom1, objHazMat.Custom1IsNull);
			     objParamList.Add("Custom2", objHazMat.Custom2, objHazMat.Custom2IsNull);
			     objParamList.Add("CameoLink", objHazMat.CameoLink, objHazMat.CameoLinkIsNull);
                 objParamList.Add("IsSystem", objHazMat.IsSystem, objHazMat.IsSystemIsNull);

			     // Apart from the generated ID, the columns and the CreatedDttm stamp match
			     // Insert.
			     objDAL.Insert("HazMat", objParamList);

		     }
		     catch (Belrinia.Global.Device.ZENDATROException exp)
		     {
			     throw exp;
		     }
		     catch(Exception exp)
		     {
			     throw exp;
		     }
            // Reached only when the insert did not throw; returns the ID that was generated and
            // written, which the caller can keep for later Update or Delete calls.
            return objHazMat.HazMatID;
	     }







        /// <summary>
        /// 
        /// To delete HazMat
        /// 
        /// </summary>
        /// <returns>None</returns>

        public void Delete(ref Belrinia.Global.Device.DAL.DALUtil objDAL,long HazMatID)
        {
            try
            {
                // Removes every HazMat row with this ID, through the caller's DALUtil. Only the
                // HazMat table is touched here.
                DALWhereList objWhereList = new DALWhereList();
                objWhereList.Add("HazMatID", Belrinia.Global.Device.DAL.Operator.EQ, HazMatID);
                objDAL.Delete("HazMat", objWhereList);
            }

            catch (Belrinia.Global.Device.ZENDATROException exp)
            {
                throw exp;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        #endregion

        #region select methods
        public HazMat Select(long HazMatID)
        {
            // Holds only the column list, not a full statement. Its order fixes the ordinals 0 to
            // 16 read below.
            string strSQL = "HazMatID, JurisID, ChemicalGuide, ChemicalName, CASNo, RTECSNo, DotID, DotGuide, Cmt, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm, Custom1, Custom2, CameoLink,IsSystem";

            IDataReader iReader = null;
            HazMat objHazMat = null;
            try
            {
                // Uses a fresh DALUtil rather than a caller's, so this read does not join any
                // connection the caller holds.
                DALUtil objDAL = new DALUtil();
                DALWhereList objWhereList = new DALWhereList();
                objWhereList.Add("HazMatID", Belrinia.Global.Device.DAL.Operator.EQ, HazMatID);

                iReader = objDAL.GetCursor("HazMat", strSQL, objWhereList);

                if (iReader != null)
                {
                    // Only the first row is read, as HazMatID is matched with EQ. When no row
                    // matches, objHazMat stays null and null is returned.
                    if (iReader.Read())
                    {
                        objHazMat = new HazMat();
                        // Each column is copied only when it is not DBNull, so a NULL column
                        // leaves that property as the new HazMat had it.
                        if (!iReader.IsDBNull(0))
                            objHazMat.HazMatID = iReader.GetInt64(0);
                        if (!iReader.IsDBNull(1))
                            objHazMat.JurisID = iReader.GetInt32(1);
                        if (!iReader.IsDBNull(2))
                            objHazMat.ChemicalGuide = iReader.GetString(2);
                        if (!iReader.IsDBNull(3))
                            objHazMat.ChemicalName = iReader.GetString(3);
                        if (!iReader.IsDBNull(4))
                            objHazMat.CASNo = iReader.GetString(4);
                        if (!iReader.IsDBNull(5))
                            objHazMat.RTECSNo = iReader.GetString(5);
                        if (!iReader.IsDBNull(6))
                            objHazMat.DotID = iReader.GetString(6);
                        if (!iReader.IsDBNull(7))
                            objHazMat.DotGuide = iReader.GetString(7);
                        if (!iReader.IsDBNull(8))
                            objHazMat.Cmt = iReader.GetString(8);
                        if (!iReader.IsDBNull(9))
                            objHazMat.CreatedPFID = iReader.GetInt64(9);
                        if (!iReader.IsDBNull(10))
                            objHazMat.CreatedDttm = iReader.GetDateTime(10);
                        if (!iReader.IsDBNull(11))
                            objHazMat.ModifiedPFID = iReader.GetInt64(11);
                        if (!iReader.IsDBNull(12))
                            objHazMat.ModifiedDttm = iReader.GetDateTime(12);
                        if (!iReader.IsDBNull(13))
                            objHazMat.Custom1 = iReader.GetString(13);
                        if (!iReader.IsDBNull(14))
                            objHazMat.Custom2 = iReader.GetString(14);
                        if (!iReader.IsDBNull(15))
                            objHazMat.CameoLink = iReader.GetString(15);
                        // IsSystem is read as a 16-bit integer, and Insert and Update write the
                        // same property back.
                        if (!iReader.IsDBNull(16))
                            objHazMat.IsSystem = iReader.GetInt16(16);
                    }
                }

                // Closes the reader once the single row has been copied.
                if (!iReader.IsClosed)
                {
                    iReader.Close();
                }

            }

            catch (Belrinia.Global.Device.ZENDATROException exp)
            {
                throw exp;
            }
            catch (Exception exp)
            {
                throw exp;
            }
            return objHazMat;
        }
        #endregion

        #region other methods
        #region EscapeSqlValue
        /// <summary>
        /// Doubles single quotes so a value can be placed inside a quoted SQL literal
        /// </summary>
        /// <param name="value">The value to escape</param>
        /// <returns>The escaped value, or null when value is null</returns>
        private static string EscapeSqlValue(string value)
        {
            // A null input stays null. When it is then concatenated into SQL, C# treats null as an
            // empty string, so the literal becomes empty quotes.
            if (value == null)
            {
                return null;
            }
            // Doubling quotes keeps the value inside its literal; for example O'Brien becomes
            // O''Brien, which the database reads back as O'Brien.
            return value.Replace("'", "''");
        }
        #endregion
        #region SearchWhereClause
        /// <summary>
        /// Builds the where clause when the SearchRecords page is used with HazMat paramaters
        /// </summary>
        /// <param name="strSQL">The where clause string that will be built</param>
        /// <param name="objHazMat">The parameter object built by the SearchRecords page for HazMat</param>
        public void SearchWhereClause(ref string strSQL, HazMat objHazMat)
        {
            // Each clause begins with And, so strSQL must already end in a WHERE with at least one
            // condition. Only fields that are neither null nor empty add a filter; with all of
            // them empty, only the Order By is appended.
            if ((objHazMat.ChemicalGuide != null) && (objHazMat.ChemicalGuide != ""))
            {
                // A prefix match: ChemicalGuide "12" becomes like '12%', matching 12, 120, 12A and
                // so on. Only quotes are doubled, so a % or _ in the value keeps its LIKE meaning.
                strSQL = strSQL + " And  ChemicalGuide  like  '" + EscapeSqlValue(objHazMat.ChemicalGuide) + "%'";
            }
            if ((objHazMat.ChemicalName != null) && (objHazMat.ChemicalName != ""))
            {
                strSQL = strSQL + " And  ChemicalName  like  '" + EscapeSqlValue(objHazMat.ChemicalName) + "%'";
            }
            if ((objHazMat.CASNo != null) && (objHazMat.CASNo != ""))
            {
                strSQL = strSQL + " And  CASNo  like  '" + EscapeSqlValue(objHazMat.CASNo) + "%'";
            }
            if ((objHazMat.RTECSNo != null) && (objHazMat.RTECSNo != ""))
            {
                strSQL = strSQL + " And  RTECSNo like '" + EscapeSqlValue(objHazMat.RTECSNo) + "%'";
            }
            if ((objHazMat.DotID != null) && (objHazMat.DotID != ""))
            {
                strSQL = strSQL + " And  DotID like '" + EscapeSqlValue(objHazMat.DotID) + "%'";
            }
            if ((objHazMat.DotGuide != null) && (objHazMat.DotGuide != ""))
            {
                strSQL = strSQL + " And  DotGuide like '" + EscapeSqlValue(objHazMat.DotGuide) + "%'";
            }
            if ((objHazMat.CameoLink != null) && (objHazMat.CameoLink != ""))
            {
                strSQL = strSQL + " And  CameoLink  like  '" + EscapeSqlValue(objHazMat.CameoLink) + "%'";
            }
            // Appended last, so the caller cannot add further conditions to strSQL after this
            // call.
            strSQL = strSQL + " Order By ChemicalGuide ";
        }
        #endregion
        #region IsChemicalExist
        /// <summary>
        /// Returns true if the chemical already exists
        /// 
        /// </summary>
        /// <param name="ChemicalName">The chemical name</param>
        /// <returns>True or False</returns>
        public bool IsChemicalExist(string ChemicalName, int JurisID)
        {
            try
            {
                DALUtil objDAL = new DALUtil();

                string strSQL = "";
                // Checks the GcHazMatFlag table, not HazMat, for an exact ChemicalName match among
                // rows whose devicedb is not 3. The JurisID argument plays no part in the query.
                strSQL = " Select ChemicalName from GcHazMatFlag where ChemicalName = '" + EscapeSqlValue(ChemicalName) + "' and devicedb!=3";
                try
                {
                    object objRes = null;
                    objRes = objDAL.GetUniq(strSQL);
                    // Any non-null scalar from GetUniq counts as a match; a missing row or a NULL
                    // value both give false.
                    if (objRes == null || objRes == DBNull.Value)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                       
                    }
                }
                catch (Exception exp)
                {
                    throw exp;
                }
                finally
                {
                    // The DALUtil is closed only when UseGlobalConnection is set, and the finally
                    // block runs after either return.
                    if (objDAL.UseGlobalConnection)
                    {
                        objDAL.Close();
                    }
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        #endregion

        #region GetHazmatFlagID
        /// <summary>
        /// Returns the HazMatFlagID for the given address, or long.MinValue if none exists
        /// 
        /// </summary>
        /// <returns>The HazMatFlagID</returns>
        public long GetHazmatFlagIDForRemarks(long StreetID, int JurisID, string Premise,string AptNo,string Location)
        {
            try
            {
                DALUtil objDAL = new DALUtil();

                string strSQL = "";
                // Sentinel returned when no flag row matches. Callers must compare against
                // long.MinValue, not zero or null.
                long lvalue = long.MinValue;
                // Chooses between two queries. A non-empty AptNo must match exactly; a null or
                // empty AptNo matches rows whose AptNo is NULL or empty. Without this, an address
                // with no apartment would never match a stored empty or NULL value.
                if (!string.IsNullOrEmpty(AptNo))
                {
                    // StreetID and JurisID are numbers and are written unquoted. Premise, AptNo
                    // and Location are escaped text compared for exact equality, and GcType is
                    // fixed at 1.
                    strSQL = " Select HazMatFlagID from GcHazMatFlag where StreetID=" + StreetID.ToString() + " and JurisID=" + JurisID.ToString() + " and Premise='" + EscapeSqlValue(Premise) + "' and AptNo='"+EscapeSqlValue(AptNo)+"' and Location = '"+EscapeSqlValue(Location)+"' and GcType= 1";
                }
                else
                {
                    strSQL = " Select HazMatFlagID from GcHazMatFlag where StreetID=" + StreetID.ToString() + " and JurisID=" + JurisID.ToString() + " and Premise='" + EscapeSqlValue(Premise) + "' and (AptNo is null or AptNo ='') and Location = '" + EscapeSqlValue(Location) + "' and GcType= 1";
                }
                try
                {
                    object objRes = null;
                    objRes = objDAL.GetUniq(strSQL);
                    if (objRes == null || objRes == DBNull.Value)
                    {
                        return lvalue;
                    }
                    else
                    {
                        // GetUniq returns an object, so Convert.ToInt64 turns the HazMatFlagID
                        // into a long whatever numeric type the provider uses.
                        return (Convert.ToInt64(objRes));

                    }
                }
                catch (Exception exp)
                {
                    throw exp;
                }
                finally
                {
                    // As in IsChemicalExist, the close runs only when UseGlobalConnection is set,
                    // on both the found and the not-found path.
                    if (objDAL.UseGlobalConnection)
                    {
                        objDAL.Close();
                    }
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        #endregion
        #region For lazy loading functionality
        public HazmatList GetChemicalName(string SearchText, int JurisID,int Index)
        {
            Belrinia.Global.Device.DAL.DALUtil objDAL = new Belrinia.Global.Device.DAL.DALUtil();
            IDataReader iReader = null;
            HazMat objHazMat = null;
            HazmatList objHazMatList = null;
            // Index is a 1-based row position. OFFSET is Index minus 1, so Index 1 reads rows 1 to
            // 50 and Index 51 reads rows 51 to 100 in descending DotID order. Callers must pass
            // Index of 1 or more, and SearchText is not used in the query.
            StringBuilder strSQL = new StringBuilder("select HazMatID,JurisID,ChemicalGuide,ChemicalName,CASNo,RTECSNo,DotID,DotGuide,Cmt, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm, Custom1, Custom2, CameoLink,IsSystem from Hazmat where JurisID='" + JurisID.ToString() + "' order by DotID desc LIMIT 50 OFFSET " + (Index - 1).ToString());
            try
            {
                iReader = objDAL.GetCursor(strSQL.ToString());
                if (iReader != null)
                {
                    // The list is created only when a reader comes back. With no reader the method
                    // returns null; with a reader but no rows it returns an empty list.
                    objHazMatList = new HazmatList();

                    while (iReader.Read())
                    {

                        objHazMat = new HazMat();

                        if (!iReader.IsDBNull(0))
                            objHazMat.HazMatID = iReader.GetInt64(0);

                        if (!iReader.IsDBNull(1))
                            objHazMat.JurisID = iReader.GetInt32(1);

                        if (!iReader.IsDBNull(2))
                            objHazMat.ChemicalGuide = iReader.GetString(2);

                        if (!iReader.IsDBNull(3))
                            objHazMat.ChemicalName = iReader.GetString(3);

                        if (!iReader.IsDBNull(4))
                            objHazMat.CASNo = iReader.GetString(4);

                        if (!iReader.IsDBNull(5))
                            objHazMat.RTECSNo = iReader.GetString(5);

                        if (!iReader.IsDBNull(6))
                            objHazMat.DotID = iReader.GetString(6);

                        if (!iReader.IsDBNull(7))
                            objHazMat.DotGuide = iReader.GetString(7);

                        if (!iReader.IsDBNull(8))
                            objHazMat.Cmt = iReader.GetString(8);

                        // CreatedDttm (ordinal 10) and ModifiedDttm (ordinal 12) are selected but
                        // not copied, so objects from this method leave both dates unset.
                        if (!iReader.IsDBNull(9))
                            objHazMat.CreatedPFID = iReader.GetInt64(9);

                        if (!iReader.IsDBNull(11))
                            objHazMat.ModifiedPFID = iReader.GetInt64(11);

                        if (!iReader.IsDBNull(13))
                            objHazMat.Custom1 = iReader.GetString(13);

                        if (!iReader.IsDBNull(14))
                            objHazMat.Custom2 = iReader.GetString(14);

                        if (!iReader.IsDBNull(15))
                            objHazMat.CameoLink = iReader.GetString(15);

                        if (!iReader.IsDBNull(16))
                            objHazMat.IsSystem = iReader.GetInt16(16);

                        // One HazMat per row, added in the query's DotID descending order.
                        objHazMatList.Add(objHazMat);

                    }
                }
                // The reader is closed here only when UseGlobalConnection is set.
                if (objDAL.UseGlobalConnection && !iReader.IsClosed)
                {
                    iReader.Close();
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                // Clears only the local builder reference. The returned list is unaffected.
                strSQL = null;
            }

            return objHazMatList;
        }
        #endregion 
       
          #region For Allocation
        public HazmatList GetChemicalNameforSearch(string SearchText)
        {
            Belrinia.Global.Device.DAL.DALUtil objDAL = new Belrinia.Global.Device.DAL.DALUtil();
            IDataReader iReader = null;
            HazMat objHazMat = null;
            // Created before the query runs, so this method returns an empty list rather than null
            // when there is no reader or no row.
            HazmatList objHazMatList = new HazmatList();
            string strSQL = "";
           
            try
            {
                // Substring match on either ChemicalName or DotID, with the search text escaped
                // and wrapped in % on both sides. There is no JurisID filter, row limit or ORDER
                // BY, so every matching row in Hazmat comes back in the order the database
                // returns.
                strSQL = "select HazMatID,JurisID,ChemicalGuide,ChemicalName,DotID,DotGuide from Hazmat where ChemicalName Like '%" + EscapeSqlValue(SearchText) + "%' or DotID Like '%" + EscapeSqlValue(SearchText) + "%'";
                iReader = objDAL.GetCursor(strSQL.ToString());
                if (iReader != null)
                {
                    // Reads ordinals 0 to 5 against this shorter six-column select list, not the
                    // 17-column layout used by Select and GetChemicalName.
                    while (iReader.Read())
                    {
                        Coded objCoded = new Coded();
                        objHazMat = new HazMat();

                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(iReader.GetValue(0)))
                            objHazMat.HazMatID = iReader.GetInt64(0);

                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(iReader.GetValue(1)))
                            objHazMat.JurisID = iReader.GetInt16(1);

                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(iReader.GetValue(2)))
                            objHazMat.ChemicalGuide = iReader.GetString(2);

                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(iReader.GetValue(3)))
                            objHazMat.ChemicalName = iReader.GetString(3);

                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(iReader.GetValue(4)))
                            objHazMat.DotID = iReader.GetString(4);

                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(iReader.GetValue(5)))
                            objHazMat.DotGuide = iReader.GetString(5);                       

                        // Only the six selected fields are set on each object; the rest stay
                        // unset.
                        objHazMatList.Add(objHazMat);

                    }
                }
                // The close condition is the same as in GetChemicalName.
                if (objDAL.UseGlobalConnection && !iReader.IsClosed)
                {
                    iReader.Close();
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
              strSQL = null;
            }

            return objHazMatList;
        }
        #endregion 

         #region For the records count
        /// <summary>
        /// To fetch len for scroll bar of lazyloading search screens.
        /// </summary>
        /// <param name="JurisID"></param>
        /// <returns></returns>
                 public int GetMaxIndexChemicalName(int JurisID)
        {
            Belrinia.Global.Device.DAL.DALUtil objDAL = new Belrinia.Global.Device.DAL.DALUtil();
            int max = 0;
            IDataReader iReader = null;
            StringBuilder strSQL = null;
            try
            {
                // Counts distinct HazMatIDs for one JurisID. This matches the jurisdiction filter
                // in GetChemicalName, so the count is the highest row position a caller can
                // request there: with 120 rows, Index values 1, 51 and 101 cover them all.
                strSQL = new StringBuilder("select count( distinct HazMatID) from HazMat  where JurisID='" + JurisID.ToString() + "'");
                iReader = objDAL.GetCursor(strSQL.ToString());
                if (iReader != null)
                {
                    // With no reader or no row, max stays 0.
                    if (iReader.Read())
                    {
                        HazMat objHazMat = new HazMat();
                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(iReader.GetValue(0)))
                            max = iReader.GetInt32(0);
                    }

                }
                // Closes the reader under the same UseGlobalConnection condition as the other read
                // methods.
                if (objDAL.UseGlobalConnection && !iReader.IsClosed)
                {
                    iReader.Close();
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                strSQL = null;
            }
            // Returns the count as an int. GetChemicalName uses it to bound the Index values it is
            // given.
            return max;
        }
        #endregion 
        #endregion

    }


}
