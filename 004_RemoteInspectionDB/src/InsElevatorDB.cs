/*
 * Maps InsElevator objects to and from the InsElevator table through the DALUtil data layer. The
 * write methods (two inserts, two updates and three deletes) take a DALUtil from the caller by
 * ref, so the caller decides which DALUtil instance performs the write. The read methods and
 * GetSquenceNo each create their own DALUtil. Each write builds a DALParamList of column/value
 * pairs, plus a DALWhereList for updates and deletes, and passes them to the DAL. Each read runs a
 * query, walks the returned IDataReader and copies columns into new InsElevator objects by their
 * position in the SELECT list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Belrinia.Global;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device;

namespace RemoteInspection.DB
{
    /// <summary>
    /// Holds no state, so one instance can be reused for any number of calls; each method works
    /// only on its arguments and on the DALUtil it receives or creates.
    /// </summary>
    public class InsElevatorDB
    {
        public InsElevatorDB() { }

        /// <summary>
        /// Adds one row built from every mapped property. For each nullable column, the matching
        /// ...IsNull flag is passed next to the value so the DAL can tell a real value from a null
        /// one. CreatedDttm and ModifiedDttm come from the local clock, not from the object,
        /// through two separate DateTime.Now calls, so they can differ by a few ticks. ElevatorID
        /// is taken from the object; nothing here generates it.
        /// </summary>
        public void Insert(ref DALUtil objDAL, InsElevator objInsElevator)
        {
            try
            {
                DALParamList l_objDALParamList = new DALParamList();           
                l_objDALParamList.Add("ElevatorID", objInsElevator.ElevatorID, objInsElevator.ElevatorIDIsNull);
                l_objDALParamList.Add("RegID", objInsElevator.RegID, objInsElevator.RegIDIsNull);
                l_objDALParamList.Add("JurisID", objInsElevator.JurisID, objInsElevator.JurisIDIsNull);
                l_objDALParamList.Add("SeqNo", objInsElevator.SeqNo, objInsElevator.SeqNoIsNull);
                l_objDALParamList.Add("ElevLocation", objInsElevator.ElevLocation, objInsElevator.ElevLocationIsNull);
                l_objDALParamList.Add("SprinkType", objInsElevator.SprinkType, objInsElevator.SprinkTypeIsNull);
                l_objDALParamList.Add("InsLastDttm", objInsElevator.InsLastDttm, objInsElevator.InsLastDttmIsNull, DALDBType.DateTime);
                l_objDALParamList.Add("IsStandBy", objInsElevator.IsStandBy, objInsElevator.IsStandByIsNull);
                l_objDALParamList.Add("IsRecall", objInsElevator.IsRecall, objInsElevator.IsRecallIsNull);
                l_objDALParamList.Add("ElevRegNbr", objInsElevator.ElevRegNbr, objInsElevator.ElevRegNbrIsNull);
                l_objDALParamList.Add("KeyInfo", objInsElevator.KeyInfo, objInsElevator.KeyInfoIsNull);
                l_objDALParamList.Add("SprinkSystem", objInsElevator.SprinkSystem, objInsElevator.SprinkSystemIsNull);
                l_objDALParamList.Add("ElevRoomID", objInsElevator.ElevRoomID, objInsElevator.ElevRoomIDIsNull);

                // CreatedPFID and ModifiedPFID carry no null flag, so they are always written with
                // the object's values.
                l_objDALParamList.Add("CreatedPFID", objInsElevator.CreatedPFID);
                l_objDALParamList.Add("CreatedDttm", System.DateTime.Now, DALDBType.DateTime, 0);
                l_objDALParamList.Add("ModifiedPFID", objInsElevator.ModifiedPFID);
                l_objDALParamList.Add("ModifiedDttm", System.DateTime.Now, DALDBType.DateTime, 0);
                l_objDALParamList.Add("Custom1", objInsElevator.Custom1, objInsElevator.Custom1IsNull);
                l_objDALParamList.Add("Custom2", objInsElevator.Custom2, objInsElevator.Custom2IsNull);
                l_objDALParamList.Add("Notes", objInsElevator.Notes, objInsElevator.NotesIsNull);
                l_objDALParamList.Add("DeviceDB", objInsElevator.IsDeviceDB, objInsElevator.IsDeviceDBIsNull);
                // The parameter names match the InsElevator column names used by the select
                // queries below, so a renamed column must be renamed here as well.
                objDAL.Insert("InsElevator", l_objDALParamList);             
              
            }
            catch (ZENDATROException KPIex)
            {
                // Both handlers rethrow, so any failure in building the parameters or in the DAL
                // call reaches the caller; nothing is logged or undone here.
                throw KPIex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes the same columns, with the same null flags and timestamps, as Insert and targets
        /// the same table. If a column is added to one of the two methods, it must also be added to
        /// the other.
        /// </summary>
        public void DeviceInsert(ref DALUtil objDAL, InsElevator objInsElevator)
        {
            try
            {
                DALParamList l_objDALParamList = new DALParamList();
                l_objDALParamList.Add("ElevatorID", objInsElevator.ElevatorID, objInsElevator.ElevatorIDIsNull);
                l_objDALParamList.Add("RegID", objInsElevator.RegID, objInsElevator.RegIDIsNull);
                l_objDALParamList.Add("JurisID", objInsElevator.JurisID, objInsElevator.JurisIDIsNull);
                l_objDALParamList.Add("SeqNo", objInsElevator.SeqNo, objInsElevator.SeqNoIsNull);
                l_objDALParamList.Add("ElevLocation", objInsElevator.ElevLocation, objInsElevator.ElevLocationIsNull);
                l_objDALParamList.Add("SprinkType", objInsElevator.SprinkType, objInsElevator.SprinkTypeIsNull);
                l_objDALParamList.Add("InsLastDttm", objInsElevator.InsLastDttm, objInsElevator.InsLastDttmIsNull, DALDBType.DateTime);
                l_objDALParamList.Add("IsStandBy", objInsElevator.IsStandBy, objInsElevator.IsStandByIsNull);
                l_objDALParamList.Add("IsRecall", objInsElevator.IsRecall, objInsElevator.IsRecallIsNull);
                l_objDALParamList.Add("ElevRegNbr", objInsElevator.ElevRegNbr, objInsElevator.ElevRegNbrIsNull);
                l_objDALParamList.Add("KeyInfo", objInsElevator.KeyInfo, objInsElevator.KeyInfoIsNull);
                l_objDALParamList.Add("SprinkSystem", objInsElevator.SprinkSystem, objInsElevator.SprinkSystemIsNull);
                l_objDALParamList.Add("ElevRoomID", objInsElevator.ElevRoomID, objInsElevator.ElevRoomIDIsNull);

                l_objDALParamList.Add("CreatedPFID", objInsElevator.CreatedPFID);
                l_objDALParamList.Add("CreatedDttm", System.DateTime.Now, DALDBType.DateTime, 0);
                l_objDALParamList.Add("ModifiedPFID", objInsElevator.ModifiedPFID);
                l_objDALParamList.Add("ModifiedDttm", System.DateTime.Now, DALDBType.DateTime, 0);
                l_objDALParamList.Add("Custom1", objInsElevator.Custom1, objInsElevator.Custom1IsNull);
                l_objDALParamList.Add("Custom2", objInsElevator.Custom2, objInsElevator.Custom2IsNull);
                l_objDALParamList.Add("Notes", objInsElevator.Notes, objInsElevator.NotesIsNull);
                l_objDALParamList.Add("DeviceDB", objInsElevator.IsDeviceDB, objInsElevator.IsDeviceDBIsNull);
                objDAL.Insert("InsElevator", l_objDALParamList);

            }
            catch (ZENDATROException KPIex)
            {
                throw KPIex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Overwrites every mapped column of the rows whose ElevatorID equals the object's
        /// ElevatorID. CreatedPFID and CreatedDttm are left out of the parameter list, so the
        /// creation stamp written by Insert is kept, while ModifiedDttm is reset to the current
        /// time. If no row has that ElevatorID, the update matches nothing and no row changes.
        /// </summary>
        public void Update(ref DALUtil objDAL, InsElevator objInsElevator)
        {
            try
            {
                DALParamList l_objDALParamList = new DALParamList();           
                // ElevatorID appears both in the SET list, with its null flag, and in the WHERE
                // list below, where the raw value is used without a flag.
                l_objDALParamList.Add("ElevatorID", objInsElevator.ElevatorID, objInsElevator.ElevatorIDIsNull);
                l_objDALParamList.Add("RegID", objInsElevator.RegID, objInsElevator.RegIDIsNull);
                l_objDALParamList.Add("JurisID", objInsElevator.JurisID, objInsElevator.JurisIDIsNull);
                l_objDALParamList.Add("SeqNo", objInsElevator.SeqNo, objInsElevator.SeqNoIsNull);
                l_objDALParamList.Add("ElevLocation", objInsElevator.ElevLocation, objInsElevator.ElevLocationIsNull);
                l_objDALParamList.Add("SprinkType", objInsElevator.SprinkType, objInsElevator.SprinkTypeIsNull);
                l_objDALParamList.Add("InsLastDttm", objInsElevator.InsLastDttm, objInsElevator.InsLastDttmIsNull, DALDBType.DateTime);
                l_objDALParamList.Add("IsStandBy", objInsElevator.IsStandBy, objInsElevator.IsStandByIsNull);
                l_objDALParamList.Add("IsRecall", objInsElevator.IsRecall, objInsElevator.IsRecallIsNull);
                l_objDALParamList.Add("ElevRegNbr", objInsElevator.ElevRegNbr, objInsElevator.ElevRegNbrIsNull);
                l_objDALParamList.Add("KeyInfo", objInsElevator.KeyInfo, objInsElevator.KeyInfoIsNull);
                l_objDALParamList.Add("SprinkSystem", objInsElevator.SprinkSystem, objInsElevator.SprinkSystemIsNull);
                l_objDALParamList.Add("ElevRoomID", objInsElevator.ElevRoomID, objInsElevator.ElevRoomIDIsNull);
                l_objDALParamList.Add("ModifiedPFID", objInsElevator.ModifiedPFID);
                l_objDALParamList.Add("ModifiedDttm", System.DateTime.Now, DALDBType.DateTime, 0);
                l_objDALParamList.Add("Custom1", objInsElevator.Custom1, objInsElevator.Custom1IsNull);
                l_objDALParamList.Add("Custom2", objInsElevator.Custom2, objInsElevator.Custom2IsNull);
                l_objDALParamList.Add("Notes", objInsElevator.Notes, objInsElevator.NotesIsNull);
                l_objDALParamList.Add("DeviceDB", objInsElevator.IsDeviceDB, objInsElevator.IsDeviceDBIsNull);
                DALWhereList l_objDALWhereParamList = new DALWhereList();
                l_objDALWhereParamList.Add("ElevatorID", Operator.EQ, objInsElevator.ElevatorID);
                objDAL.Update("InsElevator", l_objDALParamList, l_objDALWhereParamList);


            }
            catch (ZENDATROException KPIex)
            {
                throw KPIex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Updates a narrower set of columns than Update: RegID, JurisID, SeqNo, the Created and
        /// Modified audit columns, and Custom1/Custom2 are not touched. No ...IsNull flags are
        /// used. A null string is replaced with the empty string through ??, so a null KeyInfo is
        /// stored as "" here. Numeric and date values are written as they stand on the object.
        /// </summary>
        public void DeviceUpdate(ref DALUtil objDAL, InsElevator objInsElevator)
        {
            try
            {
                DALParamList l_objDALParamList = new DALParamList();
                l_objDALParamList.Add("ElevLocation", objInsElevator.ElevLocation ?? "");
                l_objDALParamList.Add("SprinkType", objInsElevator.SprinkType ?? "");
                // Uses the same four-argument DateTime overload as the audit timestamps in Insert,
                // without InsLastDttm's null flag.
                l_objDALParamList.Add("InsLastDttm", objInsElevator.InsLastDttm, DALDBType.DateTime, 0);
                l_objDALParamList.Add("IsStandBy", objInsElevator.IsStandBy);
                l_objDALParamList.Add("IsRecall", objInsElevator.IsRecall);
                l_objDALParamList.Add("ElevRegNbr", objInsElevator.ElevRegNbr ?? "");
                l_objDALParamList.Add("KeyInfo", objInsElevator.KeyInfo ?? "");
                l_objDALParamList.Add("SprinkSystem", objInsElevator.SprinkSystem ?? "");
                l_objDALParamList.Add("ElevRoomID", objInsElevator.ElevRoomID);
                l_objDALParamList.Add("Notes", objInsElevator.Notes ?? "");
                l_objDALParamList.Add("DeviceDB", objInsElevator.IsDeviceDB);
                DALWhereList l_objDALWhereParamList = new DALWhereList();
                // The row is chosen only by ElevatorID equality, as in Update.
                l_objDALWhereParamList.Add("ElevatorID", Operator.EQ, objInsElevator.ElevatorID);
                objDAL.Update("InsElevator", l_objDALParamList, l_objDALWhereParamList);
        
            }
            catch (ZENDATROException KPIex)
            {
                throw KPIex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the next sequence number for one RegID by asking the database for MAX(SeqNo)+1
        /// over that RegID's rows; for example, existing SeqNo values 1, 2 and 5 give 6. The result
        /// starts at 1 and is replaced only when a row is read and DALUtil.IsValueNull returns true
        /// for its value. When the RegID has no rows, SQL's MAX yields NULL, and the outcome then
        /// depends on that check. The number is only read, not reserved; it changes once a row
        /// using it is inserted.
        /// </summary>
        public int GetSquenceNo(long RegID)
        {
            DALUtil l_objDAL = new DALUtil();
            int l_intSeq = 1;
            IDataReader reader = null;
            try
            {
                StringBuilder l_sb = new StringBuilder("SELECT\tMax(SeqNo)+1 FROM InsElevator ");
                // RegID is a long, so its ToString output is only digits and an optional minus
                // sign, which are concatenated directly into the WHERE clause.
                l_sb.Append("WHERE RegID =" + RegID.ToString());
                reader = l_objDAL.GetCursor(l_sb.ToString());
                if (reader != null)
                {
                    if (reader.Read())
                    {
                        InsUtility l_objInsUtility = new InsUtility();
                        if (DALUtil.IsValueNull(reader.GetValue(0)))
                            l_intSeq = Convert.ToInt32(reader.GetValue(0));
                    }
                }
                // The reader is closed here only when the DAL reports UseGlobalConnection and the
                // reader is still open; in other cases this method leaves the reader as it is.
                if (l_objDAL.UseGlobalConnection && (!reader.IsClosed))
                    reader.Close();
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return l_intSeq;

        }

        /// <summary>
        /// Removes the rows whose ElevatorID equals the argument; other elevators of the same RegID
        /// remain.
        /// </summary>
        public void Delete(ref DALUtil objDAL, long ElevatorID)
        {
            try
            {
                DALWhereList l_objDALWhereParamList = new DALWhereList();
                l_objDALWhereParamList.Add("ElevatorID", Operator.EQ, ElevatorID);
                objDAL.Delete("InsElevator", l_objDALWhereParamList);
            }
            catch (ZENDATROException KPIex)
            {
                throw KPIex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Removes every elevator row of one RegID across all JurisID values, because only RegID is
        /// in the WHERE list.
        /// </summary>
        public void DeleteAllByRegID(ref DALUtil objDAL, long RegID)
        {
            try
            {
                DALWhereList l_objDALWhereParamList = new DALWhereList();
                l_objDALWhereParamList.Add("RegID", Operator.EQ, RegID);
                objDAL.Delete("InsElevator", l_objDALWhereParamList);
            }
            catch (ZENDATROException KPIex)
            {
                throw KPIex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Passes a complete SQL statement instead of a table name and WHERE list, so the whole
        /// InsElevator table is emptied with no filter.
        /// </summary>
        public void DeleteAll(ref DALUtil objDAL)
        {
            try
            {
                objDAL.Delete("Delete from InsElevator");
            }
            catch (ZENDATROException KPIex)
            {
                throw KPIex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the elevators of one RegID within one JurisID, ordered by SeqNo, with display
        /// text joined in. Two descriptions come from the Coded table, matched on trimmed code
        /// values, on the CodeID constants written in the query and on the same JurisID. The room
        /// location comes from InsElevRoom. The joins are LEFT OUTER, so an elevator with no
        /// matching code or room is still returned with its description fields unset. Returns null
        /// when the DAL gives no reader; otherwise returns a list, which is empty when nothing
        /// matches.
        /// </summary>
        public InsElevList SelectAllElevByList(long RegID, int JurisID)
        {
            DALUtil l_objDAL = new DALUtil();
            InsElevList l_objElevList = null;
            IDataReader reader = null;
            string l_strSql = "";
            InsElevator l_objElvtr = null;
            try
            {
                l_strSql = "SELECT IE.ElevatorID, IE.RegID, IE.JurisID, IE.SeqNo, ElevLocation, IE.SprinkType, InsLastDttm, ";
                l_strSql += "IsStandBy, IsRecall, ElevRegNbr, KeyInfo, IE.SprinkSystem, IE.ElevRoomID, ";
                l_strSql += "Notes, CD1.Description as SprinkTypeDesc, CD2.Description as SprinkSystemDesc, ";                
                l_strSql += "ER.SeqNo as ElevRoom, ER.RoomLocation as ElevRoomDesc , IE.DeviceDB ";
                l_strSql += "FROM InsElevator IE ";
                // Trimming both sides lets codes that differ only in leading or trailing spaces,
                // such as values padded in fixed-width CHAR columns, still match.
                l_strSql += "LEFT OUTER JOIN Coded CD1 ON trim(IE.SprinkType) = trim(CD1.CodeValue)  AND CD1.CodeID = 4507 and IE.JurisID = CD1.JurisID ";
                l_strSql += "LEFT OUTER JOIN Coded CD2 ON trim(IE.SprinkSystem) = trim(CD2.CodeValue)  AND CD2.CodeID = 4911 and IE.JurisID = CD2.JurisID ";
                l_strSql += "LEFT OUTER JOIN InsElevRoom ER ON IE.ElevRoomID = ER.ElevRoomID  AND IE.JurisID = ER.JurisID ";
                // RegID and JurisID are numeric types, so their ToString output is concatenated
                // directly into the WHERE clause.
                l_strSql += "WHERE IE.RegID = " + RegID.ToString() + " And IE.JurisID=" + JurisID.ToString();
                l_strSql += " Order by IE.SeqNo ";

                reader = l_objDAL.GetCursor(l_strSql);
                l_objElevList = null;

                if (reader != null)
                {
                    l_objElevList = new InsElevList();
                    while (reader.Read())
                    {
                        l_objElvtr = new InsElevator(); 
                        // Each field is set only when DALUtil.IsValueNull returns true for its
                        // column; otherwise it keeps the default of a new InsElevator. Indexes
                        // follow the SELECT list: 0 to 13 are InsElevator columns, 14 and 15 are
                        // the two code descriptions, 16 is the room SeqNo alias, 17 is the room
                        // location and 18 is DeviceDB. Adding or reordering a selected column
                        // shifts every later index.
                        if (DALUtil.IsValueNull(reader.GetValue(0)))
                            l_objElvtr.ElevatorID = Convert.ToInt64(reader.GetValue(0));
                        if (DALUtil.IsValueNull(reader.GetValue(1)))
                            l_objElvtr.RegID = Convert.ToInt64(reader.GetValue(1));
                        if (DALUtil.IsValueNull(reader.GetValue(2)))
                            l_objElvtr.JurisID = Convert.ToInt32(reader.GetValue(2));
                        if (DALUtil.IsValueNull(reader.GetValue(3)))
                            l_objElvtr.SeqNo = Convert.ToInt16(reader.GetValue(3));
                        if (DALUtil.IsValueNull(reader.GetValue(4)))
                            l_objElvtr.ElevLocation = reader.GetValue(4).ToString();
                        if (DALUtil.IsValueNull(reader.GetValue(5)))
                            l_objElvtr.SprinkType = reader.GetValue(5).ToString();
                        if (DALUtil.IsValueNull(reader.GetValue(6)))
                            l_objElvtr.InsLastDttm = Convert.ToDateTime(reader.GetValue(6));
                        if (DALUtil.IsValueNull(reader.GetValue(7)))
                            l_objElvtr.IsStandBy = Convert.ToInt16(reader.GetValue(7));
                        if (DALUtil.IsValueNull(reader.GetValue(8)))
                            l_objElvtr.IsRecall = Convert.ToInt16(reader.GetValue(8));
                        if (DALUtil.IsValueNull(reader.GetValue(9)))
                            l_objElvtr.ElevRegNbr = reader.GetValue(9).ToString();
                        if (DALUtil.IsValueNull(reader.GetValue(10)))
                            l_objElvtr.KeyInfo = reader.GetValue(10).ToString();
                        if (DALUtil.IsValueNull(reader.GetValue(11)))
                            l_objElvtr.SprinkSystem = reader.GetValue(11).ToString();
                        if (DALUtil.IsValueNull(reader.GetValue(12)))
                            l_objElvtr.ElevRoomID = Convert.ToInt64(reader.GetValue(12));
                        // Notes and the description columns use GetString, which needs the
                        // provider to return a string, while the earlier text columns go through
                        // ToString.
                        if (DALUtil.IsValueNull(reader.GetValue(13)))
                            l_objElvtr.Notes = reader.GetString(13);
                        if (DALUtil.IsValueNull(reader.GetValue(14)))
                            l_objElvtr.SprinkDesc = reader.GetString(14);
                        if (DALUtil.IsValueNull(reader.GetValue(15)))
                            l_objElvtr.SprinkSystemDesc = reader.GetString(15);                        
                        if (DALUtil.IsValueNull(reader.GetValue(17)))
                            l_objElvtr.ElevRoomDesc = reader.GetString(17);
                        if (DALUtil.IsValueNull(reader.GetValue(18)))
                            l_objElvtr.IsDeviceDB = Convert.ToInt16(reader.GetValue(18));
                        l_objElevList.Add(l_objElvtr);

                    }
                }
                // Same close rule as in GetSquenceNo: the reader is closed only under
                // UseGlobalConnection.
                if (l_objDAL.UseGlobalConnection && (!reader.IsClosed))
                    reader.Close();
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
                // Clearing this local variable does not affect the objects already added to the
                // list.
                l_objElvtr = null;
            }
            return l_objElevList;

        }

        /// <summary>
        /// Loads one elevator by ElevatorID using the DAL overload that takes a table, a column
        /// list and a WHERE list, and reads only the first row. Unlike the list queries, it tests
        /// for nulls with IDataReader.IsDBNull and reads with typed getters such as GetInt64 and
        /// GetInt16, which need the provider to return exactly those types. Returns null when no
        /// row matches or no reader is returned.
        /// </summary>
        public InsElevator Select(long ElevatorID)
        {
            // The order of this list fixes the reader indexes used below: CreatedPFID is 13,
            // Custom2 is 18 and DeviceDB is 19. Notes is not in the list, so Notes stays unset on
            // the returned object.
            string l_strColumnList = "ElevatorID, RegID, JurisID, SeqNo, ElevLocation, SprinkType, InsLastDttm, IsStandBy, IsRecall, ElevRegNbr, KeyInfo, SprinkSystem, ElevRoomID, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm, Custom1, Custom2 , DeviceDB";
  
            IDataReader reader = null;
            InsElevator l_objInsElevator = null;
            
            try
            {
                DALUtil l_objDAL = new DALUtil();
                DALWhereList l_objDALWhereParamList = new DALWhereList();

                l_objDALWhereParamList.Add("ElevatorID", Operator.EQ, ElevatorID);
                reader = l_objDAL.GetCursor("InsElevator", l_strColumnList, l_objDALWhereParamList);
                if (reader != null)
                {
                    if (reader.Read())
                    {
                        l_objInsElevator = new InsElevator();
                        // Each column is copied only when it is not DBNull, so null columns leave
                        // the new object's default values in place.
                        if (!reader.IsDBNull(0))
                            l_objInsElevator.ElevatorID = reader.GetInt64(0);
                        if (!reader.IsDBNull(1))
                            l_objInsElevator.RegID = reader.GetInt64(1);
                        if (!reader.IsDBNull(2))
                            l_objInsElevator.JurisID = reader.GetInt32(2);
                        if (!reader.IsDBNull(3))
                            l_objInsElevator.SeqNo = reader.GetInt16(3);
                        if (!reader.IsDBNull(4))
                            l_objInsElevator.ElevLocation = reader.GetString(4);
                        if (!reader.IsDBNull(5))
                            l_objInsElevator.SprinkType = reader.GetString(5);
                        if (!reader.IsDBNull(6))
                            l_objInsElevator.InsLastDttm = reader.GetDateTime(6);
                        if (!reader.IsDBNull(7))
                            l_objInsElevator.IsStandBy = reader.GetInt16(7);
                        if (!reader.IsDBNull(8))
                            l_objInsElevator.IsRecall = reader.GetInt16(8);
                        if (!reader.IsDBNull(9))
                            l_objInsElevator.ElevRegNbr = reader.GetString(9);
                        if (!reader.IsDBNull(10))
                            l_objInsElevator.KeyInfo = reader.GetString(10);
                        if (!reader.IsDBNull(11))
                            l_objInsElevator.SprinkSystem = reader.GetString(11);
                        if (!reader.IsDBNull(12))
                            l_objInsElevator.ElevRoomID = reader.GetInt64(12);
                        if (!reader.IsDBNull(13))
                            l_objInsElevator.CreatedPFID = reader.GetInt64(13);
                        if (!reader.IsDBNull(14))
                            l_objInsElevator.CreatedDttm = reader.GetDateTime(14);
                        if (!reader.IsDBNull(15))
                            l_objInsElevator.ModifiedPFID = reader.GetInt64(15);
                        if (!reader.IsDBNull(16))
                            l_objInsElevator.ModifiedDttm = reader.GetDateTime(16);
                        if (!reader.IsDBNull(17))
                            l_objInsElevator.Custom1 = reader.GetString(17);
                        if (!reader.IsDBNull(18))
                            l_objInsElevator.Custom2 = reader.GetString(18);
                    }
                }
                // Same close rule as the other readers: the reader is closed only when
                // UseGlobalConnection is set and it is still open.
                if (l_objDAL.UseGlobalConnection && (!reader.IsClosed))
                    reader.Close();
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
           return l_objInsElevator;

        }

        /// <summary>
        /// An overload that returns a plain List&lt;InsElevator&gt; of one RegID's rows whose
        /// DeviceDB is greater than zero. It has no JurisID filter, no joins and no ORDER BY, so
        /// the rows come back in whatever order the database returns them, and description fields
        /// such as SprinkDesc stay unset. Returns null when no reader is returned, or an empty list
        /// when no row qualifies.
        /// </summary>
        public List<InsElevator> SelectAllElevByList(long RegID)
        {
            DALUtil l_objDAL = new DALUtil();
            List<InsElevator> l_objElevList = null;
            IDataReader reader = null;
            string l_strSql = "";

            try
            {
                l_strSql = "SELECT ElevatorID, RegID, JurisID, SeqNo, ElevLocation, SprinkType, InsLastDttm, ";
                l_strSql += "IsStandBy, IsRecall, ElevRegNbr, KeyInfo, SprinkSystem, ElevRoomID, ";
                l_strSql += "Notes, DeviceDB ";
                l_strSql += "FROM InsElevator  ";
                // DeviceDB > 0 excludes rows where DeviceDB is zero, negative or NULL, because a
                // comparison with NULL is not true in SQL.
                l_strSql += "WHERE RegID = " + RegID.ToString() + " And DeviceDB  > 0";
                reader = l_objDAL.GetCursor(l_strSql);
                l_objElevList = null;

                if (reader != null)
                {
                    l_objElevList = new List<InsElevator>();
                    while (reader.Read())
                    {
                        InsElevator l_objElvtr = new InsElevator();
                        // Uses the same IsValueNull rule as the other list query; indexes 0 to 13
                        // match that query's first fourteen columns, and index 14 here is
                        // DeviceDB.
                        if (DALUtil.IsValueNull(reader.GetValue(0)))
                            l_objElvtr.ElevatorID = Convert.ToInt64(reader.GetValue(0));
                        if (DALUtil.IsValueNull(reader.GetValue(1)))
                            l_objElvtr.RegID = Convert.ToInt64(reader.GetValue(1));
                        if (DALUtil.IsValueNull(reader.GetValue(2)))
                            l_objElvtr.JurisID = Convert.ToInt32(reader.GetValue(2));
                        if (DALUtil.IsValueNull(reader.GetValue(3)))
                            l_objElvtr.SeqNo = Convert.ToInt16(reader.GetValue(3));
                        if (DALUtil.IsValueNull(reader.GetValue(4)))
                            l_objElvtr.ElevLocation = reader.GetValue(4).ToString();
                        if (DALUtil.IsValueNull(reader.GetValue(5)))
                            l_objElvtr.SprinkType = reader.GetValue(5).ToString();
                        if (DALUtil.IsValueNull(reader.GetValue(6)))
                            l_objElvtr.InsLastDttm = Convert.ToDateTime(reader.GetValue(6));
                        if (DALUtil.IsValueNull(reader.GetValue(7)))
                            l_objElvtr.IsStandBy = Convert.ToInt16(reader.GetValue(7));
                        if (DALUtil.IsValueNull(reader.GetValue(8)))
                            l_objElvtr.IsRecall = Convert.ToInt16(reader.GetValue(8));
                        if (DALUtil.IsValueNull(reader.GetValue(9)))
                            l_objElvtr.ElevRegNbr = reader.GetValue(9).ToString();
                        if (DALUtil.IsValueNull(reader.GetValue(10)))
                            l_objElvtr.KeyInfo = reader.GetValue(10).ToString();
                        if (DALUtil.IsValueNull(reader.GetValue(11)))
                            l_objElvtr.SprinkSystem = reader.GetValue(11).ToString();
                        if (DALUtil.IsValueNull(reader.GetValue(12)))
                            l_objElvtr.ElevRoomID = Convert.ToInt64(reader.GetValue(12));
                        if (DALUtil.IsValueNull(reader.GetValue(13)))
                            l_objElvtr.Notes = reader.GetString(13);
                        // DeviceDB is read with GetInt16 rather than Convert.ToInt16, so the
                        // provider must return a 16-bit integer for that column.
                        if (DALUtil.IsValueNull(reader.GetValue(14)))
                            l_objElvtr.IsDeviceDB = reader.GetInt16(14);                     

                        l_objElevList.Add(l_objElvtr);
                    }
                }
                // The reader is closed only when UseGlobalConnection is set and the reader is
                // still open.
                if (l_objDAL.UseGlobalConnection && (!reader.IsClosed))
                    reader.Close();
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return l_objElevList;

        }
    }
}
