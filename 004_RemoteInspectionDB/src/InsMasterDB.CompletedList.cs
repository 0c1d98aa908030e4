/*
 * Loads the inspection master rows for one registration ID and maps each row into an InsMaster
 * object collected in an InsMasterList. The method builds a SELECT over 87 Insmaster columns and
 * obtains a reader from DALUtil.GetCursor. It then copies each column by its ordinal position into
 * the matching property, guarding every read with DALUtil.IsValueNull. The column order in the
 * SELECT text and the ordinals used in the mapping must stay in step, because nothing matches them
 * by name. The reader is closed here only when the DALUtil instance reports UseGlobalConnection.
 * Exceptions are rethrown to the caller.
 */
using Belrinia.Global.Device.DAL;
using System;
using System.Data;
using System.Text;

using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.DB
{
    public  partial class InsMasterDB
    {
        /// <summary>
        /// This method is used to get all Completed insMaster list from the database
        /// </summary>
        /// <returns> InsMasterList </returns>
        public InsMasterList GetInspectionCompletedMasterList(Int64 RegID)
        {
            // A fresh DALUtil is created for each call. It supplies both the reader through
            // GetCursor and the UseGlobalConnection flag that later decides whether this method
            // closes the reader.
            DALUtil _dalUtil = new DALUtil();
            IDataReader _dr = null;
            // The list is assigned only inside the try block. If the query or the mapping throws,
            // the exception propagates and no partial list reaches the caller.
            InsMasterList _insMasterList = null;
            InsMaster _insMaster = null;
            StringBuilder _selectStmnt = null;
            try
            {
                // The list is created before the query runs. A query that returns no rows, or a
                // null reader, therefore yields an empty list rather than null.
                _insMasterList = new InsMasterList();
                // The query filters only on RegID and places the number between single quotes, so
                // a call with RegID 1045 produces "where RegID = '1045'". The order of names in
                // this SELECT fixes the ordinals used below: RegID is ordinal 0, Latitude is 84
                // and SqFeet is 86, giving 87 columns. Inserting a name anywhere but the end
                // shifts every later ordinal and would misassign or miscast properties.
                _selectStmnt = new StringBuilder(@"SELECT RegID,JurisID,RegNo,RegNbr,BuildStatus,RegDttm,Location,  StreetID,Premise,AptNo,NameID,InsZone,LastInsDttm,NextInsDttm,RegAmt, InsCycle,BaseMonth,LicenseNbr,StateRegNbr,LandUse,LHUCode,PropUse,Complex, MixedUse,FixPropUse,Const,ConstYear,RoofCover,Truss,Height,FootprintSize, TotalSqFeet,StoriesAbove,StoriesBelow,Exits,Comments,Stairwells,IsSkylights,Enclosed, IsApt,CreatedPFID,CreatedDttm,ModifiedPFID,ModifiedDttm,Custom1,Custom2,IsEmailNotice,Dist,SubDist,OtherMonth,InspectedDttm,TrussRoof, City, State, Zip, StoriesLocation,RangeID,IsZoneUpdate, IsRegClosed,RegCloseReason,NoticeToID,KBlock,Lot,OwnerType,BearingWalls,Ceiling,IsTenantOccupied,Length,Width,IsAttic,ElectricalWiring,EntryPoints, EgressLighting,FireWalls,IsSeasonal,FloorConstruction,BOCAGroup,IsFPB,CheckListID,InsOrder,InsGroup,RegClosedDttm,AdditionalDetails,BusinessName,Latitude,Longitude,SqFeet from Insmaster where RegID = '" + RegID.ToString() + "'");
                // Convert.ToString turns the builder into the SQL text. The result may be null,
                // which the next check handles.
                _dr = _dalUtil.GetCursor(Convert.ToString(_selectStmnt));

                // A null reader skips the whole mapping step, and the method returns the empty
                // list created above.
                if (_dr != null)
                {
                    // Each row produces one InsMaster. If several rows share the RegID, all of
                    // them are added in the order the reader returns them.
                    while (_dr.Read())
                    {
                        // A new object is created for each row, so values from one row cannot
                        // carry into the next. Any property whose column is skipped keeps whatever
                        // value the InsMaster constructor gives it.
                        _insMaster = new InsMaster();

                        // Every column uses the same guard: the property is assigned only when
                        // DALUtil.IsValueNull returns true for the raw value from GetValue, and is
                        // left untouched otherwise. Each guard reads the column twice, once
                        // through GetValue and once through the typed getter.
                        if (DALUtil.IsValueNull(_dr.GetValue(0)))
                        {
                            // Typed getters such as GetInt64 expect the provider's column type to
                            // match. A column stored as a different numeric type can make the call
                            // throw, which ends the whole load through the catch blocks.
                            _insMaster.RegID = _dr.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(1)))
                        {
                            _insMaster.JurisID = _dr.GetInt32(1);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(2)))
                        {
                            _insMaster.RegNo = _dr.GetInt64(2);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(3)))
                        {
                            _insMaster.RegNbr = _dr.GetString(3);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(4)))
                        {
                            _insMaster.BuildStatus = _dr.GetString(4);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(5)))
                        {
                            // Date columns are read through GetValue and Convert.ToDateTime rather
                            // than GetDateTime. Any value Convert accepts, such as a DateTime or a
                            // date string, is therefore turned into a DateTime here.
                            _insMaster.RegDttm = Convert.ToDateTime(_dr.GetValue(5));
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(6)))
                        {
                            _insMaster.Location = _dr.GetString(6);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(7)))
                        {
                            _insMaster.StreetID = _dr.GetInt64(7);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(8)))
                        {
                            _insMaster.Premise = _dr.GetString(8);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(9)))
                        {
                            _insMaster.AptNo = _dr.GetString(9);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(10)))
                        {
                            _insMaster.NameID = _dr.GetInt64(10);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(11)))
                        {
                            _insMaster.InsZone = _dr.GetString(11);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(12)))
                        {
                            _insMaster.LastInsDttm = Convert.ToDateTime(_dr.GetValue(12));
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(13)))
                        {
                            _insMaster.NextInsDttm = Convert.ToDateTime(_dr.GetValue(13));
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(14)))
                        {
                            // RegAmt is read as decimal with GetDecimal, so the column must come
                            // back from the provider as a decimal-compatible type.
                            _insMaster.RegAmt = _dr.GetDecimal(14);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(15)))
                        {
                            _insMaster.InsCycle = _dr.GetString(15);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(16)))
                        {
                            // BaseMonth, ConstYear, Stairwells and several other columns are read
                            // as 16-bit integers with GetInt16. A wider integer type in the result
                            // set would need a different getter here.
                            _insMaster.BaseMonth = _dr.GetInt16(16);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(17)))
                        {
                            _insMaster.LicenseNbr = _dr.GetString(17);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(18)))
                        {
                            _insMaster.StateRegNbr = _dr.GetString(18);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(19)))
                        {
                            _insMaster.LandUse = _dr.GetString(19);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(20)))
                        {
                            _insMaster.LHUCode = _dr.GetString(20);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(21)))
                        {
                            _insMaster.PropUse = _dr.GetString(21);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(22)))
                        {
                            _insMaster.Complex = _dr.GetString(22);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(23)))
                        {
                            _insMaster.MixedUse = _dr.GetString(23);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(24)))
                        {
                            _insMaster.FixPropUse = _dr.GetString(24);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(25)))
                        {
                            _insMaster.Const = _dr.GetString(25);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(26)))
                        {
                            _insMaster.ConstYear = _dr.GetInt16(26);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(27)))
                        {
                            _insMaster.RoofCover = _dr.GetString(27);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(28)))
                        {
                            _insMaster.Truss = _dr.GetString(28);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(29)))
                        {
                            _insMaster.Height = _dr.GetInt32(29);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(30)))
                        {
                            _insMaster.FootprintSize = _dr.GetInt32(30);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(31)))
                        {
                            _insMaster.TotalSqFeet = _dr.GetInt32(31);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(32)))
                        {
                            _insMaster.StoriesAbove = _dr.GetInt32(32);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(33)))
                        {
                            _insMaster.StoriesBelow = _dr.GetInt32(33);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(34)))
                        {
                            _insMaster.Exits = _dr.GetString(34);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(35)))
                        {
                            _insMaster.Comments = _dr.GetString(35);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(36)))
                        {
                            _insMaster.Stairwells = _dr.GetInt16(36);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(37)))
                        {
                            // The Is-prefixed columns such as IsSkylights are read as Int16 values
                            // rather than booleans. The properties receive the stored number as it
                            // is, for example 0 or 1.
                            _insMaster.IsSkylights = _dr.GetInt16(37);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(38)))
                        {
                            _insMaster.Enclosed = _dr.GetInt16(38);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(39)))
                        {
                            _insMaster.IsApt = _dr.GetInt16(39);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(40)))
                        {
                            _insMaster.CreatedPFID = _dr.GetInt64(40);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(41)))
                        {
                            _insMaster.CreatedDttm = Convert.ToDateTime(_dr.GetValue(41));
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(42)))
                        {
                            _insMaster.ModifiedPFID = _dr.GetInt64(42);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(43)))
                        {
                            _insMaster.ModifiedDttm = Convert.ToDateTime(_dr.GetValue(43));
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(44)))
                        {
                            _insMaster.Custom1 = _dr.GetString(44);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(45)))
                        {
                            _insMaster.Custom2 = _dr.GetString(45);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(46)))
                        {
                            // IsEmailNotice follows the same Int16 pattern as the other
                            // Is-prefixed columns, at ordinal 46.
                            _insMaster.IsEmailNotice = _dr.GetInt16(46);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(47)))
                        {
                            _insMaster.Dist = _dr.GetString(47);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(48)))
                        {
                            _insMaster.SubDist = _dr.GetString(48);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(49)))
                        {
                            _insMaster.OtherMonth = _dr.GetString(49);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(50)))
                        {
                            _insMaster.InspectedDttm = Convert.ToDateTime(_dr.GetValue(50));
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(51)))
                        {
                            _insMaster.TrussRoof = _dr.GetString(51);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(52)))
                        {
                            _insMaster.City = _dr.GetString(52);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(53)))
                        {
                            _insMaster.State = _dr.GetString(53);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(54)))
                        {
                            _insMaster.Zip = _dr.GetString(54);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(55)))
                        {
                            _insMaster.StoriesLocation = _dr.GetString(55);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(56)))
                        {
                            // RangeID at ordinal 56 is read as Int64. It sits between the address
                            // columns and the registration-closure columns in the SELECT order.
                            _insMaster.RangeID = _dr.GetInt64(56);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(57)))
                        {
                            _insMaster.IsZoneUpdate = _dr.GetInt16(57);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(58)))
                        {
                            _insMaster.IsRegClosed = _dr.GetInt16(58);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(59)))
                        {
                            _insMaster.RegCloseReason = _dr.GetString(59);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(60)))
                        {
                            _insMaster.NoticeToID = _dr.GetInt64(60);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(61)))
                        {
                            _insMaster.KBlock = _dr.GetString(61);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(62)))
                        {
                            _insMaster.Lot = _dr.GetString(62);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(63)))
                        {
                            _insMaster.OwnerType = _dr.GetString(63);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(64)))
                        {
                            _insMaster.BearingWalls = _dr.GetString(64);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(65)))
                        {
                            _insMaster.Ceiling = _dr.GetString(65);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(66)))
                        {
                            _insMaster.IsTenantOccupied = _dr.GetInt16(66);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(67)))
                        {
                            // Length and Width, at ordinals 67 and 68, are read as Int32 with
                            // GetInt32.
                            _insMaster.Length = _dr.GetInt32(67);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(68)))
                        {
                            _insMaster.Width = _dr.GetInt32(68);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(69)))
                        {
                            _insMaster.IsAttic = _dr.GetInt16(69);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(70)))
                        {
                            _insMaster.ElectricalWiring = _dr.GetString(70);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(71)))
                        {
                            _insMaster.EntryPoints = _dr.GetString(71);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(72)))
                        {
                            _insMaster.EgressLighting = _dr.GetString(72);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(73)))
                        {
                            _insMaster.FireWalls = _dr.GetString(73);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(74)))
                        {
                            _insMaster.IsSeasonal = _dr.GetInt16(74);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(75)))
                        {
                            _insMaster.FloorConstruction = _dr.GetString(75);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(76)))
                        {
                            _insMaster.BOCAGroup = _dr.GetString(76);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(77)))
                        {
                            _insMaster.IsFPB = _dr.GetInt16(77);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(78)))
                        {
                            // CheckListID is ordinal 78 and is read as Int64, while the InsOrder
                            // column that follows it is read as Int16.
                            _insMaster.CheckListID = _dr.GetInt64(78);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(79)))
                        {
                            _insMaster.InsOrder = _dr.GetInt16(79);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(80)))
                        {
                            _insMaster.InsGroup = _dr.GetString(80);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(81)))
                        {
                            // RegClosedDttm uses the same Convert.ToDateTime path as the other
                            // date columns, at ordinal 81.
                            _insMaster.RegClosedDttm = Convert.ToDateTime(_dr.GetValue(81));
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(82)))
                        {
                            _insMaster.AdditionalDetails = _dr.GetString(82);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(83)))
                        {
                            _insMaster.BusinessName = _dr.GetString(83);
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(84)))
                        {
                            // Latitude and Longitude are read as decimal and turned into text with
                            // decimal.ToString(), which uses the current culture. For example,
                            // 40.7128 becomes "40,7128" under a culture that uses a comma as the
                            // decimal separator.
                            _insMaster.Latitude = _dr.GetDecimal(84).ToString();
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(85)))
                        {
                            _insMaster.Longitude = _dr.GetDecimal(85).ToString();
                        }
                        if (DALUtil.IsValueNull(_dr.GetValue(86)))
                        {
                            // SqFeet at ordinal 86 is the last column. A new column is added by
                            // appending it to the end of the SELECT list and adding a guarded
                            // block that reads ordinal 87.
                            _insMaster.SqFeet = _dr.GetInt32(86);
                        }                        

                        // The object is added even when every guard was skipped. In that case the
                        // list holds an InsMaster that carries only its constructor defaults.
                        _insMasterList.Add(_insMaster);
                    }
                }
                // The reader is closed here only when UseGlobalConnection is true and the reader
                // is still open. When that flag is false, this method leaves the reader as it is.
                // The step sits inside the try block rather than in finally, so an exception
                // thrown during mapping bypasses it.
                if (_dalUtil.UseGlobalConnection && _dr != null && !_dr.IsClosed)
                    _dr.Close();

            }
            catch (Belrinia.Global.Device.ZENDATROException ex)
            {
                // ZENDATROException is caught ahead of the general Exception so it matches first.
                // Both handlers rethrow the caught instance, so callers receive the original
                // exception type.
                throw ex;
            }
            catch (Exception ex)
            {
                // Any other exception is rethrown from this handler. Callers therefore see the
                // same exception object that the query or mapping raised.
                throw ex;
            }
            finally
            {
                // The finally block runs both on normal completion and when a handler rethrows. It
                // only clears the local builder reference and leaves the reader and the DALUtil
                // untouched.
                _selectStmnt = null;
            }
            // This line is reached only when no exception escaped. It returns the populated list,
            // which is empty when no rows matched or when GetCursor returned null.
            return _insMasterList;
        }
        
    }
}
