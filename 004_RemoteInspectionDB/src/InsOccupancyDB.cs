/*
 * Maps InsOccupancy objects onto the InsOccupancy table and back through the DALUtil layer. The
 * write methods (Insert, DeviceInsert, Update, DeviceUpdate and the two deletes) take a
 * caller-owned DALUtil by ref. They fill a DALParamList of column values and, for updates and
 * deletes, a DALWhereList keyed on OccupancyID or RegID, then pass both to the DAL. The read
 * methods create their own DALUtil, open a reader, copy columns by ordinal into new InsOccupancy
 * objects, and close the reader only when the DAL reports UseGlobalConnection. GetSquenceNo
 * supplies the next SeqNo for a RegID, and the JurisID list returns rows in SeqNo order with code
 * descriptions joined in.
 */
using Belrinia.Global.Device.DAL;

namespace RemoteInspection.DB
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Data;

    /// <summary>
    /// Holds no fields, so one instance can serve repeated calls; every database context comes
    /// either from the DALUtil passed in or from one created inside a read method.
    /// </summary>
    public class InsOccupancyDB
    {
        public InsOccupancyDB()
        { }
        #region Data Access Functions
        /// <summary>
        /// Adds one row using the caller's DALUtil instance, so the write runs on whatever the
        /// caller has set up on that object.
        /// </summary>
        public void Insert(ref DALUtil objDAL, ZENDATRO.Phoenix.Object.Inspection.InsOccupancy objInsOccupancy)
        {

            try
            {
                // Each value is added together with the object's matching IsNull flag. The two
                // PFID columns below are the exception.
                DALParamList objParamList = new DALParamList();
                objParamList.Add("OccupancyID", objInsOccupancy.OccupancyID, objInsOccupancy.OccupancyIDIsNull);
                objParamList.Add("RegID", objInsOccupancy.RegID, objInsOccupancy.RegIDIsNull);
                objParamList.Add("JurisID", objInsOccupancy.JurisID, objInsOccupancy.JurisIDIsNull);
                objParamList.Add("SeqNo", objInsOccupancy.SeqNo, objInsOccupancy.SeqNoIsNull);
                objParamList.Add("Room", objInsOccupancy.Room, objInsOccupancy.RoomIsNull);
                objParamList.Add("Occupants", objInsOccupancy.Occupants, objInsOccupancy.OccupantsIsNull);
                // CreatedPFID and ModifiedPFID are passed without an IsNull flag, unlike the other
                // object fields.
                objParamList.Add("CreatedPFID", objInsOccupancy.CreatedPFID);
                // Both timestamps come from the local clock at call time, so CreatedDttm and
                // ModifiedDttm on the object are not used here; the two DateTime.Now calls may
                // differ by a few ticks.
                objParamList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParamList.Add("ModifiedPFID", objInsOccupancy.ModifiedPFID);
                objParamList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParamList.Add("Custom1", objInsOccupancy.Custom1, objInsOccupancy.Custom1IsNull);
                objParamList.Add("Custom2", objInsOccupancy.Custom2, objInsOccupancy.Custom2IsNull);
                // No DeviceDB parameter is sent by Insert, so the new row gets whatever the table
                // itself gives that column.
                objParamList.Add("OccupancyType", objInsOccupancy.OccupancyType, objInsOccupancy.OccupancyTypeIsNull);
                objParamList.Add("OccupancySpace", objInsOccupancy.OccupancySpace, objInsOccupancy.OccupancySpaceIsNull);
                objParamList.Add("Occupants2", objInsOccupancy.Occupants2, objInsOccupancy.Occupants2IsNull);
                objParamList.Add("OccupancyType2", objInsOccupancy.OccupancyType2, objInsOccupancy.OccupancyType2IsNull);
                objParamList.Add("Occupants3", objInsOccupancy.Occupants3, objInsOccupancy.Occupants3IsNull);
                objParamList.Add("OccupancyType3", objInsOccupancy.OccupancyType3, objInsOccupancy.OccupancyType3IsNull);
                objDAL.Insert("InsOccupancy", objParamList);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                // Both catch blocks rethrow what they catch, so DAL failures reach the caller;
                // nothing here undoes earlier writes made on the same DALUtil.
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Uses the same column set as Insert plus DeviceDB. Keep the two parameter lists in step
        /// when a column is added.
        /// </summary>
        public void DeviceInsert(ref DALUtil objDAL, ZENDATRO.Phoenix.Object.Inspection.InsOccupancy objInsOccupancy)
        {

            try
            {
                DALParamList objParamList = new DALParamList();
                objParamList.Add("OccupancyID", objInsOccupancy.OccupancyID, objInsOccupancy.OccupancyIDIsNull);
                objParamList.Add("RegID", objInsOccupancy.RegID, objInsOccupancy.RegIDIsNull);
                objParamList.Add("JurisID", objInsOccupancy.JurisID, objInsOccupancy.JurisIDIsNull);
                objParamList.Add("SeqNo", objInsOccupancy.SeqNo, objInsOccupancy.SeqNoIsNull);
                objParamList.Add("Room", objInsOccupancy.Room, objInsOccupancy.RoomIsNull);
                objParamList.Add("Occupants", objInsOccupancy.Occupants, objInsOccupancy.OccupantsIsNull);
                objParamList.Add("CreatedPFID", objInsOccupancy.CreatedPFID);
                objParamList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParamList.Add("ModifiedPFID", objInsOccupancy.ModifiedPFID);
                objParamList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParamList.Add("Custom1", objInsOccupancy.Custom1, objInsOccupancy.Custom1IsNull);
                objParamList.Add("Custom2", objInsOccupancy.Custom2, objInsOccupancy.Custom2IsNull);
                objParamList.Add("OccupancyType", objInsOccupancy.OccupancyType, objInsOccupancy.OccupancyTypeIsNull);
                objParamList.Add("OccupancySpace", objInsOccupancy.OccupancySpace, objInsOccupancy.OccupancySpaceIsNull);
                objParamList.Add("Occupants2", objInsOccupancy.Occupants2, objInsOccupancy.Occupants2IsNull);
                objParamList.Add("OccupancyType2", objInsOccupancy.OccupancyType2, objInsOccupancy.OccupancyType2IsNull);
                objParamList.Add("Occupants3", objInsOccupancy.Occupants3, objInsOccupancy.Occupants3IsNull);
                objParamList.Add("OccupancyType3", objInsOccupancy.OccupancyType3, objInsOccupancy.OccupancyType3IsNull);
                
                // Writes IsDeviceDB into DeviceDB. For example, IsDeviceDB = 1 stores 1, and the
                // RegID-only list overload below, which filters on deviceDB > 0, then returns the
                // row.
                objParamList.Add("DeviceDB", objInsOccupancy.IsDeviceDB, objInsOccupancy.IsDeviceDBIsNull);
                objDAL.Insert("InsOccupancy", objParamList);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Partial update that writes only Room, OccupancySpace, the three occupant/type pairs,
        /// DeviceDB and the modified stamp. RegID, JurisID, SeqNo, Custom1, Custom2 and the created
        /// columns keep their stored values.
        /// </summary>
        public void DeviceUpdate(ref DALUtil objDAL, ZENDATRO.Phoenix.Object.Inspection.InsOccupancy objInsOccupancy)
        {

            try
            {

                DALParamList objParamList = new DALParamList();

                objParamList.Add("Room", objInsOccupancy.Room, objInsOccupancy.RoomIsNull);
                objParamList.Add("ModifiedPFID", objInsOccupancy.ModifiedPFID);
                // ModifiedDttm is stamped from the local clock; the object's ModifiedDttm is not
                // read.
                objParamList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);                
                objParamList.Add("OccupancySpace", objInsOccupancy.OccupancySpace, objInsOccupancy.OccupancySpaceIsNull);
                objParamList.Add("Occupants", objInsOccupancy.Occupants, objInsOccupancy.OccupantsIsNull);
                objParamList.Add("OccupancyType", objInsOccupancy.OccupancyType, objInsOccupancy.OccupancyTypeIsNull);
                objParamList.Add("Occupants2", objInsOccupancy.Occupants2, objInsOccupancy.Occupants2IsNull);
                objParamList.Add("OccupancyType2", objInsOccupancy.OccupancyType2, objInsOccupancy.OccupancyType2IsNull);
                objParamList.Add("Occupants3", objInsOccupancy.Occupants3, objInsOccupancy.Occupants3IsNull);
                objParamList.Add("OccupancyType3", objInsOccupancy.OccupancyType3, objInsOccupancy.OccupancyType3IsNull);
                objParamList.Add("DeviceDB", objInsOccupancy.IsDeviceDB, objInsOccupancy.IsDeviceDBIsNull);

                // The row is matched on OccupancyID alone, and OccupancyID itself is not in the
                // written columns.
                DALWhereList objWhereList = new DALWhereList();
                objWhereList.Add("OccupancyID", Operator.EQ, objInsOccupancy.OccupancyID);
                objDAL.Update("InsOccupancy", objParamList, objWhereList);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Full update keyed on OccupancyID. Every column in the list is written from the object,
        /// replacing all stored values for that row.
        /// </summary>
        public void Update(ref DALUtil objDAL, ZENDATRO.Phoenix.Object.Inspection.InsOccupancy objInsOccupancy)
        {
            try
            {

                DALParamList objParamList = new DALParamList();
                objParamList.Add("OccupancyID", objInsOccupancy.OccupancyID, objInsOccupancy.OccupancyIDIsNull);
                objParamList.Add("RegID", objInsOccupancy.RegID, objInsOccupancy.RegIDIsNull);
                objParamList.Add("JurisID", objInsOccupancy.JurisID, objInsOccupancy.JurisIDIsNull);
                objParamList.Add("SeqNo", objInsOccupancy.SeqNo, objInsOccupancy.SeqNoIsNull);
                objParamList.Add("Room", objInsOccupancy.Room, objInsOccupancy.RoomIsNull);
                objParamList.Add("Occupants", objInsOccupancy.Occupants, objInsOccupancy.OccupantsIsNull);
                objParamList.Add("CreatedPFID", objInsOccupancy.CreatedPFID);
                // CreatedDttm is set to the current time here as well as ModifiedDttm, so after an
                // Update both columns carry the update time.
                objParamList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParamList.Add("ModifiedPFID", objInsOccupancy.ModifiedPFID);
                objParamList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParamList.Add("Custom1", objInsOccupancy.Custom1, objInsOccupancy.Custom1IsNull);
                objParamList.Add("Custom2", objInsOccupancy.Custom2, objInsOccupancy.Custom2IsNull);
                objParamList.Add("OccupancyType", objInsOccupancy.OccupancyType, objInsOccupancy.OccupancyTypeIsNull);
                objParamList.Add("OccupancySpace", objInsOccupancy.OccupancySpace, objInsOccupancy.OccupancySpaceIsNull);
                objParamList.Add("Occupants2", objInsOccupancy.Occupants2, objInsOccupancy.Occupants2IsNull);
                objParamList.Add("OccupancyType2", objInsOccupancy.OccupancyType2, objInsOccupancy.OccupancyType2IsNull);
                objParamList.Add("Occupants3", objInsOccupancy.Occupants3, objInsOccupancy.Occupants3IsNull);
                objParamList.Add("OccupancyType3", objInsOccupancy.OccupancyType3, objInsOccupancy.OccupancyType3IsNull);
                objParamList.Add("DeviceDB", objInsOccupancy.IsDeviceDB, objInsOccupancy.IsDeviceDBIsNull);

                // OccupancyID appears in both lists: the where entry selects the row, and the
                // parameter entry writes the same value back.
                DALWhereList objWhereList = new DALWhereList();
                objWhereList.Add("OccupancyID", Operator.EQ, objInsOccupancy.OccupancyID);
                objDAL.Update("InsOccupancy", objParamList, objWhereList);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Removes every occupancy row for one registration, across all jurisdictions, in one call.
        /// The method does not check how many rows were deleted.
        /// </summary>
        public void DeleteAllByRegID(ref DALUtil objDAL, Int64 regID)
        {
            try
            {
                DALWhereList objWhereList = new DALWhereList();
                objWhereList.Add("RegID", Operator.EQ, regID);
                objDAL.Delete("InsOccupancy", objWhereList);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Empties the whole table by passing a raw SQL statement to the single-string Delete
        /// overload instead of building a where list.
        /// </summary>
        public void DeleteAll(ref DALUtil objDAL)
        {
            try
            {
                objDAL.Delete("Delete from InsOccupancy");
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Loads one row by OccupancyID, or returns null when none is found. Only the twelve base
        /// columns are read, so the type, space, extra-occupant and DeviceDB properties keep their
        /// defaults on the returned object.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.InsOccupancy Select(Int64 OccupancyID)
        {
            // This holds a column list rather than a full statement; it goes to GetCursor with the
            // table name, and the reader ordinals below follow its order.
            string strSQL = "OccupancyID, RegID, JurisID, SeqNo, Room, Occupants, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm, Custom1, Custom2";

            IDataReader objRdr = null;

            ZENDATRO.Phoenix.Object.Inspection.InsOccupancy objInsOccupancy = null;
            try
            {
                // A new DALUtil is created for this read rather than using one supplied by a
                // caller.
                Belrinia.Global.Device.DAL.DALUtil objDAL = new Belrinia.Global.Device.DAL.DALUtil();
                DALWhereList objWhereList = new DALWhereList();
                objWhereList.Add("OccupancyID", Operator.EQ, OccupancyID);

                objRdr = objDAL.GetCursor("InsOccupancy", strSQL, objWhereList);

                if (objRdr != null)
                {
                    // Only the first row is read, and any further rows are ignored.
                    if (objRdr.Read())
                    {
                        objInsOccupancy = new ZENDATRO.Phoenix.Object.Inspection.InsOccupancy();
                        // Each column is copied only when it is not DBNull, so a NULL leaves the
                        // property at its default; the typed getters ask for Int64, Int32, Int16,
                        // String and DateTime by ordinal.
                        if (!objRdr.IsDBNull(0))
                            objInsOccupancy.OccupancyID = objRdr.GetInt64(0);
                        if (!objRdr.IsDBNull(1))
                            objInsOccupancy.RegID = objRdr.GetInt64(1);
                        if (!objRdr.IsDBNull(2))
                            objInsOccupancy.JurisID = objRdr.GetInt32(2);
                        if (!objRdr.IsDBNull(3))
                            objInsOccupancy.SeqNo = objRdr.GetInt16(3);
                        if (!objRdr.IsDBNull(4))
                            objInsOccupancy.Room = objRdr.GetString(4);
                        if (!objRdr.IsDBNull(5))
                            objInsOccupancy.Occupants = objRdr.GetInt32(5);
                        if (!objRdr.IsDBNull(6))
                            objInsOccupancy.CreatedPFID = objRdr.GetInt64(6);
                        if (!objRdr.IsDBNull(7))
                            objInsOccupancy.CreatedDttm = objRdr.GetDateTime(7);
                        if (!objRdr.IsDBNull(8))
                            objInsOccupancy.ModifiedPFID = objRdr.GetInt64(8);
                        if (!objRdr.IsDBNull(9))
                            objInsOccupancy.ModifiedDttm = objRdr.GetDateTime(9);
                        if (!objRdr.IsDBNull(10))
                            objInsOccupancy.Custom1 = objRdr.GetString(10);
                        if (!objRdr.IsDBNull(11))
                            objInsOccupancy.Custom2 = objRdr.GetString(11);
                    }
                }

                // The reader is closed here only when UseGlobalConnection is true; otherwise this
                // method does not close it.
                if (objDAL.UseGlobalConnection == true && objRdr.IsClosed == false)
                    objRdr.Close();
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Null when GetCursor returned null or the reader had no row.
            return objInsOccupancy;
        }

        /// <summary>
        /// Lists the rows for one registration within one jurisdiction, ordered by SeqNo. Each row
        /// carries the Coded descriptions for its space and three occupancy types. Returns null
        /// when GetCursor returns null, and an empty list when nothing matches.
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.InsOccupancyList SelectAllOccupancyByList(Int64 RegID, int JurisID)
        {
            Belrinia.Global.Device.DAL.DALUtil objDAL = new Belrinia.Global.Device.DAL.DALUtil();
            ZENDATRO.Phoenix.Object.Inspection.InsOccupancyList uList = null;
            IDataReader objRdr = null;
            string strSQL = "";

            try
            {
                uList = null;
                // Columns 0 to 12 are the InsOccupancy fields and 13 to 16 are the four joined
                // descriptions. The ordinal mapping below depends on this exact order.
                strSQL = "SELECT IO.OccupancyID, IO.RegID, IO.JurisID, IO.SeqNo, IO.Room, IO.Occupants ,IO.DeviceDB , IO.OccupancyType, IO.OccupancySpace, IO.Occupants2, IO.OccupancyType2, IO.Occupants3, IO.OccupancyType3,  ";
                strSQL = strSQL + " C1.Description, C2.Description, C3.Description, C4.Description ";
                strSQL = strSQL + " FROM InsOccupancy IO ";
                // Left outer joins keep an occupancy row even when its code has no Coded entry,
                // leaving that description NULL. C1 uses one CodeID for space, while C2 to C4
                // share another for the three type columns. Trimming both sides lets padded codes
                // match, so 'B ' equals 'B'.
                strSQL = strSQL + " Left outer Join Coded C1 on C1.CodeID = '6604' and trim(C1.CodeValue) = trim(IO.OccupancySpace) ";
                strSQL = strSQL + " Left outer Join Coded C2 on C2.CodeID = '6603' and trim(C2.CodeValue) = trim(IO.OccupancyType) ";
                strSQL = strSQL + " Left outer Join Coded C3 on C3.CodeID = '6603' and trim(C3.CodeValue) = trim(IO.OccupancyType2) ";
                strSQL = strSQL + " Left outer Join Coded C4 on C4.CodeID = '6603' and trim(C4.CodeValue) = trim(IO.OccupancyType3) ";
                // RegID and JurisID are numeric and are placed into the SQL text with ToString
                // instead of going through a where list.
                strSQL = strSQL + " WHERE IO.RegID = " + RegID.ToString() + " And IO.JurisID=" + JurisID.ToString();
                strSQL = strSQL + " Order by IO.SeqNo ";
                objRdr = objDAL.GetCursor(strSQL);

                if (objRdr != null)
                {
                    uList = new ZENDATRO.Phoenix.Object.Inspection.InsOccupancyList();
                    while (objRdr.Read())
                    {
                        ZENDATRO.Phoenix.Object.Inspection.InsOccupancy item = new ZENDATRO.Phoenix.Object.Inspection.InsOccupancy();
                        // Each field is copied only when the DALUtil.IsValueNull test on that
                        // column passes; otherwise the property keeps its default.
                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objRdr.GetValue(0)))
                            item.OccupancyID = Convert.ToInt64(objRdr.GetValue(0));

                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objRdr.GetValue(1)))
                            item.RegID = Convert.ToInt64(objRdr.GetValue(1));

                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objRdr.GetValue(2)))
                            item.JurisID = Convert.ToInt32(objRdr.GetValue(2));

                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objRdr.GetValue(3)))
                            item.SeqNo = Convert.ToInt16(objRdr.GetValue(3));

                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objRdr.GetValue(4)))
                            item.Room = (objRdr.GetValue(4).ToString());

                        // Occupants goes through Convert.ToInt16 before widening to int. A stored
                        // count outside -32768 to 32767 therefore throws OverflowException, and no
                        // list is returned.
                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objRdr.GetValue(5)))
                            item.Occupants = (int)(Convert.ToInt16(objRdr.GetValue(5)));

                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objRdr.GetValue(6)))
                            item.IsDeviceDB = Convert.ToInt16(objRdr.GetValue(6));

                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objRdr.GetValue(7)))
                            item.OccupancyType = objRdr.GetString(7);

                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objRdr.GetValue(8)))
                            item.OccupancySpace = objRdr.GetString(8);

                        // Occupants2 and Occupants3 are read with GetInt32 directly, not through
                        // Convert as Occupants is.
                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objRdr.GetValue(9)))
                            item.Occupants2 = objRdr.GetInt32(9);

                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objRdr.GetValue(10)))
                            item.OccupancyType2 = objRdr.GetString(10);

                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objRdr.GetValue(11)))
                            item.Occupants3 = objRdr.GetInt32(11);

                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objRdr.GetValue(12)))
                            item.OccupancyType3 = objRdr.GetString(12);

                        // Ordinal 13 is C1, the space description. Ordinals 14 to 16 are the three
                        // type descriptions, in the same order as OccupancyType, OccupancyType2
                        // and OccupancyType3.
                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objRdr.GetValue(13)))
                            item.OccupancySpaceDesc = objRdr.GetString(13);

                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objRdr.GetValue(14)))
                            item.OccupancyTypeDesc = objRdr.GetString(14);

                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objRdr.GetValue(15)))
                            item.OccupancyType2Desc = objRdr.GetString(15);

                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objRdr.GetValue(16)))
                            item.OccupancyType3Desc = objRdr.GetString(16);

                        uList.Add(item);
                    }
                }
                // Uses the same conditional close as Select.
                if (objDAL.UseGlobalConnection == true && objRdr.IsClosed == false)
                    objRdr.Close();
                
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return uList;
        }

        /// <summary>
        /// Returns one more than the highest SeqNo stored for the RegID, or 1 when no number is
        /// read back. For example, stored SeqNos 1, 2 and 5 give 6.
        /// </summary>
        public int GetSquenceNo(Int64 RegID)
        {
            Belrinia.Global.Device.DAL.DALUtil objDAL = new Belrinia.Global.Device.DAL.DALUtil();
            // This default is returned whenever the reader is null, has no row, or the value test
            // below does not pass.
            int SquenceNo = 1 ;
            IDataReader objRdr = null;
            try
            {
               
                // Only RegID filters here, not JurisID, so numbering runs across every
                // jurisdiction's rows for the registration. With no rows, MAX yields NULL and NULL
                // + 1 is still NULL, so no number comes back.
                string strSQL = "SELECT	Max(SeqNo)+1 FROM InsOccupancy WHERE RegID =" + RegID.ToString();
                objRdr = objDAL.GetCursor(strSQL);

                if (objRdr != null)
                {
                    if (objRdr.Read())
                    {
                        ZENDATRO.Phoenix.Object.Inspection.InsUtility objInsUtility = new ZENDATRO.Phoenix.Object.Inspection.InsUtility();
                        // The result is copied only when the DALUtil.IsValueNull test passes;
                        // Convert.ToInt32 converts whatever numeric type the provider returns for
                        // the expression.
                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objRdr.GetValue(0)))
                            SquenceNo = Convert.ToInt32(objRdr.GetValue(0));
                    }
                }
                if (objDAL.UseGlobalConnection == true && objRdr.IsClosed == false)
                    objRdr.Close();
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
             return SquenceNo;
        
	}
        /// <summary>
        /// This overload returns a plain List of rows for a RegID whose deviceDB is above zero,
        /// across all jurisdictions. It has no ORDER BY and no code descriptions, and returns null
        /// when GetCursor returns null.
        /// </summary>
        public List<ZENDATRO.Phoenix.Object.Inspection.InsOccupancy> SelectAllOccupancyByList(Int64 RegID)
        {
            Belrinia.Global.Device.DAL.DALUtil objDAL = new Belrinia.Global.Device.DAL.DALUtil();
            List<ZENDATRO.Phoenix.Object.Inspection.InsOccupancy> uList = null;
            IDataReader objRdr = null;
            string strSQL = "";

            try
            {
                uList = null;
                strSQL = "SELECT OccupancyID, RegID, JurisID, SeqNo, Room, Occupants , deviceDB ,OccupancyType, OccupancySpace, Occupants2, OccupancyType2, Occupants3, OccupancyType3 ";
                // A row with deviceDB 0, negative or NULL is left out, since a comparison with
                // NULL is not true. Rows written by Insert, which sends no DeviceDB, appear only
                // if the table supplies a positive value.
                strSQL = strSQL + " FROM InsOccupancy WHERE RegID = " + RegID.ToString() + " And deviceDB > 0";
                objRdr = objDAL.GetCursor(strSQL);

                if (objRdr != null)
                {
                    uList = new List<ZENDATRO.Phoenix.Object.Inspection.InsOccupancy>();
                    while (objRdr.Read())
                    {
                        ZENDATRO.Phoenix.Object.Inspection.InsOccupancy item = new ZENDATRO.Phoenix.Object.Inspection.InsOccupancy();
                        // Columns 0 to 12 use the same ordinal mapping as the JurisID overload, so
                        // a column added to one query must be mapped in both.
                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objRdr.GetValue(0)))
                            item.OccupancyID = Convert.ToInt64(objRdr.GetValue(0));

                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objRdr.GetValue(1)))
                            item.RegID = Convert.ToInt64(objRdr.GetValue(1));

                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objRdr.GetValue(2)))
                            item.JurisID = Convert.ToInt32(objRdr.GetValue(2));

                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objRdr.GetValue(3)))
                            item.SeqNo = Convert.ToInt16(objRdr.GetValue(3));

                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objRdr.GetValue(4)))
                            item.Room = (objRdr.GetValue(4).ToString());

                        // The same Int16 conversion and overflow range apply to Occupants here.
                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objRdr.GetValue(5)))
                            item.Occupants = (int)(Convert.ToInt16(objRdr.GetValue(5)));

                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objRdr.GetValue(6)))
                            item.IsDeviceDB = Convert.ToInt16(objRdr.GetValue(6));

                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objRdr.GetValue(7)))
                            item.OccupancyType = objRdr.GetString(7);

                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objRdr.GetValue(8)))
                            item.OccupancySpace = objRdr.GetString(8);

                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objRdr.GetValue(9)))
                            item.Occupants2 = objRdr.GetInt32(9);

                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objRdr.GetValue(10)))
                            item.OccupancyType2 = objRdr.GetString(10);

                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objRdr.GetValue(11)))
                            item.Occupants3 = objRdr.GetInt32(11);

                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(objRdr.GetValue(12)))
                            item.OccupancyType3 = objRdr.GetString(12);

                        uList.Add(item);
                    }
                }
                if (objDAL.UseGlobalConnection == true && objRdr.IsClosed == false)
                    objRdr.Close();
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // An empty list when no device rows match; null only when no reader was returned.
            return uList;
        }
        #endregion

    }
}
