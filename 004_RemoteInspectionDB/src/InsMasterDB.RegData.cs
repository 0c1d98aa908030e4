/*
 * Reads one inspection registration row from the InsMaster table, plus a building-status
 * description from the Coded table, and copies it into an InsMaster object. GetRegData builds a
 * SQL text with the two keys, gets a reader from DALUtil.GetCursor, and maps each of the 70
 * selected columns by its position. The order of columns in the SELECT list is therefore a
 * contract with the ordinal indexes used in the mapping, so adding, removing or reordering a
 * column means renumbering every read after it. The method returns null when the reader is null or
 * yields no rows.
 */
using System;
using System.Linq;
using System.Text;
using Belrinia.Global.Device.DAL;
using System.Data;
using Belrinia.Global.Device;

using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.DB
{
    public partial class InsMasterDB
    {
        #region Method (1)

        /// <summary>
        /// Returns the registration identified by RegID within jurisdiction JurisID, or null if
        /// none is found; callers must check for null before using the result.
        /// </summary>
        public InsMaster GetRegData(long RegID, int JurisID)
        {
            // A fresh DALUtil per call; its UseGlobalConnection setting later decides whether this
            // method closes the reader itself.
            DALUtil objDAL = new DALUtil();
            IDataReader regReader = null;
            InsMaster objMaster = null;
            StringBuilder strQuery = null;

            try
            {
                // The keys are concatenated straight into the text, so RegID 1001 and JurisID 3
                // yield "WHERE IM.RegID = 1001 And IM.JurisID=3". The left outer join keeps the
                // InsMaster row even when no Coded entry matches the trimmed BuildStatus, for that
                // jurisdiction and the fixed CodeID; in that case column 63 comes back null.
                strQuery = new StringBuilder(
                                @"SELECT distinct 
                                IM.RegID,IM.JurisID,IM.RegNo,IM.RegNbr,IM.BuildStatus,
                                IM.RegDttm,IM.Location, IM.StreetID,IM.Premise,IM.AptNo,
                                IM.NameID,IM.InsZone,IM.LastInsDttm,IM.NextInsDttm,IM.RegAmt,
                                IM.InsCycle,IM.BaseMonth,IM.LicenseNbr,IM.StateRegNbr,IM.LandUse,
                                IM.LHUCode,IM.PropUse,IM.Complex,
                                IM.MixedUse,IM.FixPropUse,IM.Const,IM.ConstYear,IM.RoofCover,
                                IM.Truss,IM.Height,IM.FootprintSize,
                                IM.TotalSqFeet,IM.StoriesAbove,IM.StoriesBelow,IM.Exits,IM.Comments,
                                IM.Stairwells,IM.IsSkylights,IM.Enclosed,
                                IM.IsApt,IM.CreatedPFID,IM.CreatedDttm,IM.ModifiedPFID,IM.ModifiedDttm,
                                IM.Custom1,IM.Custom2,IM.IsEmailNotice,IM.Dist,IM.SubDist,IM.OtherMonth,IM.InspectedDttm,IM.TrussRoof,
                                IM.City, IM.State, IM.Zip, IM.StoriesLocation,IM.RangeID,
                                IM.IsZoneUpdate, IM.BusinessName,IM.Latitude,IM.Longitude,
                                IM.CheckListID ,IM.IsGenInvoice ,C1.Description,
                                IM.NextDueDttm ,IM.TotalBalance, IM.IsRegClosed ,IM.RegCloseReason ,IM.RegClosedDttm,IM.SqFeet 
                                FROM InsMaster IM  left outer join Coded C1 On C1.CodeValue = LTRIM(RTRIM(IM.BuildStatus)) And C1.CodeID = 2518 and C1.JurisID= IM.JurisID  
                                WHERE IM.RegID = " + RegID + " And IM.JurisID=" + JurisID);
                regReader = objDAL.GetCursor(strQuery.ToString());

                // With a null reader the loop is skipped and objMaster stays null.
                if (regReader != null)
                {
                    // A new object is created for every row, so if the join returns more than one
                    // distinct row, only the last one read is returned.
                    while (regReader.Read())
                    {
                        objMaster = new InsMaster();
                        // Each property is assigned only when DALUtil.IsValueNull returns true for
                        // the raw column value; otherwise it keeps whatever default InsMaster's
                        // constructor gives it.
                        if (DALUtil.IsValueNull(regReader.GetValue(0))) objMaster.RegID = regReader.GetInt64(0);

                        if (DALUtil.IsValueNull(regReader.GetValue(1))) objMaster.JurisID = regReader.GetInt32(1);

                        if (DALUtil.IsValueNull(regReader.GetValue(2))) objMaster.RegNo = regReader.GetInt64(2);

                        if (DALUtil.IsValueNull(regReader.GetValue(3))) objMaster.RegNbr = regReader.GetString(3);

                        if (DALUtil.IsValueNull(regReader.GetValue(4))) objMaster.BuildStatus = regReader.GetString(4);

                        // Date columns go through Convert.ToDateTime on the raw value rather than
                        // a typed getter, so any value Convert can turn into a DateTime is
                        // accepted.
                        if (DALUtil.IsValueNull(regReader.GetValue(5))) objMaster.RegDttm = Convert.ToDateTime(regReader.GetValue(5));

                        if (DALUtil.IsValueNull(regReader.GetValue(6))) objMaster.Location = regReader.GetString(6);

                        if (DALUtil.IsValueNull(regReader.GetValue(7))) objMaster.StreetID = regReader.GetInt64(7);

                        if (DALUtil.IsValueNull(regReader.GetValue(8))) objMaster.Premise = regReader.GetString(8);

                        if (DALUtil.IsValueNull(regReader.GetValue(9))) objMaster.AptNo = regReader.GetString(9);

                        if (DALUtil.IsValueNull(regReader.GetValue(10))) objMaster.NameID = regReader.GetInt64(10);

                        if (DALUtil.IsValueNull(regReader.GetValue(11))) objMaster.InsZone = regReader.GetString(11);

                        if (DALUtil.IsValueNull(regReader.GetValue(12))) objMaster.LastInsDttm = Convert.ToDateTime(regReader.GetValue(12));

                        if (DALUtil.IsValueNull(regReader.GetValue(13))) objMaster.NextInsDttm = Convert.ToDateTime(regReader.GetValue(13));

                        if (DALUtil.IsValueNull(regReader.GetValue(14))) objMaster.RegAmt = regReader.GetDecimal(14);

                        if (DALUtil.IsValueNull(regReader.GetValue(15))) objMaster.InsCycle = regReader.GetString(15);

                        // Typed getters such as GetInt16, GetInt32 and GetInt64 expect the
                        // column's provider type to match; changing a column's database type needs
                        // the matching getter changed here.
                        if (DALUtil.IsValueNull(regReader.GetValue(16))) objMaster.BaseMonth = regReader.GetInt16(16);

                        if (DALUtil.IsValueNull(regReader.GetValue(17))) objMaster.LicenseNbr = regReader.GetString(17);

                        if (DALUtil.IsValueNull(regReader.GetValue(18))) objMaster.StateRegNbr = regReader.GetString(18);

                        if (DALUtil.IsValueNull(regReader.GetValue(19))) objMaster.LandUse = regReader.GetString(19);

                        if (DALUtil.IsValueNull(regReader.GetValue(20))) objMaster.LHUCode = regReader.GetString(20);

                        if (DALUtil.IsValueNull(regReader.GetValue(21))) objMaster.PropUse = regReader.GetString(21);

                        if (DALUtil.IsValueNull(regReader.GetValue(22))) objMaster.Complex = regReader.GetString(22);

                        if (DALUtil.IsValueNull(regReader.GetValue(23))) objMaster.MixedUse = regReader.GetString(23);

                        if (DALUtil.IsValueNull(regReader.GetValue(24))) objMaster.FixPropUse = regReader.GetString(24);

                        if (DALUtil.IsValueNull(regReader.GetValue(25))) objMaster.Const = regReader.GetString(25);

                        if (DALUtil.IsValueNull(regReader.GetValue(26))) objMaster.ConstYear = regReader.GetInt16(26);

                        if (DALUtil.IsValueNull(regReader.GetValue(27))) objMaster.RoofCover = regReader.GetString(27);

                        if (DALUtil.IsValueNull(regReader.GetValue(28))) objMaster.Truss = regReader.GetString(28);

                        if (DALUtil.IsValueNull(regReader.GetValue(29))) objMaster.Height = regReader.GetInt32(29);

                        if (DALUtil.IsValueNull(regReader.GetValue(30))) objMaster.FootprintSize = regReader.GetInt32(30);

                        if (DALUtil.IsValueNull(regReader.GetValue(31))) objMaster.TotalSqFeet = regReader.GetInt32(31);

                        if (DALUtil.IsValueNull(regReader.GetValue(32))) objMaster.StoriesAbove = regReader.GetInt32(32);

                        if (DALUtil.IsValueNull(regReader.GetValue(33))) objMaster.StoriesBelow = regReader.GetInt32(33);

                        if (DALUtil.IsValueNull(regReader.GetValue(34))) objMaster.Exits = regReader.GetString(34);

                        if (DALUtil.IsValueNull(regReader.GetValue(35))) objMaster.Comments = regReader.GetString(35);

                        if (DALUtil.IsValueNull(regReader.GetValue(36))) objMaster.Stairwells = regReader.GetInt16(36);

                        if (DALUtil.IsValueNull(regReader.GetValue(37))) objMaster.IsSkylights = regReader.GetInt16(37);

                        if (DALUtil.IsValueNull(regReader.GetValue(38))) objMaster.Enclosed = regReader.GetInt16(38);

                        if (DALUtil.IsValueNull(regReader.GetValue(39))) objMaster.IsApt = regReader.GetInt16(39);

                        if (DALUtil.IsValueNull(regReader.GetValue(40))) objMaster.CreatedPFID = regReader.GetInt64(40);

                        if (DALUtil.IsValueNull(regReader.GetValue(41))) objMaster.CreatedDttm = Convert.ToDateTime(regReader.GetValue(41));

                        if (DALUtil.IsValueNull(regReader.GetValue(42))) objMaster.ModifiedPFID = regReader.GetInt64(42);

                        if (DALUtil.IsValueNull(regReader.GetValue(43))) objMaster.ModifiedDttm = Convert.ToDateTime(regReader.GetValue(43));

                        if (DALUtil.IsValueNull(regReader.GetValue(44))) objMaster.Custom1 = regReader.GetString(44);

                        if (DALUtil.IsValueNull(regReader.GetValue(45))) objMaster.Custom2 = regReader.GetString(45);

                        if (DALUtil.IsValueNull(regReader.GetValue(46))) objMaster.IsEmailNotice = regReader.GetInt16(46);

                        if (DALUtil.IsValueNull(regReader.GetValue(47))) objMaster.Dist = regReader.GetString(47);

                        if (DALUtil.IsValueNull(regReader.GetValue(48))) objMaster.SubDist = regReader.GetString(48);

                        if (DALUtil.IsValueNull(regReader.GetValue(49))) objMaster.OtherMonth = regReader.GetString(49);

                        if (DALUtil.IsValueNull(regReader.GetValue(50))) objMaster.InspectedDttm = Convert.ToDateTime(regReader.GetValue(50));

                        if (DALUtil.IsValueNull(regReader.GetValue(51))) objMaster.TrussRoof = regReader.GetString(51);

                        if (DALUtil.IsValueNull(regReader.GetValue(52))) objMaster.City = regReader.GetString(52);

                        if (DALUtil.IsValueNull(regReader.GetValue(53))) objMaster.State = regReader.GetString(53);

                        if (DALUtil.IsValueNull(regReader.GetValue(54))) objMaster.Zip = regReader.GetString(54);

                        if (DALUtil.IsValueNull(regReader.GetValue(55))) objMaster.StoriesLocation = regReader.GetString(55);

                        if (DALUtil.IsValueNull(regReader.GetValue(56))) objMaster.RangeID = regReader.GetInt64(56);

                        if (DALUtil.IsValueNull(regReader.GetValue(57))) objMaster.IsZoneUpdate = regReader.GetInt16(57);

                        if (DALUtil.IsValueNull(regReader.GetValue(58))) objMaster.BusinessName = regReader.GetString(58);
                        // Latitude and Longitude are read as strings, so the column must come back
                        // as text; no numeric parsing happens here.
                        if (DALUtil.IsValueNull(regReader.GetValue(59))) objMaster.Latitude = regReader.GetString(59);

                        if (DALUtil.IsValueNull(regReader.GetValue(60))) objMaster.Longitude = regReader.GetString(60);

                        if (DALUtil.IsValueNull(regReader.GetValue(61))) objMaster.CheckListID = regReader.GetInt64(61);

                        if (DALUtil.IsValueNull(regReader.GetValue(62))) objMaster.IsGenInvoice = regReader.GetInt16(62);

                        // Index 63 is C1.Description from the joined Coded table, not an InsMaster
                        // column; it lands in BuildingStatusDesc.
                        if (DALUtil.IsValueNull(regReader.GetValue(63))) objMaster.BuildingStatusDesc = regReader.GetString(63);

                        if (DALUtil.IsValueNull(regReader.GetValue(64))) objMaster.NextDueDttm = Convert.ToDateTime(regReader.GetValue(64));

                        // TotalBalance is read with GetString, so the object holds the balance as
                        // text.
                        if (DALUtil.IsValueNull(regReader.GetValue(65))) objMaster.TotalBalance = regReader.GetString(65);
                        if (DALUtil.IsValueNull(regReader.GetValue(66))) objMaster.IsRegClosed = regReader.GetInt16(66);
                        if (DALUtil.IsValueNull(regReader.GetValue(67))) objMaster.RegCloseReason = regReader.GetString(67);
                        // Unlike the other dates, this one is fetched with GetString and then
                        // converted, so the column must be readable as a string in a format
                        // Convert.ToDateTime can parse.
                        if (DALUtil.IsValueNull(regReader.GetValue(68))) objMaster.RegClosedDttm = Convert.ToDateTime(regReader.GetString(68));
                        if (DALUtil.IsValueNull(regReader.GetValue(69))) objMaster.SqFeet = regReader.GetInt32(69);
                    }
                }
                // The reader is closed here only when DALUtil reports a global connection and the
                // reader is still open; in other cases this method leaves the reader as it is.
                if (objDAL.UseGlobalConnection && regReader != null && !regReader.IsClosed) regReader.Close();
            }
            catch (ZENDATROException ex)
            {
                // Exceptions of the library's own type are rethrown to the caller unchanged in
                // type.
                throw ex;
            }
            catch (Exception ex)
            {
                // Any other exception is likewise passed on to the caller; no partial object is
                // returned on failure.
                throw ex;
            }
            finally
            {
                // Runs on both success and failure; it only drops the local reference to the query
                // builder.
                strQuery = null;
            }
            // Holds the last row mapped, or null when nothing was read.
            return objMaster;
        }
        #endregion
    }
}
