/*
 * Reads and writes rows of the InsUtility table through the DALUtil data-access layer, mapping
 * each row to and from an InsUtility object. Insert, DeviceInsert, Update, Delete, DeleteAll and
 * the two-filter list query take the caller's DALUtil by ref, so the caller chooses the connection
 * they run on. Select, GetSquenceNo and the single-argument list query each construct their own
 * DALUtil instead. The two detailed reads join InsUtility to coded, Namevendor and AName to add a
 * type description, company name and business code, and every read builds its SQL by formatting
 * numeric IDs into the text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

using Belrinia.Global.Device.DAL;
using Belrinia.Global.Device;
using ZENDATRO.Phoenix.Object.Inspection;
using ZENDATRO.Global.Helper;

namespace RemoteInspection.DB
{
    public class InsUtilityDB
    {
        public InsUtilityDB()
        {

        }

        /// <summary>
        /// Writes a new row using the UtilityID already on objInsUtility; unlike DeviceInsert, no
        /// ID is generated here. Each nullable column is passed with its IsNull flag, while
        /// CreatedPFID and ModifiedPFID are passed without one.
        /// </summary>
        public void Insert(ref DALUtil objDAL, InsUtility objInsUtility )
        {
            try
            {
                DALParamList paramList = new DALParamList();
                paramList.Add("UtilityID", objInsUtility.UtilityID , objInsUtility.UtilityIDIsNull);               
                paramList.Add("RegID", objInsUtility.RegID, objInsUtility.RegIDIsNull);
                paramList.Add("JurisID", objInsUtility.JurisID, objInsUtility.JurisIDIsNull);
                paramList.Add("SeqNo", objInsUtility.SeqNo, objInsUtility.SeqNoIsNull);
                paramList.Add("UtilityType", objInsUtility.UtilityType, objInsUtility.UtilityTypeIsNull);
                paramList.Add("CompanyID", objInsUtility.CompanyID , objInsUtility.CompanyIDIsNull);   
                // The company description column takes SCompanyDescr but is governed by
                // CompanyIDIsNull, so it is written on the same condition as CompanyID rather than
                // on a flag of its own.
                paramList.Add("CompanyIDDesc", objInsUtility.SCompanyDescr, objInsUtility.CompanyIDIsNull);
                paramList.Add("Comments", objInsUtility.Comments, objInsUtility.CommentsIsNull);
                paramList.Add("CreatedPFID", objInsUtility.CreatedPFID);
                // Both timestamps come from local DateTime.Now at the moment of the call, not from
                // the object, so any created or modified time set on objInsUtility is not what
                // gets stored.
                paramList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                paramList.Add("ModifiedPFID", objInsUtility.ModifiedPFID);
                paramList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                paramList.Add("Custom1", objInsUtility.Custom1, objInsUtility.Custom1IsNull);
                paramList.Add("Custom2", objInsUtility.Custom2, objInsUtility.Custom2IsNull);
                paramList.Add("DeviceDB", objInsUtility.IsDeviceDB, objInsUtility.IsDeviceDBIsNull);
                objDAL.Insert("InsUtility", paramList); 
            }

            catch (ZENDATROException exc) { throw exc; }
            catch (Exception exc) { throw exc; }
        }
        /// <summary>
        /// Inserts a record created on the device. The ID comes from ZENDATROCounter rather than from
        /// the caller.
        /// </summary>
        public void DeviceInsert(ref DALUtil objDAL , InsUtility objInsUtility)
        {
            try
            {
                DALParamList paramList = new DALParamList();
                // The generated ID is written back onto objInsUtility before the parameter list is
                // built, so after the call the stored row and the caller's object carry the same
                // UtilityID. The counter is fetched through the same objDAL, and UtilityIDIsNull
                // is read after this assignment.
                objInsUtility.UtilityID = ZENDATROCounter.GetCounterID(objInsUtility.JurisID, ref objDAL);
                paramList.Add("UtilityID", objInsUtility.UtilityID, objInsUtility.UtilityIDIsNull);
                paramList.Add("RegID", objInsUtility.RegID, objInsUtility.RegIDIsNull);
                paramList.Add("JurisID", objInsUtility.JurisID, objInsUtility.JurisIDIsNull);
                paramList.Add("SeqNo", objInsUtility.SeqNo, objInsUtility.SeqNoIsNull);
                paramList.Add("UtilityType", objInsUtility.UtilityType, objInsUtility.UtilityTypeIsNull);
                paramList.Add("CompanyID", objInsUtility.CompanyID, objInsUtility.CompanyIDIsNull);
                paramList.Add("CompanyIDDesc", objInsUtility.SCompanyDescr, objInsUtility.CompanyIDIsNull);
                paramList.Add("Comments", objInsUtility.Comments, objInsUtility.CommentsIsNull);
                paramList.Add("CreatedPFID", objInsUtility.CreatedPFID);
                paramList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                paramList.Add("ModifiedPFID", objInsUtility.ModifiedPFID);
                paramList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                paramList.Add("Custom1", objInsUtility.Custom1, objInsUtility.Custom1IsNull);
                paramList.Add("Custom2", objInsUtility.Custom2, objInsUtility.Custom2IsNull);
                paramList.Add("DeviceDB", objInsUtility.IsDeviceDB, objInsUtility.IsDeviceDBIsNull);
                objDAL.Insert("InsUtility", paramList);
            }

            catch (ZENDATROException exc) { throw exc; }
            catch (Exception exc) { throw exc; }
        }


        /// <summary>
        /// Overwrites the row whose UtilityID equals objInsUtility.UtilityID. CreatedPFID,
        /// CreatedDttm and CompanyIDDesc are not in the list, so those columns keep their stored
        /// values, while ModifiedDttm is reset to the current local time. The method returns
        /// nothing, so a caller cannot tell from it whether any row matched.
        /// </summary>
        public void Update( ref DALUtil objDAL , InsUtility objInsUtility)
        {
            try
            {
                DALParamList paramList = new DALParamList();
                paramList.Add("UtilityID", objInsUtility.UtilityID, objInsUtility.UtilityIDIsNull);
                paramList.Add("RegID", objInsUtility.RegID, objInsUtility.RegIDIsNull);
                paramList.Add("JurisID", objInsUtility.JurisID, objInsUtility.JurisIDIsNull);
                paramList.Add("SeqNo", objInsUtility.SeqNo, objInsUtility.SeqNoIsNull);
                paramList.Add("UtilityType", objInsUtility.UtilityType, objInsUtility.UtilityTypeIsNull);
                paramList.Add("CompanyID", objInsUtility.CompanyID, objInsUtility.CompanyIDIsNull);                
                paramList.Add("Comments", objInsUtility.Comments, objInsUtility.CommentsIsNull);
                paramList.Add("ModifiedPFID", objInsUtility.ModifiedPFID);
                paramList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                paramList.Add("Custom1", objInsUtility.Custom1, objInsUtility.Custom1IsNull);
                paramList.Add("Custom2", objInsUtility.Custom2, objInsUtility.Custom2IsNull);
                paramList.Add("DeviceDB", objInsUtility.IsDeviceDB, objInsUtility.IsDeviceDBIsNull);
                DALWhereList wherelist = new DALWhereList();
                // UtilityID appears both in the SET list and in the filter; both come from the
                // same property, so the key written is the key matched and the row's identity does
                // not change.
                wherelist.Add("UtilityID", Operator.EQ, objInsUtility.UtilityID );
                objDAL.Update("InsUtility", paramList, wherelist);
            }
            catch (ZENDATROException exc) { throw exc; }
            catch (Exception exc) { throw exc; }
        }

        /// <summary>
        /// Removes only the row whose UtilityID equals the argument, using an equality test in a
        /// where list on the caller's connection.
        /// </summary>
        public void Delete(ref DALUtil objDAL, long UtilityID)
        {
            try
            {
                DALWhereList wherelist = new DALWhereList();
                wherelist.Add("UtilityID", Operator.EQ, UtilityID);                
                objDAL.Delete("InsUtility", wherelist);
            }
            catch (ZENDATROException exc) { throw exc; }
            catch (Exception exc) { throw exc; }
        }

        public void DeleteAll(ref DALUtil objDAL)
        {
            try
            {                
                // Unlike Delete, this call passes complete SQL text with no WHERE clause, so every
                // row of InsUtility is removed regardless of registration or jurisdiction.
                objDAL.Delete("Delete from InsUtility");
            }
            catch (ZENDATROException exc) { throw exc; }
            catch (Exception exc) { throw exc; }
        }

        /// <summary>
        /// Loads one InsUtility by UtilityID on a DALUtil created here, not on any connection the
        /// caller holds. Returns null when GetCursor returns null or the query yields no row.
        /// </summary>
        public InsUtility Select(long UtilityID )
        {
            // The left outer joins keep the utility row even when no code, vendor or name row
            // matches; the description columns then come back empty. The code join compares
            // trimmed values, so surrounding spaces on UtilityType or codevalue do not stop a
            // match, and AN.SeqNo = 0 limits the name join to that one name entry.
            string cmdSelect = " SELECT" +
            "	UtilityID, RegID, IU.JurisID, IU.SeqNo, UtilityType, CompanyID, IU.Comments,c.Description UtiltyTypeDesc ,AN.FullName ServiceCompDesc,NV.BusinessID SCompanyCode, IU.DeviceDB " +
            "  FROM " +
            "	InsUtility IU LEFT OUTER JOIN coded c on c.CodeID = 4901 and trim(c.codevalue) = trim(IU.UtilityType) and c.JurisID = IU.JurisID" +
            "  LEFT OUTER JOIN Namevendor NV on IU.CompanyID = NV.NameID and IU.JurisID = NV.JurisID" +
            "  LEFT OUTER JOIN AName AN on AN.NameID = NV.NameID and NV.JurisID = An.JurisID and AN.SeqNo = 0" +
            " WHERE UtilityID =" + UtilityID.ToString();
            IDataReader reader = null;
            InsUtility objInsUtility = null;
            try
            {
                DALUtil objDAL = new DALUtil();
                DALWhereList wherelist = new DALWhereList();

                reader = objDAL.GetCursor(cmdSelect);
                if (reader != null && reader.Read())
                {
                    objInsUtility = new InsUtility();
                    // Columns are read by ordinal, so indexes 0 to 10 must stay in step with the
                    // SELECT list above. Each property is set only when DALUtil.IsValueNull
                    // returns true for its column; otherwise it keeps the InsUtility default.
                    if (DALUtil.IsValueNull(reader.GetValue(0)))
                        objInsUtility.UtilityID = Convert.ToInt64(reader.GetValue(0));
                    if (DALUtil.IsValueNull(reader.GetValue(1)))
                        objInsUtility.RegID = Convert.ToInt64(reader.GetValue(1));
                    if (DALUtil.IsValueNull(reader.GetValue(2)))
                        objInsUtility.JurisID = Convert.ToInt32(reader.GetValue(2));
                    if (DALUtil.IsValueNull(reader.GetValue(3)))
                        objInsUtility.SeqNo = Convert.ToInt16(reader.GetValue(3));
                    if (DALUtil.IsValueNull(reader.GetValue(4)))
                        objInsUtility.UtilityType = reader.GetValue(4).ToString();
                    if (DALUtil.IsValueNull(reader.GetValue(5)))
                        objInsUtility.CompanyID = Convert.ToInt64(reader.GetValue(5));
                    // Comments and the type description use the typed GetString, whereas the
                    // company name and business code go through GetValue().ToString().
                    if (DALUtil.IsValueNull(reader.GetValue(6)))
                        objInsUtility.Comments = reader.GetString(6);
                    if (DALUtil.IsValueNull(reader.GetValue(7)))
                        objInsUtility.TypeDescr = reader.GetString(7);
                    if (DALUtil.IsValueNull(reader.GetValue(8)))
                        objInsUtility.SCompanyDescr = reader.GetValue(8).ToString();
                    if (DALUtil.IsValueNull(reader.GetValue(9)))
                        objInsUtility.SCompanyCode = reader.GetValue(9).ToString();
                    if (DALUtil.IsValueNull(reader.GetValue(10)))
                        objInsUtility.IsDeviceDB = Convert.ToInt16(reader.GetValue(10)); 
                }



                // The reader is closed here only when the DAL reports a global connection;
                // otherwise this method leaves it as it is.
                if( objDAL.UseGlobalConnection && !reader.IsClosed)
                    reader.Close();

            }
            catch (ZENDATROException exc) { throw exc; }
            catch (Exception exc) { throw exc; }
            return objInsUtility;
        }

        /// <summary>
        /// Returns every utility for one registration in one jurisdiction, ordered by SeqNo, with
        /// the same joined descriptions as Select, running on the caller's objDAL. The result is
        /// null only when GetCursor returns null; with no matching rows it is an empty list.
        /// </summary>
        public InsUtilityList SelectAllInsUtilityByList( ref DALUtil objDAL , long RegID , int JurisID)
        {
            InsUtilityList objInsUtilityList = null;
            IDataReader reader = null;
            InsUtility objInsUtility = null;
            
            try
            {
                // DISTINCT drops rows identical across all eleven selected columns, such as
                // repeats the joins would produce if several coded rows matched one utility.
                // JurisID filters IU, so a utility stored under another jurisdiction is excluded
                // even with the same RegID.
                string cmdSelect = " SELECT DISTINCT" +
                 "	UtilityID, RegID, IU.JurisID, IU.SeqNo, UtilityType, CompanyID, IU.Comments,c.Description UtiltyTypeDesc ,AN.FullName ServiceCompDesc,NV.BusinessID SCompanyCode ,IU.DeviceDB " +
                 "  FROM " +
                 "	InsUtility IU LEFT OUTER JOIN coded c on c.CodeID = 4901 and trim(c.codevalue) = trim(IU.UtilityType) and c.JurisID = IU.JurisID " +
                 "  LEFT OUTER JOIN Namevendor NV on IU.CompanyID = NV.NameID and IU.JurisID = NV.JurisID" +
                 "  LEFT OUTER JOIN AName AN on AN.NameID = NV.NameID and NV.JurisID = An.JurisID and AN.SeqNo = 0" +
                 " WHERE RegID =" + RegID.ToString() + " AND IU.JurisID = " + JurisID.ToString() + " ORDER BY IU.SeqNo";
                reader = objDAL.GetCursor(cmdSelect);
                objInsUtilityList = null;
                if (reader != null)
                {
                    objInsUtilityList = new InsUtilityList();
                    while (reader.Read())
                    {
                        // A new object is created for each row because the list stores references;
                        // reusing one instance would leave every entry showing the values of the
                        // last row read.
                        objInsUtility = new InsUtility();
                        if (DALUtil.IsValueNull(reader.GetValue(0)))
                            objInsUtility.UtilityID = Convert.ToInt64(reader.GetValue(0));
                        if (DALUtil.IsValueNull(reader.GetValue(1)))
                            objInsUtility.RegID = Convert.ToInt64(reader.GetValue(1));
                        if (DALUtil.IsValueNull(reader.GetValue(2)))
                            objInsUtility.JurisID = Convert.ToInt32(reader.GetValue(2));
                        if (DALUtil.IsValueNull(reader.GetValue(3)))
                            objInsUtility.SeqNo = Convert.ToInt16(reader.GetValue(3));
                        if (DALUtil.IsValueNull(reader.GetValue(4)))
                            objInsUtility.UtilityType = reader.GetValue(4).ToString();
                        if (DALUtil.IsValueNull(reader.GetValue(5)))
                            objInsUtility.CompanyID = Convert.ToInt64(reader.GetValue(5));
                        if (DALUtil.IsValueNull(reader.GetValue(6)))
                            objInsUtility.Comments = reader.GetString(6);
                        if (DALUtil.IsValueNull(reader.GetValue(7)))
                            objInsUtility.TypeDescr = reader.GetString(7);
                        if (DALUtil.IsValueNull(reader.GetValue(8)))
                            objInsUtility.SCompanyDescr = reader.GetValue(8).ToString();
                        if (DALUtil.IsValueNull(reader.GetValue(9)))
                            objInsUtility.SCompanyCode = reader.GetValue(9).ToString();
                        if (DALUtil.IsValueNull(reader.GetValue(10)))
                            objInsUtility.IsDeviceDB = Convert.ToInt16(reader.GetValue(10));

                        // Rows are appended in reader order, so the list follows the ORDER BY on
                        // SeqNo.
                        objInsUtilityList.Add(objInsUtility);
                    }
                }


            }
            catch (ZENDATROException exc) { throw exc; }
            catch (Exception exc) { throw exc; }
            finally
            {
                objInsUtility = null;
                // The finally block runs after success and after an exception, so under a global
                // connection the reader is closed even when mapping a row throws.
                if (objDAL.UseGlobalConnection && reader != null && !reader.IsClosed)
                    reader.Close();
            }
            return objInsUtilityList;
        }

        /// <summary>
        /// Returns the highest SeqNo stored for RegID across all jurisdictions, using a DALUtil
        /// made here. For a registration with rows numbered 1, 2 and 5 it returns 5; it does not
        /// add one, so a caller wanting the next free number has to do that.
        /// </summary>
        public int GetSquenceNo(long RegID)
        {
            DALUtil objDAL = new DALUtil();
            int SeqNo = 0;
            IDataReader reader = null;
            try
            {
                string cmdSelect = "SELECT" +
                "	Max(SeqNo) FROM " +
                "	InsUtility WHERE RegID =" + RegID.ToString();
                reader = objDAL.GetCursor(cmdSelect);
                if (reader != null && reader.Read())
                {
                    InsUtility objInsUtility = new InsUtility();
                    // SeqNo is taken from the aggregate only when DALUtil.IsValueNull returns true
                    // for it; otherwise the initial 0 is returned.
                    if (DALUtil.IsValueNull(reader.GetValue(0)))
                        SeqNo = Convert.ToInt32(reader.GetValue(0)); 
                }



                // As in Select, the reader is closed only when the DAL reports a global
                // connection.
                if (objDAL.UseGlobalConnection && !reader.IsClosed)
                    reader.Close();

            }
            catch (ZENDATROException exc) { throw exc; }
            catch (Exception exc) { throw exc; }
            return SeqNo;
        }

        /// <summary>
        /// Returns the utilities of a registration whose DeviceDB is greater than zero, reading
        /// InsUtility alone on a DALUtil made here. There is no jurisdiction filter, no ordering
        /// and no join, so TypeDescr, SCompanyDescr and SCompanyCode stay unset on every returned
        /// object. Null is returned only when GetCursor returns null; otherwise an empty or filled
        /// list.
        /// </summary>
        public List <InsUtility > SelectAllInsUtilityByList(long RegID)
        {
            DALUtil objDAL = new DALUtil();
            List<InsUtility> objUtilityList = null;
            IDataReader reader = null;
            InsUtility objInsUtil = null;

            try
            {
                // Only eight columns are selected, so the ordinals used below run 0 to 7 and
                // differ from the other list query at Comments onward.
                string cmdSelect = " SELECT" +
                 "	UtilityID, RegID, JurisID, SeqNo, UtilityType, CompanyID, Comments,DeviceDB " +
                 "  FROM " +
                 "	InsUtility  WHERE RegID =" + RegID.ToString() + " AND DeviceDB > 0 ";
                reader = objDAL.GetCursor(cmdSelect);
                objUtilityList = null;
                if (reader != null)
                {
                    objUtilityList = new List<InsUtility>();
                    while (reader.Read())
                    {
                        objInsUtil = new InsUtility();
                        if (DALUtil.IsValueNull(reader.GetValue(0)))
                            objInsUtil.UtilityID = Convert.ToInt64(reader.GetValue(0));
                        if (DALUtil.IsValueNull(reader.GetValue(1)))
                            objInsUtil.RegID = Convert.ToInt64(reader.GetValue(1));
                        if (DALUtil.IsValueNull(reader.GetValue(2)))
                            objInsUtil.JurisID = Convert.ToInt32(reader.GetValue(2));
                        if (DALUtil.IsValueNull(reader.GetValue(3)))
                            objInsUtil.SeqNo = Convert.ToInt16(reader.GetValue(3));
                        if (DALUtil.IsValueNull(reader.GetValue(4)))
                            objInsUtil.UtilityType = reader.GetValue(4).ToString();
                        if (DALUtil.IsValueNull(reader.GetValue(5)))
                            objInsUtil.CompanyID = Convert.ToInt64(reader.GetValue(5));
                        if (DALUtil.IsValueNull(reader.GetValue(6)))
                            objInsUtil.Comments = reader.GetValue(6).ToString();
                        // DeviceDB is read with the typed GetInt16 rather than Convert.ToInt16, so
                        // this relies on the provider returning the column as a 16-bit integer.
                        if (DALUtil.IsValueNull(reader.GetValue(7)))
                            objInsUtil.IsDeviceDB = reader.GetInt16(7);
                        objUtilityList.Add(objInsUtil);
                    }
                }
                // The reader is closed only under a global connection, matching the other reads in
                // this class.
                if (objDAL.UseGlobalConnection && !reader.IsClosed)
                    reader.Close();

            }
            catch (ZENDATROException exc) { throw exc; }
            catch (Exception exc) { throw exc; }
            return objUtilityList;
        }






    }
}
