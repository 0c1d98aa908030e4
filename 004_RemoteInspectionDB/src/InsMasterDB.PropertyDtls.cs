/*
 * Reads and writes property-inspection rows of the InsMaster table for one registration through a
 * DALUtil data-access object. GetPropertyDtls runs one SELECT that joins sixteen lookups from the
 * Coded table to turn stored codes into descriptions, then copies the first row into an InsMaster
 * object by column position. UpdateRegistration and UpdateProperty each build a list of column
 * values with their IsNull flags, add a RegID condition, and hand both to DALUtil.Update.
 * UpdateRegistrationLocation instead sends a hand-built UPDATE for latitude and longitude. The
 * three update methods take the caller's DALUtil by reference and create none of their own, while
 * GetPropertyDtls creates its own DALUtil.
 */
using System;
using System.Text;
using Belrinia.Global.Device.DAL;
using System.Data;
using System.Globalization;
using Belrinia.Global.Device;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.DB
{
    public partial class InsMasterDB
    {
        /// <summary>
        /// Returns null when the reader is null or the query yields no row; otherwise returns an
        /// object filled from the first row, and any further rows are ignored. Example: RegID 1001
        /// and JurisID 7 produce the condition "IM.RegID = 1001 And IM.JurisID=7".
        /// </summary>
        public ZENDATRO.Phoenix.Object.Inspection.InsMaster GetPropertyDtls(long RegID,int JurisID)
        {
            // A fresh DALUtil is created for each call; its UseGlobalConnection setting decides
            // below whether the reader is closed in this method.
            DALUtil objDAL = new DALUtil();
            IDataReader objReader = null;          
            // Stays null unless a row is read, and that null is what the caller gets for a
            // registration that is not found.
            ZENDATRO.Phoenix.Object.Inspection.InsMaster objInsMaster = null;
           
            StringBuilder objSql = null;
            try
            {
                // The order of this select list is the contract for every indexed getter below.
                // Positions 0-31 are InsMaster fields, 32-47 are the C1-C16 descriptions in join
                // order, and 48-59 are further InsMaster fields. Each join is a left outer join,
                // so the row still comes back when a code has no Coded entry; its description is
                // then DB null. Both sides are trimmed so padded codes still match, and each
                // lookup is limited to one CodeID and to the row's own JurisID. RegID and JurisID
                // are numeric, so they are written as plain digits.
                objSql = new StringBuilder("SELECT IM.RegID,IM.JurisID,IM.RegNo,IM.RegNbr , IM.PropUse,IM.MixedUse  ,IM.Complex,IM.BOCAGroup , IM.IsTenantOccupied ,IM.IsApt , IM.IsSeasonal, IM.HoursOfOperation ,IM.HoursOfOperation ,IM.Const ,IM.ConstYear,IM.BearingWalls , IM.Ceiling , IM.TrussType , IM.Truss , IM.RoofCover,  IM.TrussRoof ,IM.FloorConstruction , IM.Stairwells ,IM.Enclosed ,IM.Exits ,IM.IsSkylights ,IM.IsAttic ,IM.FireWalls,IM.ElectricalWiring,IM.EgressLighting ,IM.EntryPoints , IM.Comments , C1.Description , C2.Description , C3.Description , C4.Description ,C5.Description ,C6.Description ,C7.Description ,C8.Description ,C9.Description ,C10.Description ,C11.Description ,C12.Description ,C13.Description  ,C14.Description , C15.Description , C16.Description,IM.NoOfFloors,IM.Electric,IM.Heating,IM.IsExitSigns,IM.IsBasement,IM.IsEmergencyLights,IM.IsRoofHatches,IM.IsExtinguishers, IM.TotalSqFeet,IM.SqFeet,IM.ValidCO,IM.ValidCODttm FROM InsMaster IM  left outer join Coded C1 On trim(C1.CodeValue) = LTRIM(RTRIM(IM.PropUse)) And C1.CodeID = 4502 and C1.JurisID= IM.JurisID   left outer join Coded C2 On trim(C2.CodeValue) = LTRIM(RTRIM(IM.Complex)) And C2.CodeID = 4508 and C2.JurisID= IM.JurisID   left outer join Coded C3 On trim(C3.CodeValue) = LTRIM(RTRIM(IM.MixedUse)) And C3.CodeID = 3629 and C3.JurisID= IM.JurisID   left outer join Coded C4 On trim(C4.CodeValue) = LTRIM(RTRIM(IM.BOCAGroup)) And C4.CodeID = 4563 and C4.JurisID= IM.JurisID   left outer join Coded C5 On trim(C5.CodeValue) = LTRIM(RTRIM(IM.Const)) And C5.CodeID = 4509 and C5.JurisID= IM.JurisID   left outer join Coded C6 On trim(C6.CodeValue) = LTRIM(RTRIM(IM.BearingWalls)) And C6.CodeID = 6029 and C6.JurisID= IM.JurisID   left outer join Coded C7 On trim(C7.CodeValue) = LTRIM(RTRIM(IM.Ceiling)) And C7.CodeID = 6028 and C7.JurisID= IM.JurisID   left outer join Coded C8 On trim(C8.CodeValue) = LTRIM(RTRIM(IM.TrussType)) And C8.CodeID = 2667 and C8.JurisID= IM.JurisID   left outer join Coded C9 On trim(C9.CodeValue) = LTRIM(RTRIM(IM.Truss)) And C9.CodeID = 4511 and C9.JurisID= IM.JurisID   left outer join Coded C10 On trim(C10.CodeValue) = LTRIM(RTRIM(IM.RoofCover)) And C10.CodeID = 4510 and C10.JurisID= IM.JurisID   left outer join Coded C11 On trim(C11.CodeValue) = LTRIM(RTRIM(IM.TrussRoof)) And C11.CodeID = 4697 and C11.JurisID= IM.JurisID   left outer join Coded C12 On trim(C12.CodeValue) = LTRIM(RTRIM(IM.ElectricalWiring)) And C12.CodeID = 5711 and C12.JurisID= IM.JurisID   left outer join Coded C13 On trim(C13.CodeValue) = LTRIM(RTRIM(IM.FloorConstruction)) And C13.CodeID = 5714 and C13.JurisID= IM.JurisID   left outer join Coded C14 On trim(C14 .CodeValue) = LTRIM(RTRIM(IM.Heating)) And C14.CodeID = 5902 and C14.JurisID= IM.JurisID   left outer join Coded C15 On trim(C15.CodeValue) = LTRIM(RTRIM(IM.ValidCO)) And C15.CodeID = 2175 and C15.JurisID= IM.JurisID   left outer join Coded C16 On trim(C16.CodeValue) = LTRIM(RTRIM(IM.Electric)) And C16.CodeID = 5903 and C16.JurisID= IM.JurisID   WHERE IM.RegID = " + RegID.ToString() + " And IM.JurisID=" + JurisID.ToString() + "");

                // The reader from GetCursor is read forward a single time; nothing here rewinds or
                // re-queries it.
                objReader = objDAL.GetCursor(objSql.ToString());

                // A null reader skips all mapping, so the method falls through and returns null.
                if (objReader != null)
                {
                    // Read is called once, so if more than one row matched RegID and JurisID only
                    // the first would be mapped.
                    if (objReader.Read())
                    {
                        
                            objInsMaster = new ZENDATRO.Phoenix.Object.Inspection.InsMaster();

                            // Every field below follows the same pattern: a column is copied only
                            // when DALUtil.IsValueNull returns true for its value, and otherwise
                            // the property keeps whatever the new InsMaster holds by default. A
                            // typed getter that does not match the stored column type can throw,
                            // which ends the method through the catch blocks.
                            if (DALUtil.IsValueNull(objReader.GetValue(0)))
                            {
                                // RegID is read as a 64-bit value, matching the long parameter it
                                // was queried by, while JurisID below is read as 32-bit to match
                                // the int parameter.
                                objInsMaster.RegID = objReader.GetInt64(0);
                            }

                            if (DALUtil.IsValueNull(objReader.GetValue(1)))
                            {
                                objInsMaster.JurisID = objReader.GetInt32(1);
                            }
                            if (DALUtil.IsValueNull(objReader.GetValue(2)))
                            {
                                objInsMaster.RegNo = objReader.GetInt64(2);
                            }
                            if (DALUtil.IsValueNull(objReader.GetValue(3)))
                            {
                                // RegNbr is read as a string at index 3, separate from the 64-bit
                                // RegNo at index 2.
                                objInsMaster.RegNbr = objReader.GetString(3);
                            }
                            if (DALUtil.IsValueNull(objReader.GetValue(4)))
                            {
                                objInsMaster.PropUse = objReader.GetString(4);
                            }

                            if (DALUtil.IsValueNull(objReader.GetValue(5)))
                            {
                                objInsMaster.MixedUse = objReader.GetString(5);
                            }
                            if (DALUtil.IsValueNull(objReader.GetValue(6)))
                            {
                                objInsMaster.Complex = objReader.GetString(6);
                            }
                            if (DALUtil.IsValueNull(objReader.GetValue(7)))
                            {
                                objInsMaster.BOCAGroup = objReader.GetString(7);
                            }


                            if (DALUtil.IsValueNull(objReader.GetValue(8)))
                            {
                                // Flag columns such as IsTenantOccupied, IsApt and IsSeasonal are
                                // read with GetInt16 as small integers, not as booleans.
                                objInsMaster.IsTenantOccupied = objReader.GetInt16(8);
                            }

                            if (DALUtil.IsValueNull(objReader.GetValue(9)))
                            {
                                objInsMaster.IsApt = objReader.GetInt16(9);
                            }
                            if (DALUtil.IsValueNull(objReader.GetValue(10)))
                            {
                                objInsMaster.IsSeasonal = objReader.GetInt16(10);
                            }
                            if (DALUtil.IsValueNull(objReader.GetValue(11)))
                            {
                                // HoursOfOperation appears twice in the select list, at 11 and 12.
                                // Only index 11 is read, and the next read jumps to 13, so the
                                // duplicate still holds a position. Removing it from the SQL would
                                // shift every later index down by one.
                                objInsMaster.HoursOfOperation = objReader.GetString(11);
                            }

                           


                            if (DALUtil.IsValueNull(objReader.GetValue(13)))
                            {
                                objInsMaster.Const = objReader.GetString(13);
                            }

                            if (DALUtil.IsValueNull(objReader.GetValue(14)))
                            {
                                // ConstYear is read with GetInt16, as are Stairwells, Enclosed and
                                // NoOfFloors further down.
                                objInsMaster.ConstYear = objReader.GetInt16(14);
                            }
                            if (DALUtil.IsValueNull(objReader.GetValue(15)))
                            {
                                objInsMaster.BearingWalls = objReader.GetString(15);
                            }
                            if (DALUtil.IsValueNull(objReader.GetValue(16)))
                            {
                                objInsMaster.Ceiling = objReader.GetString(16);
                            }
                            if (DALUtil.IsValueNull(objReader.GetValue(17)))
                            {
                                objInsMaster.TrussType = objReader.GetString(17);
                            }

                            if (DALUtil.IsValueNull(objReader.GetValue(18)))
                            {
                                objInsMaster.Truss = objReader.GetString(18);
                            }

                            if (DALUtil.IsValueNull(objReader.GetValue(19)))
                            {
                                objInsMaster.RoofCover = objReader.GetString(19);
                            }
                            if (DALUtil.IsValueNull(objReader.GetValue(20)))
                            {
                                objInsMaster.TrussRoof = objReader.GetString(20);
                            }
                            if (DALUtil.IsValueNull(objReader.GetValue(21)))
                            {
                                objInsMaster.FloorConstruction = objReader.GetString(21);
                            }
                            if (DALUtil.IsValueNull(objReader.GetValue(22)))
                            {
                                objInsMaster.Stairwells = objReader.GetInt16(22);
                            }

                            if (DALUtil.IsValueNull(objReader.GetValue(23)))
                            {
                                objInsMaster.Enclosed = objReader.GetInt16(23);
                            }

                            if (DALUtil.IsValueNull(objReader.GetValue(24)))
                            {
                                // Exits is read as a string, unlike its neighbours Stairwells and
                                // Enclosed, which are 16-bit integers.
                                objInsMaster.Exits = objReader.GetString(24);
                            }

                            if (DALUtil.IsValueNull(objReader.GetValue(25)))
                            {
                                objInsMaster.IsSkylights = objReader.GetInt16(25);
                            }


                            if (DALUtil.IsValueNull(objReader.GetValue(26)))
                            {
                                objInsMaster.IsAttic  = objReader.GetInt16(26);
                            }


                            if (DALUtil.IsValueNull(objReader.GetValue(27)))
                            {
                                objInsMaster.FireWalls = objReader.GetString(27);
                            }


                            if (DALUtil.IsValueNull(objReader.GetValue(28)))
                            {
                                objInsMaster.ElectricalWiring = objReader.GetString(28);
                            }


                            if (DALUtil.IsValueNull(objReader.GetValue(29)))
                            {
                                objInsMaster.EgressLighting = objReader.GetString(29);
                            }


                            if (DALUtil.IsValueNull(objReader.GetValue(30)))
                            {
                                objInsMaster.EntryPoints = objReader.GetString(30);
                            }


                            if (DALUtil.IsValueNull(objReader.GetValue(31)))
                            {
                                objInsMaster.Comments = objReader.GetString(31);
                            }


                            if (DALUtil.IsValueNull(objReader.GetValue(32)))
                            {
                                // Indexes 32 to 47 are the lookup descriptions, from C1 at 32
                                // through C16 at 47. Each is DB null when its join found no Coded
                                // row for that code, CodeID and JurisID.
                                objInsMaster.PropUseDesc = objReader.GetString(32);
                            }

                            if (DALUtil.IsValueNull(objReader.GetValue(33)))
                            {
                                objInsMaster.ComplexDesc = objReader.GetString(33);
                            }
                            if (DALUtil.IsValueNull(objReader.GetValue(34)))
                            {
                                objInsMaster.MixedUseDesc = objReader.GetString(34);
                            }
                            if (DALUtil.IsValueNull(objReader.GetValue(35)))
                            {
                                objInsMaster.BOCAGroupDesc = objReader.GetString(35);
                            }

                            if (DALUtil.IsValueNull(objReader.GetValue(36)))
                            {
                                objInsMaster.ConstDesc = objReader.GetString(36);
                            }

                            if (DALUtil.IsValueNull(objReader.GetValue(37)))
                            {
                                objInsMaster.BearingWallsDesc = objReader.GetString(37);
                            }

                            if (DALUtil.IsValueNull(objReader.GetValue(38)))
                            {
                                objInsMaster.CeilingDesc = objReader.GetString(38);
                            }

                            if (DALUtil.IsValueNull(objReader.GetValue(39)))
                            {
                                // Index 39 is the description looked up for TrussType through C8,
                                // and index 40 the one for Truss through C9. They land in
                                // TrusessTypeDesc and TrussFloorDesc respectively.
                                objInsMaster.TrusessTypeDesc = objReader.GetString(39);
                            }

                            if (DALUtil.IsValueNull(objReader.GetValue(40)))
                            {
                                objInsMaster.TrussFloorDesc = objReader.GetString(40);
                            }
                            if (DALUtil.IsValueNull(objReader.GetValue(41)))
                            {
                                objInsMaster.RoofCoverDesc = objReader.GetString(41);
                            }

                            if (DALUtil.IsValueNull(objReader.GetValue(42)))
                            {
                                objInsMaster.TrussRoofDesc = objReader.GetString(42);
                            }

                            if (DALUtil.IsValueNull(objReader.GetValue(43)))
                            {
                                objInsMaster.ElectWiringDesc = objReader.GetString(43);
                            }
                            if (DALUtil.IsValueNull(objReader.GetValue(44)))
                            {
                                objInsMaster.FloorConstructionDesc = objReader.GetString(44);
                            }

                            if (DALUtil.IsValueNull(objReader.GetValue(45)))
                            {
                                objInsMaster.HeatingDesc = objReader.GetString(45);
                            }
                            if (DALUtil.IsValueNull(objReader.GetValue(46)))
                            {
                                // Index 46 is the C15 lookup on ValidCO and index 47 the C16
                                // lookup on Electric. The joins follow the SQL's order, not the
                                // order of the base columns at 48 to 59.
                                objInsMaster.ValidCODesc = objReader.GetString(46);
                            }

                            if (DALUtil.IsValueNull(objReader.GetValue(47)))
                            {
                                objInsMaster.ElectricDesc = objReader.GetString(47);
                            }

                            if (DALUtil.IsValueNull(objReader.GetValue(48)))
                            {
                                // From here the reads return to InsMaster columns, which the
                                // select list places after all sixteen descriptions.
                                objInsMaster.NoOfFloors  = objReader.GetInt16 (48);
                            }

                            if (DALUtil.IsValueNull(objReader.GetValue(49)))
                            {
                                objInsMaster.Electric = objReader.GetString(49);
                            }

                            if (DALUtil.IsValueNull(objReader.GetValue(50)))
                            {
                                objInsMaster.Heating = objReader.GetString(50);
                            }

                            if (DALUtil.IsValueNull(objReader.GetValue(51)))
                            {
                                objInsMaster.IsExitSigns = objReader.GetInt16(51);
                            }

                            if (DALUtil.IsValueNull(objReader.GetValue(52)))
                            {
                                objInsMaster.IsBasement = objReader.GetInt16(52);
                            }

                            if (DALUtil.IsValueNull(objReader.GetValue(53)))
                            {
                                objInsMaster.IsEmergencyLights = objReader.GetInt16(53);
                            }

                            if (DALUtil.IsValueNull(objReader.GetValue(54)))
                            {
                                objInsMaster.IsRoofHatches = objReader.GetInt16(54);
                            }

                            if (DALUtil.IsValueNull(objReader.GetValue(55)))
                            {
                                objInsMaster.IsExtinguishers = objReader.GetInt16(55);
                            }


                            if (DALUtil.IsValueNull(objReader.GetValue(56)))
                            {
                                // TotalSqFeet and SqFeet are read as 32-bit integers.
                                objInsMaster.TotalSqFeet = objReader.GetInt32(56);
                            }

                            if (DALUtil.IsValueNull(objReader.GetValue(57)))
                            {
                                objInsMaster.SqFeet = objReader.GetInt32(57);
                            }

                            if (DALUtil.IsValueNull(objReader.GetValue(58)))
                            {
                                objInsMaster.ValidCO = objReader.GetString(58);
                            }

                            if (DALUtil.IsValueNull(objReader.GetValue(59)))
                            {
                                // ValidCODttm is read as text and parsed by Convert.ToDateTime
                                // under the current culture. The stored text must therefore be a
                                // date that culture accepts, or the parse throws a
                                // FormatException.
                                objInsMaster.ValidCODttm  = Convert.ToDateTime(objReader.GetString(59));
                            }


                        }
                }

                // The reader is closed here only when the DALUtil reports UseGlobalConnection and
                // the reader is still open; in any other case this method leaves it as it is.
                // Because this sits inside the try, an exception during mapping skips it.
                if (objReader != null && objDAL.UseGlobalConnection && !objReader.IsClosed)
                {
                    objReader.Close();
                }
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                // Both catch blocks rethrow the same exception object, so every failure reaches
                // the caller and none is swallowed here.
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objSql = null;
            }

            return objInsMaster;

        }


        /// <summary>
        /// Update the Registration Data
        /// </summary>
        public void UpdateRegistration(ref DALUtil objDAL, ZENDATRO.Phoenix.Object.Inspection.InsMaster objInsMaster)
        {
            // Writes the registration-level fields of one InsMaster row through the caller's
            // DALUtil. Each column is given its value together with the object's matching IsNull
            // flag.
            DALParamList objDALParamList = null;
            DALWhereList objDALWhereList = null;
            
            try
            {
                objDALParamList = new DALParamList();

                // The first argument to Add is the table column name. The object's property name
                // can differ from it, as with the DeviceDB column, which takes IsDeviceDB further
                // down.
                objDALParamList.Add("BuildStatus", objInsMaster.BuildStatus, objInsMaster.BuildStatusIsNull);
                objDALParamList.Add("StateRegNbr", objInsMaster.StateRegNbr, objInsMaster.StateRegNbrIsNull);
                objDALParamList.Add("LicenseNbr", objInsMaster.LicenseNbr, objInsMaster.LicenseNbrIsNull);

                objDALParamList.Add("Municipality", objInsMaster.Municipality, objInsMaster.MunicipalityIsNull);
                objDALParamList.Add("KBlock", objInsMaster.KBlock, objInsMaster.KBlockIsNull);
                objDALParamList.Add("Lot", objInsMaster.Lot, objInsMaster.LotIsNull);
                objDALParamList.Add("OwnerType", objInsMaster.OwnerType, objInsMaster.OwnerTypeIsNull);
                objDALParamList.Add("LandUse", objInsMaster.LandUse, objInsMaster.LandUseIsNull);
                objDALParamList.Add("LHUCode", objInsMaster.LHUCode, objInsMaster.LHUCodeIsNull);
                objDALParamList.Add("IsParentBill", objInsMaster.IsParentBill, objInsMaster.IsParentBillIsNull);
                objDALParamList.Add("NoticeToID", objInsMaster.NoticeToID, objInsMaster.NoticeToIDIsNull);
                objDALParamList.Add("IsShowBaseAddr", objInsMaster.IsShowBaseAddr, objInsMaster.IsShowBaseAddrIsNull);

                // DeviceDB is written from IsDeviceDB here and in UpdateProperty, while
                // UpdateRegistrationLocation writes a fixed text into the same column.
                objDALParamList.Add("DeviceDB", objInsMaster.IsDeviceDB, objInsMaster.IsDeviceDBIsNull);

				objDALParamList.Add("IsRegClosed", objInsMaster.IsRegClosed, objInsMaster.IsRegClosedIsNull);
                objDALParamList.Add("RegCloseReason", objInsMaster.RegCloseReason, objInsMaster.RegCloseReasonIsNull);
                objDALParamList.Add("RegClosedDttm", objInsMaster.RegClosedDttm, objInsMaster.RegClosedDttmIsNull);
                objDALParamList.Add("InsGroup", objInsMaster.InsGroup, objInsMaster.InsGroupIsNull);
                objDALParamList.Add("InsZone", objInsMaster.InsZone, objInsMaster.InsZoneIsNull);
                objDALParamList.Add("InsCycle", objInsMaster.InsCycle, objInsMaster.InsCycleIsNull);


                objDALParamList.Add("BaseMonth", objInsMaster.BaseMonth, objInsMaster.BaseMonthIsNull);
                objDALParamList.Add("BaseStreetID", objInsMaster.BaseStreetID, objInsMaster.BaseStreetIDIsNull);
                objDALParamList.Add("BasePremise", objInsMaster.BasePremise, objInsMaster.BasePremiseIsNull);
                objDALParamList.Add("BaseAptNo", objInsMaster.BaseAptNo, objInsMaster.BaseAptNoIsNull);
                objDALParamList.Add("BaseStreetName", objInsMaster.BaseStreetName, objInsMaster.BaseStreetNameIsNull);

                // ParentRegID is written like any other field; nothing here checks that the
                // referenced registration exists.
                objDALParamList.Add("ParentRegID", objInsMaster.ParentRegID, objInsMaster.ParentRegIDIsNull);

                objDALWhereList = new DALWhereList();
                // The row is chosen by RegID alone. JurisID is neither part of the condition nor
                // among the values set by this method.
                objDALWhereList.Add("RegID", Operator.EQ, objInsMaster.RegID);

                // objDAL is used exactly as the caller passed it, so the update runs through the
                // caller's DALUtil and whatever connection state it carries.
                objDAL.Update("InsMaster", objDALParamList, objDALWhereList);

            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                // Only ZENDATROException is caught and rethrown here. Any other exception leaves
                // the method without passing through a catch block, and the finally block still
                // runs.
                throw ex;
            }
            finally
            {
                objDALWhereList = null;
                objDALParamList = null;
                // Setting the parameter to null clears only this method's copy of the reference;
                // the caller's InsMaster object is untouched.
                objInsMaster = null;
            }



        }

        // for updating the Registration Location
        public void UpdateRegistrationLocation(ref DALUtil objDAL,long regID,double lat,double lon)
        {
          
            StringBuilder objSql = null;
            // Latitude, longitude and RegID are all written into the SQL as quoted literals, and
            // DeviceDB gets a fixed quoted text, spaces included.
            try
            {

                // The coordinates are formatted with the invariant culture, so the decimal
                // separator is always a point.
                objSql = new StringBuilder("update InsMaster set Latitude = '" + lat.ToString(CultureInfo.InvariantCulture) + "' , Longitude = '" + lon.ToString(CultureInfo.InvariantCulture) +"' , DeviceDB = ' 2 ' where RegID = '" + regID.ToString() +"' ");
                // The UPDATE is sent through GetCursor, and its return value is neither kept nor
                // read. Example: regID 42, lat 40.5 and lon -74.25 produce "update InsMaster set
                // Latitude = '40.5' , Longitude = '-74.25' , DeviceDB = ' 2 ' where RegID = '42'
                // ".
                objDAL.GetCursor(objSql.ToString());
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                // Both catch blocks rethrow the same exception object, so a failed update always
                // reaches the caller.
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                
                objSql = null;
            }
        }


        /// <summary>
        /// Update the Property Inspection Data
        /// </summary>
        public void UpdateProperty(ref DALUtil objDAL, ZENDATRO.Phoenix.Object.Inspection.InsMaster objInsMaster)
        {
            // Writes the property-inspection columns of one InsMaster row through the caller's
            // DALUtil. None of the Desc values filled by GetPropertyDtls are written, since those
            // come only from the Coded joins at read time.
            DALParamList objDALParamList = new DALParamList();
            DALWhereList objDALWhereList = new DALWhereList();

            try
            {

                // Update Property Data

                objDALParamList.Add("RegID", objInsMaster.RegID, objInsMaster.RegIDIsNull);
                // JurisID is in the value list, unlike in UpdateRegistration, so the stored
                // JurisID is set from the object's value.
                objDALParamList.Add("JurisID", objInsMaster.JurisID, objInsMaster.JurisIDIsNull);
                objDALParamList.Add("PropUse", objInsMaster.PropUse, objInsMaster.PropUseIsNull);
                objDALParamList.Add("Complex", objInsMaster.Complex, objInsMaster.ComplexIsNull);
                objDALParamList.Add("MixedUse", objInsMaster.MixedUse, objInsMaster.MixedUseIsNull);
                objDALParamList.Add("BOCAGroup", objInsMaster.BOCAGroup, objInsMaster.BOCAGroupIsNull);
                objDALParamList.Add("IsApt", objInsMaster.IsApt, objInsMaster.IsAptIsNull);
                objDALParamList.Add("IsTenantOccupied", objInsMaster.IsTenantOccupied, objInsMaster.IsTenantOccupiedIsNull);
                objDALParamList.Add("IsSeasonal", objInsMaster.IsSeasonal, objInsMaster.IsSeasonalIsNull);
                // HoursOfOperation is written once here, even though GetPropertyDtls selects that
                // column twice.
                objDALParamList.Add("HoursOfOperation", objInsMaster.HoursOfOperation, objInsMaster.HoursOfOperationIsNull);
                objDALParamList.Add("Comments", objInsMaster.Comments, objInsMaster.CommentsIsNull);
                objDALParamList.Add("Const", objInsMaster.Const, objInsMaster.ConstIsNull);
                objDALParamList.Add("ConstYear", objInsMaster.ConstYear, objInsMaster.ConstYearIsNull);

                objDALParamList.Add("BearingWalls", objInsMaster.BearingWalls, objInsMaster.BearingWallsIsNull);
                objDALParamList.Add("Ceiling", objInsMaster.Ceiling, objInsMaster.CeilingIsNull);
                objDALParamList.Add("TrussType", objInsMaster.TrussType, objInsMaster.TrussTypeIsNull);
                objDALParamList.Add("RoofCover", objInsMaster.RoofCover, objInsMaster.RoofCoverIsNull);
                objDALParamList.Add("Truss", objInsMaster.Truss, objInsMaster.TrussIsNull);
                objDALParamList.Add("TrussRoof", objInsMaster.TrussRoof, objInsMaster.TrussRoofIsNull);
                objDALParamList.Add("FloorConstruction", objInsMaster.FloorConstruction, objInsMaster.FloorConstructionIsNull);
                objDALParamList.Add("Stairwells", objInsMaster.Stairwells, objInsMaster.StairwellsIsNull);
                objDALParamList.Add("Enclosed", objInsMaster.Enclosed, objInsMaster.EnclosedIsNull);
                // ExitDoors and Exits are separate columns and both are written here, but
                // GetPropertyDtls reads back only Exits.
                objDALParamList.Add("ExitDoors", objInsMaster.ExitDoors, objInsMaster.ExitDoorsIsNull);
                objDALParamList.Add("Exits", objInsMaster.Exits, objInsMaster.ExitsIsNull);
              
              
                objDALParamList.Add("IsSkylights", objInsMaster.IsSkylights, objInsMaster.IsSkylightsIsNull);
                objDALParamList.Add("IsAttic", objInsMaster.IsAttic , objInsMaster.IsAtticIsNull );
                objDALParamList.Add("FireWalls", objInsMaster.FireWalls , objInsMaster.FireWallsIsNull );
                objDALParamList.Add("ElectricalWiring", objInsMaster.ElectricalWiring , objInsMaster.ElectricalWiringIsNull );
                objDALParamList.Add("EgressLighting", objInsMaster.EgressLighting , objInsMaster.EgressLightingIsNull );
                objDALParamList.Add("EntryPoints", objInsMaster.EntryPoints , objInsMaster.EntryPointsIsNull );
                // AdditionalDetails is written here but is not among the columns GetPropertyDtls
                // selects, so a read after this update will not show it.
                objDALParamList.Add("AdditionalDetails", objInsMaster.AdditionalDetails , objInsMaster.AdditionalDetailsIsNull );
                objDALParamList.Add("NoOfFloors", objInsMaster.NoOfFloors , objInsMaster.NoOfFloorsIsNull );
                objDALParamList.Add("Electric", objInsMaster.Electric , objInsMaster.ElectricIsNull );
                objDALParamList.Add("Heating", objInsMaster.Heating , objInsMaster.HeatingIsNull );
                objDALParamList.Add("IsExitSigns", objInsMaster.IsExitSigns , objInsMaster.IsExitSignsIsNull );
                objDALParamList.Add("IsBasement", objInsMaster.IsBasement , objInsMaster.IsBasementIsNull );
                objDALParamList.Add("IsEmergencyLights", objInsMaster.IsEmergencyLights , objInsMaster.IsEmergencyLightsIsNull );
                objDALParamList.Add("IsRoofHatches", objInsMaster.IsRoofHatches , objInsMaster.IsRoofHatchesIsNull );
                objDALParamList.Add("IsExtinguishers", objInsMaster.IsExtinguishers , objInsMaster.IsExtinguishersIsNull );
                objDALParamList.Add("ValidCO", objInsMaster.ValidCO , objInsMaster.ValidCOIsNull );
                objDALParamList.Add("TotalSqFeet", objInsMaster.TotalSqFeet , objInsMaster.TotalSqFeetIsNull );
                objDALParamList.Add("SqFeet", objInsMaster.SqFeet , objInsMaster.SqFeetIsNull );

                objDALParamList.Add("DeviceDB", objInsMaster.IsDeviceDB, objInsMaster.IsDeviceDBIsNull);
                // ValidCODttm is written from the object's date value with its IsNull flag, while
                // GetPropertyDtls reads the same column back as text before parsing it.
                objDALParamList.Add("ValidCODttm", objInsMaster.ValidCODttm, objInsMaster.ValidCODttmIsNull);

                // As in UpdateRegistration, only RegID selects the row to update.
                objDALWhereList.Add("RegID", Operator.EQ, objInsMaster.RegID);
             
                objDAL.Update("InsMaster", objDALParamList, objDALWhereList);
            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                // Unlike UpdateRegistration, this method also catches the general Exception. Both
                // handlers rethrow, so the caller still receives every failure.
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objDALWhereList = null;
                objDALParamList = null;
                // Clearing these locals and the parameter affects only this method's references;
                // the caller's InsMaster object keeps its values.
                objInsMaster = null;
            }

        }
        

   }

}
