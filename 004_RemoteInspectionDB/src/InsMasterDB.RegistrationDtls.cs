/*
 * Loads one inspection registration, picked by registration ID and jurisdiction, into an InsMaster
 * object. GetRegistrationDtls builds a single SELECT over InsMaster, joins ten code lookups from
 * Coded to turn stored codes into descriptions, and joins InsMaster to itself to pull details of
 * the parent registration. It runs the query through the caller's DALUtil and copies each column
 * into the object by position, so the SELECT list order and the reader indices must stay in step.
 * The method returns null when no row comes back.
 */
using System;
using System.Data;  
using System.Text;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;
[assembly: Belrinia.Global.Device.ClassVersion("RemoteInspection.DB.InsMasterDB", Version = 1.1)] 
namespace RemoteInspection.DB
{
    public partial class InsMasterDB
    {
        /// <summary>
        /// Returns the registration whose RegID and JurisID match both arguments, or null if the
        /// reader is null or yields no rows. objDAL is passed by ref but is only used to run the
        /// query and is not reassigned here.
        /// </summary>
        public InsMaster GetRegistrationDtls(ref DALUtil objDAL ,long RegID , int JurisID)
        {
            IDataReader objReader = null;
            // Stays null until a row is read, so null is the result for a registration that isn't
            // found.
            InsMaster objInsMaster = null;
            StringBuilder objSQL = null;
            try
            {
                // Both IDs are numeric (long and int), so ToString gives plain digits that go
                // straight into the WHERE clause. Each Coded join is a left outer join that
                // matches the trimmed CodeValue to the trimmed InsMaster column within a fixed
                // CodeID and the same JurisID. A code with no entry therefore still returns the
                // row, with a null description. C11 is InsMaster joined on ParentRegID and
                // JurisID, and all its columns come back null when there is no parent.
                objSQL = new StringBuilder("SELECT IM.RegID,IM.JurisID,IM.RegNo,IM.RegNbr " +
                                        ",IM.LandUse,IM.LHUCode " +
                                        ",IM.LicenseNbr,IM.StateRegNbr " +
                                        ",IM.InsCycle,IM.BaseMonth,IM.InsZone ,IM.Dist " +
                                        ",IM.RegAmt " +
                                        ",C1.Description " +
                                        ",C2.Description " +
                                        ",C3.Description " +
                                        ",C4.Description " +
                                        ",C5.Description " +
                                        ",C6.Description " +
                                        ",IM.BuildStatus " +
                                        ",IM.Municipality " +
                                        ",IM.KBlock " +
                                        ",IM.Lot " + 
                                        ",IM.OwnerType " +
                                        ",C7.Description " +
                                        ",C8.Description " +
                                        ",C9.Description " +
                                        ",IM.InsGroup " +
                                        ",IM.NextInsDttm " +
                                        ",IM.InsOrder " +
                                        ",C10.Description " +
                                        ",IM.ParentRegID " +
                                        ",IM.IsShowBaseAddr " +
                                        ",IM.IsParentBill " +
                                        ",IM.NoticeToID " +
                                        ",C11.BusinessName " +
                                        ",C11.RegNo" +
                                        ",IM.ImgID" +
                                        ",IM.GcAddrID , IM.IsRegClosed,IM.RegCloseReason,IM.RegClosedDttm,IM.ParentRegID,IM.StreetID,IM.AptNo,IM.Premise,IM.BaseStreetID,IM.BasePremise,IM.BaseAptNo,IM.StreetName,IM.StreetType,IM.Prefix,IM.StreetSuffix,IM.BasePrefix, IM.BaseSuffix,IM.BaseStreetName " +
                                        " , C11.location " +
                                        " , C11.nameID " +
                                        " , C11.RegNo " +
                                        " , C11.BusinessName " +
                                        " FROM InsMaster IM " +
                                        " left outer join Coded C1 On trim(C1.CodeValue) = LTRIM(RTRIM(IM.LandUse))" +
                                        " And C1.CodeID = 4505 and C1.JurisID= IM.JurisID" +
                                        " left outer join Coded C2 On trim(C2.CodeValue) = LTRIM(RTRIM(IM.LHUCode)) " +
                                        " And C2.CodeID = 4504 and C2.JurisID= IM.JurisID" +
                                        " left outer join Coded C3 On trim(C3.CodeValue) = LTRIM(RTRIM(IM.InsCycle))" +
                                        " And C3.CodeID = 2657 and C3.JurisID= IM.JurisID" +
                                        " left outer join Coded C4 On trim(C4.CodeValue) = LTRIM(RTRIM(IM.InsZone)) " +
                                        " And C4.CodeID = 3081 and C4.JurisID= IM.JurisID" +
                                        " left outer join Coded C5 On trim(C5.CodeValue) = LTRIM(RTRIM(IM.BaseMonth)) " +
                                        " And C5.CodeID = 2510 and C5.JurisID= IM.JurisID" +
                                        " left outer join Coded C6 On trim(C6.CodeValue) = LTRIM(RTRIM(IM.Dist))" +
                                        " And C6.CodeID = 2512 and C6.JurisID= IM.JurisID" +
                                        " left outer join Coded C7 On trim(C7.CodeValue) = LTRIM(RTRIM(IM.BuildStatus))" +
                                        " And C7.CodeID = 2518 and C7.JurisID= IM.JurisID" +
                                        " left outer join Coded C8 On trim(C8.CodeValue) = LTRIM(RTRIM(IM.Municipality))" +
                                        " And C8.CodeID = 2614 and C8.JurisID= IM.JurisID" +
                                        " left outer join Coded C9 On trim(C9.CodeValue) = LTRIM(RTRIM(IM.OwnerType))" +
                                        " And C9.CodeID = 4562 and C9.JurisID= IM.JurisID" +
                                        " left outer join Coded C10 On trim(C10.CodeValue) = LTRIM(RTRIM(IM.InsGroup))" +
                                        " And C10.CodeID = 5710 and C10.JurisID= IM.JurisID" +
                                        " left outer join InsMaster C11 On C11.RegID = IM.ParentRegID" +
                                        " and C11.JurisID= IM.JurisID" +
                                        " WHERE IM.RegID = " + RegID.ToString() + " And IM.JurisID=" + JurisID.ToString());
                // GetCursor is given the finished SQL text. A null reader skips the loop below,
                // and the method then returns null.
                objReader = objDAL.GetCursor(objSQL.ToString()); 
                if (objReader != null)
                {
                    // Each row read builds a fresh InsMaster, so if more than one row matched,
                    // only the last one is returned.
                    while (objReader.Read()) 
                    {
                        objInsMaster = new InsMaster();
                        // Each field is copied only when DALUtil.IsValueNull returns true for that
                        // column's value; otherwise the property keeps whatever default InsMaster
                        // gives it. Indices are positions in the SELECT list, so adding or
                        // removing a column there shifts every later index here.
                        if (DALUtil.IsValueNull(objReader.GetValue(0))) objInsMaster.RegID = objReader.GetInt64(0);
                        if (DALUtil.IsValueNull(objReader.GetValue(1))) objInsMaster.JurisID = objReader.GetInt32(1);
                        if (DALUtil.IsValueNull(objReader.GetValue(2))) objInsMaster.RegNo = objReader.GetInt64(2);
                        if (DALUtil.IsValueNull(objReader.GetValue(3))) objInsMaster.RegNbr = objReader.GetString(3);
                        if (DALUtil.IsValueNull(objReader.GetValue(4))) objInsMaster.LandUse = objReader.GetString(4);
                        if (DALUtil.IsValueNull(objReader.GetValue(5))) objInsMaster.LHUCode = objReader.GetString(5);
                        if (DALUtil.IsValueNull(objReader.GetValue(6))) objInsMaster.LicenseNbr = objReader.GetString(6);
                        if (DALUtil.IsValueNull(objReader.GetValue(7))) objInsMaster.StateRegNbr = objReader.GetString(7);
                        if (DALUtil.IsValueNull(objReader.GetValue(8))) objInsMaster.InsCycle = objReader.GetString(8);
                        // BaseMonth is read as Int16, while its description (C5, column 17) comes
                        // from a join on the trimmed text of the same column.
                        if (DALUtil.IsValueNull(objReader.GetValue(9))) objInsMaster.BaseMonth = objReader.GetInt16(9);
                        if (DALUtil.IsValueNull(objReader.GetValue(10))) objInsMaster.InsZone = objReader.GetString(10);
                        if (DALUtil.IsValueNull(objReader.GetValue(11))) objInsMaster.Dist = objReader.GetString(11);
                        if (DALUtil.IsValueNull(objReader.GetValue(12))) objInsMaster.RegAmt = objReader.GetDecimal(12);
                        // Columns 13 to 18 are the descriptions from C1 to C6 in join order:
                        // LandUse, LHUCode, InsCycle, InsZone, BaseMonth and Dist.
                        if (DALUtil.IsValueNull(objReader.GetValue(13))) objInsMaster.LandUseDesc = objReader.GetValue(13).ToString();
                        if (DALUtil.IsValueNull(objReader.GetValue(14))) objInsMaster.LHUCodeDesc = objReader.GetValue(14).ToString();
                        if (DALUtil.IsValueNull(objReader.GetValue(15))) objInsMaster.InsCycleDesc = objReader.GetValue(15).ToString();
                        if (DALUtil.IsValueNull(objReader.GetValue(16))) objInsMaster.InsZoneDesc = objReader.GetValue(16).ToString();
                        if (DALUtil.IsValueNull(objReader.GetValue(17))) objInsMaster.BaseMonthDesc = objReader.GetValue(17).ToString();
                        if (DALUtil.IsValueNull(objReader.GetValue(18))) objInsMaster.DistrictDesc = objReader.GetValue(18).ToString();
                        // Columns 19 to 23 are raw InsMaster values, and ToString on GetValue
                        // accepts whatever type the provider returns for them.
                        if (DALUtil.IsValueNull(objReader.GetValue(19))) objInsMaster.BuildStatus = objReader.GetValue(19).ToString();
                        if (DALUtil.IsValueNull(objReader.GetValue(20))) objInsMaster.Municipality = objReader.GetValue(20).ToString();
                        if (DALUtil.IsValueNull(objReader.GetValue(21))) objInsMaster.KBlock = objReader.GetValue(21).ToString();
                        if (DALUtil.IsValueNull(objReader.GetValue(22))) objInsMaster.Lot = objReader.GetValue(22).ToString();
                        if (DALUtil.IsValueNull(objReader.GetValue(23))) objInsMaster.OwnerType = objReader.GetValue(23).ToString();
                        // Columns 24 to 26 are the C7, C8 and C9 descriptions for BuildStatus,
                        // Municipality and OwnerType.
                        if (DALUtil.IsValueNull(objReader.GetValue(24))) objInsMaster.BuildingStatusDesc = objReader.GetValue(24).ToString();
                        if (DALUtil.IsValueNull(objReader.GetValue(25))) objInsMaster.MunicipalityDesc = objReader.GetValue(25).ToString();
                        if (DALUtil.IsValueNull(objReader.GetValue(26))) objInsMaster.OwnerTypeDesc = objReader.GetValue(26).ToString();
                        if (DALUtil.IsValueNull(objReader.GetValue(27))) objInsMaster.InsGroup = objReader.GetValue(27).ToString();
                        // These fields use Convert on the boxed value instead of a typed getter.
                        // For example, Convert.ToInt16 on a boxed decimal 3 gives 3, and a value
                        // outside the Int16 range throws OverflowException, which the catch blocks
                        // pass on.
                        if (DALUtil.IsValueNull(objReader.GetValue(28))) objInsMaster.NextInsDttm = Convert.ToDateTime(objReader.GetValue(28));
                        if (DALUtil.IsValueNull(objReader.GetValue(29))) objInsMaster.InsOrder = Convert.ToInt16(objReader.GetValue(29));
                        // Column 30 is C10's description of InsGroup.
                        if (DALUtil.IsValueNull(objReader.GetValue(30))) objInsMaster.InsGroupDesc = objReader.GetValue(30).ToString();
                        // ParentRegID is set here and again from column 42, which selects the same
                        // InsMaster column. When both pass the guard, the later GetInt64 read is
                        // the value that remains.
                        if (DALUtil.IsValueNull(objReader.GetValue(31))) objInsMaster.ParentRegID = Convert.ToInt64(objReader.GetValue(31));
                        if (DALUtil.IsValueNull(objReader.GetValue(32))) objInsMaster.IsShowBaseAddr = Convert.ToInt16(objReader.GetValue(32));
                        if (DALUtil.IsValueNull(objReader.GetValue(33))) objInsMaster.IsParentBill = Convert.ToInt16(objReader.GetValue(33));
                        if (DALUtil.IsValueNull(objReader.GetValue(34))) objInsMaster.NoticeToID = Convert.ToInt64(objReader.GetValue(34));
                        
                        // Columns 35 and 36 are the parent's BusinessName and RegNo from the C11
                        // join, stored in Custom1 and Custom2. They are null when the registration
                        // has no parent.
                        if (DALUtil.IsValueNull(objReader.GetValue(35))) objInsMaster.Custom1 = objReader.GetValue(35).ToString();
                        if (DALUtil.IsValueNull(objReader.GetValue(36))) objInsMaster.Custom2 = objReader.GetValue(36).ToString();

                        if (DALUtil.IsValueNull(objReader.GetValue(37))) objInsMaster.ImgID = Convert.ToInt64(objReader.GetValue(37));

                        if (DALUtil.IsValueNull(objReader.GetValue(38)))
                            objInsMaster.GcAddrID = Convert.ToInt64(objReader.GetValue(38));

                        if (DALUtil.IsValueNull(objReader.GetValue(39))) objInsMaster.IsRegClosed = objReader.GetInt16(39);
                        if (DALUtil.IsValueNull(objReader.GetValue(40))) objInsMaster.RegCloseReason = objReader.GetString(40);
                        // The close timestamp is fetched with GetString and then parsed by
                        // Convert.ToDateTime, so its text must be in a form the current culture
                        // can parse.
                        if (DALUtil.IsValueNull(objReader.GetValue(41))) objInsMaster.RegClosedDttm = Convert.ToDateTime(objReader.GetString(41));
                        if (DALUtil.IsValueNull(objReader.GetValue(42))) objInsMaster.ParentRegID = objReader.GetInt64(42);

                        // Columns 43 to 55 copy the street and Base address fields one to one, in
                        // SELECT order.
                        if (DALUtil.IsValueNull(objReader.GetValue(43))) objInsMaster.StreetID = objReader.GetInt64(43);
                        if (DALUtil.IsValueNull(objReader.GetValue(44))) objInsMaster.AptNo = objReader.GetString(44);
                        if (DALUtil.IsValueNull(objReader.GetValue(45))) objInsMaster.Premise = objReader.GetString(45);
                        if (DALUtil.IsValueNull(objReader.GetValue(46))) objInsMaster.BaseStreetID = objReader.GetInt64(46);
                        if (DALUtil.IsValueNull(objReader.GetValue(47))) objInsMaster.BasePremise = objReader.GetString(47);
                        if (DALUtil.IsValueNull(objReader.GetValue(48))) objInsMaster.BaseAptNo = objReader.GetString(48);
                        if (DALUtil.IsValueNull(objReader.GetValue(49))) objInsMaster.StreetName = objReader.GetString(49);
                        if (DALUtil.IsValueNull(objReader.GetValue(50))) objInsMaster.StreetType = objReader.GetString(50);
                        if (DALUtil.IsValueNull(objReader.GetValue(51))) objInsMaster.Prefix = objReader.GetString(51);
                        if (DALUtil.IsValueNull(objReader.GetValue(52))) objInsMaster.StreetSuffix = objReader.GetString(52);
                        if (DALUtil.IsValueNull(objReader.GetValue(53))) objInsMaster.BasePrefix = objReader.GetString(53);
                        if (DALUtil.IsValueNull(objReader.GetValue(54))) objInsMaster.BaseSuffix = objReader.GetString(54);
                        if (DALUtil.IsValueNull(objReader.GetValue(55))) objInsMaster.BaseStreetName = objReader.GetString(55);

                        // Columns 56 to 59 come from C11 again: the parent's location, nameID,
                        // RegNo and BusinessName. The last two repeat what columns 36 and 35
                        // already hold.
                        if (DALUtil.IsValueNull(objReader.GetValue(56))) objInsMaster.BaseLocation = objReader.GetString(56);
                        if (DALUtil.IsValueNull(objReader.GetValue(57))) objInsMaster.ParentNameID = objReader.GetInt64(57);
                        // The parent RegNo is read as Int64, like the record's own RegNo at
                        // column 2.
                        if (DALUtil.IsValueNull(objReader.GetValue(58))) objInsMaster.ParentRegNbr = objReader.GetInt64(58).ToString();
                        if (DALUtil.IsValueNull(objReader.GetValue(59))) objInsMaster.ParentRegName = objReader.GetString(59);
                    }
                }
            }
            catch (ZENDATROException ex)
            {
                // Both catch blocks rethrow, so any failure reaches the caller. Because this uses
                // throw ex, the exception's stack trace restarts at this line.
                throw ex;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Drops the reference to the SQL text, whether or not the query failed.
                objSQL = null;
            }    
            // Reached only when no exception was thrown. It returns the last row's object, or null
            // when no row was read.
            return objInsMaster;
        }
    }
}
