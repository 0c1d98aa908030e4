/*
 * Reads the InsMaster rows that match one RegID and JurisID and turns each row into an InsMaster
 * object inside an InsMasterList. A DALUtil instance runs the SQL text and returns a reader. The
 * method walks that reader row by row and copies each column by its ordinal position, so the
 * SELECT column order and the ordinals in the mapping code must stay in step. Most columns are
 * copied only when DALUtil.IsValueNull returns true for the raw value, and three columns use the
 * reader's own IsDBNull check. The caller gets null when no reader comes back, an empty list when
 * no row matches, and otherwise one item per row.
 */
using ZENDATRO.Phoenix.Object;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace RemoteInspection.DB
{
    public partial class InsMasterDB
    {

        #region Object List

        /// <summary>
        /// Gets the whole InsMaster record by RegID and JurisID.
        /// </summary>
        /// <param name="RegID">RegID</param>
        /// <param name="JurisID">JurisID</param>
        /// <returns>Returns InsMasterList</returns>
        public InsMasterList SelectAllInsMasterList(long RegID, int JurisID)
        {
            // The utility that runs the query and owns the connection; its UseGlobalConnection
            // flag later decides whether this method closes the reader.
            DALUtil util = new DALUtil();

            // Stays null unless GetCursor returns a reader, so callers must handle both a null
            // result and an empty list.
            InsMasterList list = null;
            InsMaster item = null;

            // Declared before the try block so that a reader obtained before a failure can still
            // be referenced after the mapping loop.
            IDataReader reader = null;
            StringBuilder sb = null;
            try
            {
                sb = new StringBuilder();
                // The 65 columns listed here sit at ordinals 0 to 64, from RegID at 0 to SqFeet at
                // 64, and the loop below reads them by those numbers. If a column is inserted
                // mid-list, every later ordinal shifts and values land in the wrong properties or
                // fail their typed reads.
                sb.Append("SELECT RegID, JurisID, RegNo, RegNbr, BuildStatus, RegDttm, Location, StreetID, Premise, AptNo, NameID, InsZone, LastInsDttm, NextInsDttm, RegAmt, InsCycle, BaseMonth, LicenseNbr, StateRegNbr, LandUse, LHUCode, PropUse, Complex, MixedUse, FixPropUse, Const, ConstYear, RoofCover, Truss, Height, FootprintSize, TotalSqFeet, StoriesAbove, StoriesBelow, Exits, Comments, Stairwells, IsSkylights, Enclosed, IsApt, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm, Custom1, Custom2, IsEmailNotice, Dist, SubDist, OtherMonth, InspectedDttm, TrussRoof, City, State, Zip, StoriesLocation,RangeID,IsZoneUpdate, BusinessName,Latitude,Longitude,IsRegClosed,RegCloseReason,RegClosedDttm,SqFeet ");
                sb.Append(" FROM InsMaster ");
                // RegID and JurisID are numeric parameters, so they are written into the filter as
                // plain digits, for example RegID 1005 and JurisID 3 give "WHERE RegID = 1005 And
                // JurisID=3".
                sb.Append(" WHERE RegID = " + RegID.ToString() + " And JurisID=" + JurisID.ToString());
                // The reader is only used if GetCursor returns one; a null reader skips list
                // creation, and the method then returns null.
                reader = util.GetCursor(sb.ToString());
                if (reader != null)
                {
                    // The list is created before the first Read, so a query that matches no rows
                    // still returns an empty list rather than null.
                    list = new InsMasterList();
                    while (reader.Read())
                    {
                        // Each row gets its own InsMaster, so properties that are skipped because
                        // of the guard keep that object's default values.
                        item = new InsMaster();
                        // Each property is set only when DALUtil.IsValueNull returns true for the
                        // raw column value. Typed getters such as GetInt64 or GetInt16 expect the
                        // stored column type to match, so changing a column's SQL type means
                        // changing its getter here.
                        if (DALUtil.IsValueNull(reader.GetValue(0)))
                            item.RegID = reader.GetInt64(0);
                        if (DALUtil.IsValueNull(reader.GetValue(1)))
                            item.JurisID = reader.GetInt32(1);
                        if (DALUtil.IsValueNull(reader.GetValue(2)))
                            item.RegNo = reader.GetInt64(2);
                        if (DALUtil.IsValueNull(reader.GetValue(3)))
                            item.RegNbr = reader.GetString(3);
                        if (DALUtil.IsValueNull(reader.GetValue(4)))
                            item.BuildStatus = reader.GetString(4);
                        // Date columns are read through GetValue and Convert.ToDateTime, which
                        // accepts a DateTime value as well as a parseable date string.
                        if (DALUtil.IsValueNull(reader.GetValue(5)))
                            item.RegDttm = Convert.ToDateTime(reader.GetValue(5));
                        if (DALUtil.IsValueNull(reader.GetValue(6)))
                            item.Location = reader.GetString(6);
                        if (DALUtil.IsValueNull(reader.GetValue(7)))
                            item.StreetID = reader.GetInt64(7);
                        if (DALUtil.IsValueNull(reader.GetValue(8)))
                            item.Premise = reader.GetString(8);
                        if (DALUtil.IsValueNull(reader.GetValue(9)))
                            item.AptNo = reader.GetString(9);
                        if (DALUtil.IsValueNull(reader.GetValue(10)))
                            item.NameID = reader.GetInt64(10);
                        if (DALUtil.IsValueNull(reader.GetValue(11)))
                            item.InsZone = reader.GetString(11);
                        if (DALUtil.IsValueNull(reader.GetValue(12)))
                            item.LastInsDttm = Convert.ToDateTime(reader.GetValue(12));
                        if (DALUtil.IsValueNull(reader.GetValue(13)))
                            item.NextInsDttm = Convert.ToDateTime(reader.GetValue(13));
                        if (DALUtil.IsValueNull(reader.GetValue(14)))
                            item.RegAmt = reader.GetDecimal(14);
                        if (DALUtil.IsValueNull(reader.GetValue(15)))
                            item.InsCycle = reader.GetString(15);
                        // BaseMonth is read as a 16-bit integer, like ConstYear, Stairwells and
                        // the Is flags further down, so those columns must come back as smallint
                        // values for GetInt16 to succeed.
                        if (DALUtil.IsValueNull(reader.GetValue(16)))
                            item.BaseMonth = reader.GetInt16(16);
                        if (DALUtil.IsValueNull(reader.GetValue(17)))
                            item.LicenseNbr = reader.GetString(17);
                        if (DALUtil.IsValueNull(reader.GetValue(18)))
                            item.StateRegNbr = reader.GetString(18);
                        if (DALUtil.IsValueNull(reader.GetValue(19)))
                            item.LandUse = reader.GetString(19);
                        if (DALUtil.IsValueNull(reader.GetValue(20)))
                            item.LHUCode = reader.GetString(20);
                        if (DALUtil.IsValueNull(reader.GetValue(21)))
                            item.PropUse = reader.GetString(21);
                        if (DALUtil.IsValueNull(reader.GetValue(22)))
                            item.Complex = reader.GetString(22);
                        if (DALUtil.IsValueNull(reader.GetValue(23)))
                            item.MixedUse = reader.GetString(23);
                        if (DALUtil.IsValueNull(reader.GetValue(24)))
                            item.FixPropUse = reader.GetString(24);
                        if (DALUtil.IsValueNull(reader.GetValue(25)))
                            item.Const = reader.GetString(25);
                        if (DALUtil.IsValueNull(reader.GetValue(26)))
                            item.ConstYear = reader.GetInt16(26);
                        if (DALUtil.IsValueNull(reader.GetValue(27)))
                            item.RoofCover = reader.GetString(27);
                        if (DALUtil.IsValueNull(reader.GetValue(28)))
                            item.Truss = reader.GetString(28);
                        if (DALUtil.IsValueNull(reader.GetValue(29)))
                            item.Height = reader.GetInt32(29);
                        if (DALUtil.IsValueNull(reader.GetValue(30)))
                            item.FootprintSize = reader.GetInt32(30);
                        if (DALUtil.IsValueNull(reader.GetValue(31)))
                            item.TotalSqFeet = reader.GetInt32(31);
                        if (DALUtil.IsValueNull(reader.GetValue(32)))
                            item.StoriesAbove = reader.GetInt32(32);
                        if (DALUtil.IsValueNull(reader.GetValue(33)))
                            item.StoriesBelow = reader.GetInt32(33);
                        if (DALUtil.IsValueNull(reader.GetValue(34)))
                            item.Exits = reader.GetString(34);
                        if (DALUtil.IsValueNull(reader.GetValue(35)))
                            item.Comments = reader.GetString(35);
                        if (DALUtil.IsValueNull(reader.GetValue(36)))
                            item.Stairwells = reader.GetInt16(36);
                        if (DALUtil.IsValueNull(reader.GetValue(37)))
                            item.IsSkylights = reader.GetInt16(37);
                        if (DALUtil.IsValueNull(reader.GetValue(38)))
                            item.Enclosed = reader.GetInt16(38);
                        if (DALUtil.IsValueNull(reader.GetValue(39)))
                            item.IsApt = reader.GetInt16(39);
                        if (DALUtil.IsValueNull(reader.GetValue(40)))
                            item.CreatedPFID = reader.GetInt64(40);
                        if (DALUtil.IsValueNull(reader.GetValue(41)))
                            item.CreatedDttm = Convert.ToDateTime(reader.GetValue(41));
                        if (DALUtil.IsValueNull(reader.GetValue(42)))
                            item.ModifiedPFID = reader.GetInt64(42);
                        if (DALUtil.IsValueNull(reader.GetValue(43)))
                            item.ModifiedDttm = Convert.ToDateTime(reader.GetValue(43));
                        if (DALUtil.IsValueNull(reader.GetValue(44)))
                            item.Custom1 = reader.GetString(44);
                        if (DALUtil.IsValueNull(reader.GetValue(45)))
                            item.Custom2 = reader.GetString(45);
                        if (DALUtil.IsValueNull(reader.GetValue(46)))
                            item.IsEmailNotice = reader.GetInt16(46);
                        if (DALUtil.IsValueNull(reader.GetValue(47)))
                            item.Dist = reader.GetString(47);
                        if (DALUtil.IsValueNull(reader.GetValue(48)))
                            item.SubDist = reader.GetString(48);
                        if (DALUtil.IsValueNull(reader.GetValue(49)))
                            item.OtherMonth = reader.GetString(49);
                        if (DALUtil.IsValueNull(reader.GetValue(50)))
                            item.InspectedDttm = Convert.ToDateTime(reader.GetValue(50));
                        if (DALUtil.IsValueNull(reader.GetValue(51)))
                            item.TrussRoof = reader.GetString(51);
                        if (DALUtil.IsValueNull(reader.GetValue(52)))
                            item.City = reader.GetString(52);
                        if (DALUtil.IsValueNull(reader.GetValue(53)))
                            item.State = reader.GetString(53);
                        if (DALUtil.IsValueNull(reader.GetValue(54)))
                            item.Zip = reader.GetString(54);
                        if (DALUtil.IsValueNull(reader.GetValue(55)))
                            item.StoriesLocation = reader.GetString(55);
                        if (DALUtil.IsValueNull(reader.GetValue(56)))
                            item.RangeID = reader.GetInt64(56);
                        if (DALUtil.IsValueNull(reader.GetValue(57)))
                            item.IsZoneUpdate = reader.GetInt16(57);
                        if (DALUtil.IsValueNull(reader.GetValue(58)))
                            item.BusinessName = reader.GetString(58);
                        if (DALUtil.IsValueNull(reader.GetValue(59)))
                            item.Latitude = reader.GetString(59);
                        if (DALUtil.IsValueNull(reader.GetValue(60)))
                            item.Longitude = reader.GetString(60);

                        // Columns 61 to 63 use the reader's IsDBNull instead of
                        // DALUtil.IsValueNull. Here a property is set only when the column holds
                        // an actual value.
                        if (!reader.IsDBNull(61))
                            item.IsRegClosed = reader.GetInt16(61);
                        if (!reader.IsDBNull(62))
                            item.RegCloseReason = reader.GetString(62);
                        // RegClosedDttm is fetched with GetString and then parsed by
                        // Convert.ToDateTime, so the column must come back as text in a format
                        // that Convert can parse.
                        if (!reader.IsDBNull(63))
                            item.RegClosedDttm = Convert.ToDateTime(reader.GetString(63));

                        // SqFeet, the last selected column at ordinal 64, goes back to the
                        // DALUtil.IsValueNull guard used for ordinals 0 to 60.
                        if (DALUtil.IsValueNull(reader.GetValue(64)))
                            item.SqFeet = reader.GetInt32(64);

                        // One item is added per row read, in the order the reader returns rows.
                        // The query has no ORDER BY, so no particular order is guaranteed.
                        list.Add(item);
                    }
                }
                // The reader is closed here only when the utility reports UseGlobalConnection as
                // true.
                if (util.UseGlobalConnection == true)
                {
                    // The IsClosed check avoids calling Close on a reader that is already closed.
                    if (reader != null && reader.IsClosed == false)
                    { reader.Close(); }
                }
            }
            catch (ZENDATROException kex)
            {
                // Rethrows the caught ZENDATROException, so callers see the same exception type
                // that the data layer raised.
                throw kex;
            }
            catch (Exception ex)
            {
                // Any other failure, such as a cast error from a typed getter, is rethrown to the
                // caller as the same exception object.
                throw ex;
            }
            finally
            {
                // Runs on both success and failure. It only drops the query builder reference and
                // does not touch the reader.
                sb = null;
            }
            // Returns null when no reader was obtained, and otherwise the list, which may be
            // empty.
            return list;
        }
        #endregion
    }
}
