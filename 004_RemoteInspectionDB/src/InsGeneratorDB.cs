/*
 * Moves generator inspection records between InsGenerator objects and the InsGenerator table
 * through the DALUtil data layer. The write methods build a DALParamList of column, value and
 * IsNull-flag entries and pass it to DALUtil.Insert or DALUtil.Update. The read methods build SQL
 * text, open an IDataReader and copy each column by position into new InsGenerator objects.
 * Insert, update and delete take the caller's DALUtil by ref, so they run on whatever connection
 * it holds, while most readers create a DALUtil of their own. The class keeps no fields, so its
 * methods can be called in any order, but in each reader the column indexes must stay aligned with
 * that method's own SELECT list.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZENDATRO.Phoenix.Object.Inspection;

using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Global.Helper;

namespace RemoteInspection.DB
{
    /// <summary>
    /// Stateless gateway for the InsGenerator table. Every method works only on its arguments and a
    /// DALUtil, so one instance can serve any number of calls, and separate instances behave
    /// identically.
    /// </summary>
    public class InsGeneratorDB
    {

        /// <summary>
        /// Nothing to initialise, because the class has no fields.
        /// </summary>
        public InsGeneratorDB()
        {
        }

        #region Insert

        /// <summary>
        /// Method to write data into InsGenerator table.
        /// </summary>
        public void Insert(
            ref DALUtil objDAL,
            InsGenerator objInsGenerator )
        {
            // Each Add call pairs a column name with the object's value and, for most columns, the
            // matching IsNull flag from the object. The collected list becomes the column set of a
            // single inserted row.
            DALParamList objParams = new DALParamList();
            try
            {
                // GeneratorID is written exactly as it stands on the object. Unlike DeviceInsert,
                // this method draws no new key, so the caller must set GeneratorID before calling.
                objParams.Add("GeneratorID", objInsGenerator.GeneratorID, objInsGenerator.GeneratorIDIsNull);
                objParams.Add("JurisID", objInsGenerator.JurisID, objInsGenerator.JurisIDIsNull);
                objParams.Add("SeqNo", objInsGenerator.SeqNo, objInsGenerator.SeqNoIsNull);
                objParams.Add("Manufacturer", objInsGenerator.Manufacturer, objInsGenerator.ManufacturerIsNull);
                objParams.Add("ModelNbr", objInsGenerator.ModelNbr, objInsGenerator.ModelNbrIsNull);
                objParams.Add("Engine", objInsGenerator.Engine, objInsGenerator.EngineIsNull);
                objParams.Add("Voltage", objInsGenerator.Voltage, objInsGenerator.VoltageIsNull);
                objParams.Add("FuelType", objInsGenerator.FuelType, objInsGenerator.FuelTypeIsNull);
                objParams.Add("Power", objInsGenerator.Power, objInsGenerator.PowerIsNull);
                objParams.Add("Enclosure", objInsGenerator.Enclosure, objInsGenerator.EnclosureIsNull);
                objParams.Add("Location", objInsGenerator.Location, objInsGenerator.LocationIsNull);
                objParams.Add("Notes", objInsGenerator.Notes, objInsGenerator.NotesIsNull);
                objParams.Add("IsInsReq", objInsGenerator.IsInsReq, objInsGenerator.IsInsReqIsNull);
                objParams.Add("InsCycle", objInsGenerator.InsCycle, objInsGenerator.InsCycleIsNull);
                objParams.Add("BaseMonth", objInsGenerator.BaseMonth, objInsGenerator.BaseMonthIsNull);
                // Both date columns are given an explicit DALDBType.DateTime along with the IsNull
                // flag, so the parameter is typed as a date rather than left to the value's own
                // type.
                objParams.Add("NextInsDttm", objInsGenerator.NextInsDttm, objInsGenerator.NextInsDttmIsNull, DALDBType.DateTime);
                objParams.Add("LastInsDttm", objInsGenerator.LastInsDttm, objInsGenerator.LastInsDttmIsNull, DALDBType.DateTime);
                // CreatedPFID and ModifiedPFID are added without an IsNull flag. They are always
                // sent with whatever value the object holds, including its default when the caller
                // never set them.
                objParams.Add("CreatedPFID", objInsGenerator.CreatedPFID);
                // Both timestamps are taken from DateTime.Now on the machine running this code at
                // the moment each Add runs. Any CreatedDttm or ModifiedDttm already on the object
                // is ignored, and the two stored values can differ by a few ticks.
                objParams.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParams.Add("ModifiedPFID", objInsGenerator.ModifiedPFID);
                objParams.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParams.Add("Custom1", objInsGenerator.Custom1, objInsGenerator.Custom1IsNull);
                objParams.Add("Custom2", objInsGenerator.Custom2, objInsGenerator.Custom2IsNull);
                objParams.Add("RegID", objInsGenerator.RegID, objInsGenerator.RegIDIsNull);
                objParams.Add("OtherMonth", objInsGenerator.OtherMonth, objInsGenerator.OtherMonthIsNull);
                objParams.Add("InsCycle", objInsGenerator.InsCycle, objInsGenerator.InsCycleIsNull);
                objParams.Add("DeviceDB", objInsGenerator.IsDeviceDB, objInsGenerator.IsDeviceDBIsNull);
                objParams.Add("IsTestRecords", objInsGenerator.IsTestRecords, objInsGenerator.IsTestRecordsIsNull);

                // A single row is inserted into InsGenerator from the collected list on the
                // caller's DALUtil. A failure here surfaces through the catch blocks below with
                // nothing written by this method.
                objDAL.Insert(
                   "InsGenerator",
                   objParams );
            }
            catch (ZENDATROException zendatroEx)
            {
                // Both catch blocks rethrow what they catch, so the caller sees every failure.
                // Nothing is logged or undone here.
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs on success and on failure alike. It only drops the local reference, since
                // the list is never handed back to the caller.
                objParams = null;
            }
           
        }

        /// <summary>
        /// Inserts a generator row after first drawing a fresh GeneratorID from ZENDATROCounter
        /// through the same DALUtil. The counter call and the insert therefore share the caller's
        /// connection.
        /// </summary>
        public void DeviceInsert(
           ref DALUtil objDAL,
           InsGenerator objInsGenerator)
        {
            DALParamList objParams = new DALParamList();
            try
            {
                // The new key is written back onto the caller's object before any parameter is
                // built, so after return the object carries the ID of the inserted row. JurisID
                // must already be set, because it is what the counter is asked for. If
                // GetCounterID throws, nothing is inserted.
                objInsGenerator.GeneratorID = ZENDATROCounter.GetCounterID(objInsGenerator.JurisID, ref objDAL);

                // From here on, the column list is the same as the one in Insert. The two methods
                // have to be kept in step whenever a column is added or renamed.
                objParams.Add("GeneratorID", objInsGenerator.GeneratorID, objInsGenerator.GeneratorIDIsNull);
                objParams.Add("JurisID", objInsGenerator.JurisID, objInsGenerator.JurisIDIsNull);
                objParams.Add("SeqNo", objInsGenerator.SeqNo, objInsGenerator.SeqNoIsNull);
                objParams.Add("Manufacturer", objInsGenerator.Manufacturer, objInsGenerator.ManufacturerIsNull);
                objParams.Add("ModelNbr", objInsGenerator.ModelNbr, objInsGenerator.ModelNbrIsNull);
                objParams.Add("Engine", objInsGenerator.Engine, objInsGenerator.EngineIsNull);
                objParams.Add("Voltage", objInsGenerator.Voltage, objInsGenerator.VoltageIsNull);
                objParams.Add("FuelType", objInsGenerator.FuelType, objInsGenerator.FuelTypeIsNull);
                objParams.Add("Power", objInsGenerator.Power, objInsGenerator.PowerIsNull);
                objParams.Add("Enclosure", objInsGenerator.Enclosure, objInsGenerator.EnclosureIsNull);
                objParams.Add("Location", objInsGenerator.Location, objInsGenerator.LocationIsNull);
                objParams.Add("Notes", objInsGenerator.Notes, objInsGenerator.NotesIsNull);
                objParams.Add("IsInsReq", objInsGenerator.IsInsReq, objInsGenerator.IsInsReqIsNull);
                objParams.Add("InsCycle", objInsGenerator.InsCycle, objInsGenerator.InsCycleIsNull);
                objParams.Add("BaseMonth", objInsGenerator.BaseMonth, objInsGenerator.BaseMonthIsNull);
                objParams.Add("NextInsDttm", objInsGenerator.NextInsDttm, objInsGenerator.NextInsDttmIsNull, DALDBType.DateTime);
                objParams.Add("LastInsDttm", objInsGenerator.LastInsDttm, objInsGenerator.LastInsDttmIsNull, DALDBType.DateTime);
                objParams.Add("CreatedPFID", objInsGenerator.CreatedPFID);
                objParams.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParams.Add("ModifiedPFID", objInsGenerator.ModifiedPFID);
                objParams.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParams.Add("Custom1", objInsGenerator.Custom1, objInsGenerator.Custom1IsNull);
                objParams.Add("Custom2", objInsGenerator.Custom2, objInsGenerator.Custom2IsNull);
                objParams.Add("RegID", objInsGenerator.RegID, objInsGenerator.RegIDIsNull);
                objParams.Add("OtherMonth", objInsGenerator.OtherMonth, objInsGenerator.OtherMonthIsNull);
                objParams.Add("InsCycle", objInsGenerator.InsCycle, objInsGenerator.InsCycleIsNull);
                objParams.Add("DeviceDB", objInsGenerator.IsDeviceDB, objInsGenerator.IsDeviceDBIsNull);
                objParams.Add("IsTestRecords", objInsGenerator.IsTestRecords, objInsGenerator.IsTestRecordsIsNull);

                // Inserts the row under the freshly drawn GeneratorID.
                objDAL.Insert(
                   "InsGenerator",
                   objParams);
            }
            catch (ZENDATROException zendatroEx)
            {
                // Failures from the counter call or the insert reach the caller unchanged in type.
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Clears the local parameter list whether or not the insert succeeded.
                objParams = null;
            }

        }

        #endregion


        #region Update

        /// <summary>
        /// Method to update data in InsGenerator table.
        /// </summary>
        public void Update(ref DALUtil objDAL, InsGenerator objInsGenerator )
        {
            // Rewrites every editable column of the row whose GeneratorID matches the object,
            // including JurisID, SeqNo and the inspection schedule fields. CreatedPFID and
            // CreatedDttm are not in the list, so the creation stamp recorded by Insert survives
            // every update.
            DALParamList objParams = null;
            DALWhereList objWhere = null;
            try
            {
                // The parameter and filter lists are created inside the try, so a failure while
                // building them is also routed through the catch blocks.
                objParams = new DALParamList();
                objWhere = new DALWhereList();

                // GeneratorID is set to its own value and also used as the filter below, so this
                // method cannot change a row's key.
                objParams.Add("GeneratorID", objInsGenerator.GeneratorID, objInsGenerator.GeneratorIDIsNull);
                objParams.Add("JurisID", objInsGenerator.JurisID, objInsGenerator.JurisIDIsNull);
                objParams.Add("SeqNo", objInsGenerator.SeqNo, objInsGenerator.SeqNoIsNull);
                objParams.Add("Manufacturer", objInsGenerator.Manufacturer, objInsGenerator.ManufacturerIsNull);
                objParams.Add("ModelNbr", objInsGenerator.ModelNbr, objInsGenerator.ModelNbrIsNull);
                objParams.Add("Engine", objInsGenerator.Engine, objInsGenerator.EngineIsNull);
                objParams.Add("Voltage", objInsGenerator.Voltage, objInsGenerator.VoltageIsNull);
                objParams.Add("FuelType", objInsGenerator.FuelType, objInsGenerator.FuelTypeIsNull);
                objParams.Add("Power", objInsGenerator.Power, objInsGenerator.PowerIsNull);
                objParams.Add("Enclosure", objInsGenerator.Enclosure, objInsGenerator.EnclosureIsNull);
                objParams.Add("Location", objInsGenerator.Location, objInsGenerator.LocationIsNull);
                objParams.Add("Notes", objInsGenerator.Notes, objInsGenerator.NotesIsNull);
                objParams.Add("IsInsReq", objInsGenerator.IsInsReq, objInsGenerator.IsInsReqIsNull);
                objParams.Add("InsCycle", objInsGenerator.InsCycle, objInsGenerator.InsCycleIsNull);
                objParams.Add("BaseMonth", objInsGenerator.BaseMonth, objInsGenerator.BaseMonthIsNull);
                objParams.Add("NextInsDttm", objInsGenerator.NextInsDttm, objInsGenerator.NextInsDttmIsNull, DALDBType.DateTime);
                objParams.Add("LastInsDttm", objInsGenerator.LastInsDttm, objInsGenerator.LastInsDttmIsNull, DALDBType.DateTime);
                objParams.Add("ModifiedPFID", objInsGenerator.CreatedPFID);
                // ModifiedDttm is stamped with the current local time on every update, whatever
                // value the object carries.
                objParams.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParams.Add("Custom1", objInsGenerator.Custom1, objInsGenerator.Custom1IsNull);
                objParams.Add("Custom2", objInsGenerator.Custom2, objInsGenerator.Custom2IsNull);
                objParams.Add("RegID", objInsGenerator.RegID, objInsGenerator.RegIDIsNull);
                objParams.Add("OtherMonth", objInsGenerator.OtherMonth, objInsGenerator.OtherMonthIsNull);

                objParams.Add("DeviceDB", objInsGenerator.IsDeviceDB, objInsGenerator.IsDeviceDBIsNull);
                objParams.Add("IsTestRecords", objInsGenerator.IsTestRecords, objInsGenerator.IsTestRecordsIsNull);
                // The row is found by GeneratorID alone. A GeneratorID that matches no row leaves
                // the table unchanged.
                objWhere.Add("GeneratorID", Operator.EQ, objInsGenerator.GeneratorID);

                // Runs the update on the caller's DALUtil, applying the full parameter list to the
                // filtered row.
                objDAL.Update("InsGenerator", objParams, objWhere);
            }
            catch (ZENDATROException zendatroEx)
            {
                objParams = null;
                objWhere = null;
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Partial update of one row by GeneratorID. It writes only the descriptive fields,
        /// Custom1, Custom2, RegID, LastInsDttm, ModifiedPFID, ModifiedDttm, DeviceDB and
        /// IsTestRecords. JurisID, SeqNo, IsInsReq, InsCycle, BaseMonth, OtherMonth and NextInsDttm
        /// keep their stored values.
        /// </summary>
        public void DeviceUpdate(ref DALUtil objDAL, InsGenerator objInsGenerator)
        {
            DALParamList objParams = null;
            DALWhereList objWhere = null;
            try
            {
                // Both lists are fresh for each call; nothing is shared with Update.
                objParams = new DALParamList();
                objWhere = new DALWhereList();
              
                objParams.Add("Manufacturer", objInsGenerator.Manufacturer, objInsGenerator.ManufacturerIsNull);
                objParams.Add("ModelNbr", objInsGenerator.ModelNbr, objInsGenerator.ModelNbrIsNull);
                objParams.Add("Engine", objInsGenerator.Engine, objInsGenerator.EngineIsNull);
                objParams.Add("Voltage", objInsGenerator.Voltage, objInsGenerator.VoltageIsNull);
                objParams.Add("FuelType", objInsGenerator.FuelType, objInsGenerator.FuelTypeIsNull);
                objParams.Add("Power", objInsGenerator.Power, objInsGenerator.PowerIsNull);
                objParams.Add("Enclosure", objInsGenerator.Enclosure, objInsGenerator.EnclosureIsNull);
                objParams.Add("Location", objInsGenerator.Location, objInsGenerator.LocationIsNull);
                objParams.Add("Notes", objInsGenerator.Notes, objInsGenerator.NotesIsNull);
                objParams.Add("ModifiedPFID", objInsGenerator.CreatedPFID);
                // The modification time is the current local time, as in Update.
                objParams.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParams.Add("Custom1", objInsGenerator.Custom1, objInsGenerator.Custom1IsNull);
                objParams.Add("Custom2", objInsGenerator.Custom2, objInsGenerator.Custom2IsNull);
                objParams.Add("RegID", objInsGenerator.RegID, objInsGenerator.RegIDIsNull);
                // LastInsDttm is written here, but NextInsDttm is not, so any scheduled next date
                // stays as stored.
                objParams.Add("LastInsDttm", objInsGenerator.LastInsDttm, objInsGenerator.LastInsDttmIsNull, DALDBType.DateTime);

                objParams.Add("DeviceDB", objInsGenerator.IsDeviceDB, objInsGenerator.IsDeviceDBIsNull);
                objParams.Add("IsTestRecords", objInsGenerator.IsTestRecords, objInsGenerator.IsTestRecordsIsNull);
                // GeneratorID must already be set on the object, since it is the only condition
                // that locates the row.
                objWhere.Add("GeneratorID", Operator.EQ, objInsGenerator.GeneratorID);

                // Applies the reduced column set on the caller's DALUtil.
                objDAL.Update("InsGenerator", objParams, objWhere);
            }
            catch (ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Clears both locals on the success path and the failure path.
                objParams = null;
                objWhere = null;
            }
        }

        #endregion

        #region Delete

        /// <summary>
        /// Method to set delete the records based on the record key.
        /// </summary>
        public void Delete( ref DALUtil objDAL, long GeneratorID )
        {
            // Removes every InsGenerator row whose GeneratorID equals the argument, using the
            // caller's DALUtil. An ID that matches no row deletes nothing.
            DALWhereList objWhere = null;
            try
            {
                objWhere = new DALWhereList();

                // A single equality condition on GeneratorID is the whole filter.
                objWhere.Add("GeneratorID", Operator.EQ, GeneratorID);
                
                // The delete goes straight to the table, with no check of related rows made here.
                objDAL.Delete("InsGenerator", objWhere);
            }
            catch (ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objWhere = null;
            }
        }
        #endregion

        #region Select

        /// <summary>
        /// Method to get data from InsGenerator table.
        /// </summary>
        /// <param name="GeneratorID"></param>
        /// <returns></returns>
        public InsGenerator Select(long GeneratorID)
        {
            // Reads one generator by GeneratorID, together with its lookup descriptions, through a
            // DALUtil of its own. It returns null when no row matches.
            StringBuilder strSelect = null;
            IDataReader objReader = null;
            InsGenerator objInsGenerator = null;

            // Five LEFT OUTER JOINs to Coded attach text descriptions for Manufacturer, InsCycle,
            // FuelType, Enclosure and BaseMonth. Each join matches the trimmed code value, a fixed
            // CodeID and the same JurisID, so surrounding spaces in stored codes do not stop a
            // match. Because the joins are outer, a code with no description still returns the
            // generator, with NULL in that description column. JurisID is qualified with ING
            // because Coded has a JurisID column too. The resulting column order is 0–23 for table
            // fields, 24–28 for descriptions, then DeviceDB at 29 and IsTestRecords at 30.
            strSelect = new StringBuilder(" Select GeneratorID, RegID, ING.JurisID, SeqNo, Manufacturer, ModelNbr, Engine, Voltage, "
                                                + " FuelType, Power, Enclosure, Location, Notes, IsInsReq, InsCycle, BaseMonth, "
                                                + "  NextInsDttm, LastInsDttm, ING.CreatedPFID, ING.CreatedDttm, ING.ModifiedPFID, ING.ModifiedDttm, ING.Custom1, "
                                                + " ING.Custom2,c.Description ManufacturerDesc,C2.Description InsCycleDesc,C3.Description FuelDesc , C1.Description EnclosureDesc " +
                                                ", C4.Description " +
                                                ",ING.DeviceDB,IsTestRecords"
                                                + " from InsGenerator ING "
                                                + " LEFT OUTER JOIN CODED c on trim(c.codevalue) = trim(ING.Manufacturer) and c.codeid = 5132 and c.JurisID = ING.JurisID "
                                                + " LEFT OUTER JOIN Coded C2 on C2.CodeID=2657 and trim(C2.CodeValue)=trim(ING.InsCycle) and ING.JurisID =C2.JurisID "
                                                + " LEFT OUTER JOIN CODED c3 on trim(c3.codevalue) = trim(ING.FuelType) and c3.codeid = 4920 and c3.JurisID = ING.JurisID "
                                                + " LEFT OUTER JOIN CODED c1 on trim(c1.codevalue) = trim(ING.Enclosure) and c1.codeid = 5713 and c1.JurisID = ING.JurisID "
                                                + " LEFT OUTER JOIN Coded c4 on c4.CodeID=2510 and trim(c4.CodeValue)=trim(ING.BaseMonth) and ING.JurisID =c4.JurisID " +

                                                " Where GeneratorID = " + GeneratorID.ToString() );

            try
            {
                // A new DALUtil is created for this call rather than taken from a caller, so this
                // read does not share a caller's connection.
                DALUtil objDAL = new DALUtil();
                objReader = objDAL.GetCursor(strSelect.ToString());
                // Only the first row is read. When the reader is null or yields nothing,
                // objInsGenerator stays null and that is what the method returns.
                if (objReader != null && objReader.Read())
                {
                    objInsGenerator = new InsGenerator();

                    // Each column is copied only when DALUtil.IsValueNull returns true for it;
                    // otherwise the property keeps whatever default a new InsGenerator has.
                    // Numeric columns go through Convert, which accepts any numeric provider type
                    // but throws OverflowException when the stored value does not fit.
                    if (DALUtil.IsValueNull(objReader.GetValue(0)))
                        objInsGenerator.GeneratorID = Convert.ToInt64(objReader.GetValue(0));
                    if (DALUtil.IsValueNull(objReader.GetValue(1)))
                        objInsGenerator.RegID = Convert.ToInt64(objReader.GetValue(1));
                    if (DALUtil.IsValueNull(objReader.GetValue(2)))
                        objInsGenerator.JurisID = Convert.ToInt32(objReader.GetValue(2));
                    // SeqNo is narrowed to Int16, so a stored value above 32767 fails this
                    // conversion and the whole read fails.
                    if (DALUtil.IsValueNull(objReader.GetValue(3)))
                        objInsGenerator.SeqNo = Convert.ToInt16(objReader.GetValue(3));
                    if (DALUtil.IsValueNull(objReader.GetValue(4)))
                        objInsGenerator.Manufacturer = objReader.GetValue(4).ToString();
                    if (DALUtil.IsValueNull(objReader.GetValue(5)))
                        objInsGenerator.ModelNbr = objReader.GetValue(5).ToString();
                    if (DALUtil.IsValueNull(objReader.GetValue(6)))
                        objInsGenerator.Engine = objReader.GetValue(6).ToString();
                    if (DALUtil.IsValueNull(objReader.GetValue(7)))
                        objInsGenerator.Voltage = objReader.GetValue(7).ToString();
                    if (DALUtil.IsValueNull(objReader.GetValue(8)))
                        objInsGenerator.FuelType = objReader.GetValue(8).ToString();
                    if (DALUtil.IsValueNull(objReader.GetValue(9)))
                        objInsGenerator.Power = objReader.GetValue(9).ToString();
                    if (DALUtil.IsValueNull(objReader.GetValue(10)))
                        objInsGenerator.Enclosure = objReader.GetValue(10).ToString();
                    if (DALUtil.IsValueNull(objReader.GetValue(11)))
                        objInsGenerator.Location = objReader.GetValue(11).ToString();
                    if (DALUtil.IsValueNull(objReader.GetValue(12)))
                        objInsGenerator.Notes = objReader.GetValue(12).ToString();
                    if (DALUtil.IsValueNull(objReader.GetValue(13)))
                        objInsGenerator.IsInsReq = Convert.ToInt16(objReader.GetValue(13));
                    if (DALUtil.IsValueNull(objReader.GetValue(14)))
                        objInsGenerator.InsCycle = objReader.GetValue(14).ToString();
                    if (DALUtil.IsValueNull(objReader.GetValue(15)))
                        objInsGenerator.BaseMonth = Convert.ToInt16(objReader.GetValue(15));
                    if (DALUtil.IsValueNull(objReader.GetValue(16)))
                        objInsGenerator.NextInsDttm = Convert.ToDateTime(objReader.GetValue(16));
                    if (DALUtil.IsValueNull(objReader.GetValue(17)))
                        objInsGenerator.LastInsDttm = Convert.ToDateTime(objReader.GetValue(17));
                    if (DALUtil.IsValueNull(objReader.GetValue(18)))
                        objInsGenerator.CreatedPFID = Convert.ToInt64(objReader.GetValue(18));
                    if (DALUtil.IsValueNull(objReader.GetValue(19)))
                        objInsGenerator.CreatedDttm = Convert.ToDateTime(objReader.GetValue(19));
                    if (DALUtil.IsValueNull(objReader.GetValue(20)))
                        objInsGenerator.ModifiedPFID = Convert.ToInt64(objReader.GetValue(20));
                    if (DALUtil.IsValueNull(objReader.GetValue(21)))
                        objInsGenerator.ModifiedDttm = Convert.ToDateTime(objReader.GetValue(21));
                    if (DALUtil.IsValueNull(objReader.GetValue(22)))
                        objInsGenerator.Custom1 = objReader.GetValue(22).ToString();
                    if (DALUtil.IsValueNull(objReader.GetValue(23)))
                        objInsGenerator.Custom2 = objReader.GetValue(23).ToString();

                    // Positions 24–27 are the first four joined descriptions in SELECT order:
                    // Manufacturer, InsCycle, FuelType and Enclosure.
                    if (DALUtil.IsValueNull(objReader.GetValue(24)))
                        objInsGenerator.ManufactureDesc = objReader.GetValue(24).ToString();
                    if (DALUtil.IsValueNull(objReader.GetValue(25)))
                        objInsGenerator.InsCycleDesc = objReader.GetValue(25).ToString();

                    if (DALUtil.IsValueNull(objReader.GetValue(26)))
                        objInsGenerator.FuelDesc = objReader.GetValue(26).ToString();

                    if (DALUtil.IsValueNull(objReader.GetValue(27)))
                        objInsGenerator.EnclosureDesc = objReader.GetValue(27).ToString();

                    // Position 28 is the unaliased C4.Description column, the description joined
                    // on BaseMonth.
                    if (DALUtil.IsValueNull(objReader.GetValue(28)))
                        objInsGenerator.BaseMonthDesc= objReader.GetValue(28).ToString();

                    // DeviceDB and IsTestRecords come after the five descriptions, at positions 29
                    // and 30.
                    if (DALUtil.IsValueNull(objReader.GetValue(29)))
                        objInsGenerator.IsDeviceDB = Convert.ToInt16(objReader.GetValue(29));

                    if (DALUtil.IsValueNull(objReader.GetValue(30)))
                        objInsGenerator.IsTestRecords = Convert.ToInt16(objReader.GetValue(30));

                }
                // The reader is closed here only when the DAL reports UseGlobalConnection. In the
                // other case it is left as GetCursor returned it.
                if (objDAL.UseGlobalConnection)
                {
                    if (!objReader.IsClosed)
                        objReader.Close();
                }
            }
            catch (ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Only the query text is released; the returned object is unaffected.
                strSelect = null;
            }

            // Null when no row matched the GeneratorID.
            return objInsGenerator;
        }


        #region GetSeqNo

        /// <summary>
        /// Returns the highest SeqNo stored for a RegID within one JurisID, or 0 when that pair has
        /// no rows.
        /// </summary>
        public int GetSeqNo(long RegID, int JurisID)
        {
            // Uses its own DALUtil, not a caller's, so the read runs outside any caller's
            // connection.
            DALUtil objDAL = new DALUtil();
            StringBuilder strSelect = null;
            int objSeqInsGenerator=0;

            try
            {


                // MAX over zero rows yields a single NULL, which is why the DBNull check below
                // matters. For example, rows with SeqNo 1, 2 and 4 for RegID 7 in JurisID 3 give
                // 4, and even though SeqNo 3 is absent, the result is still 4.
                strSelect = new StringBuilder("SELECT MAX(SeqNo) FROM InsGenerator WHERE RegID=" + RegID.ToString()+" and JurisID = "+JurisID.ToString());

                // GetUniq returns the query's single scalar value as an object.
                object objSeqNo = objDAL.GetUniq(strSelect.ToString());
                // DBNull means no rows matched, which leaves the result at 0. A caller that adds 1
                // to the result would therefore get 1 for the first generator of a RegID.
                if (!objSeqNo.Equals(DBNull.Value))
                {
                    // Converting through the string form accepts whatever numeric type the
                    // provider returns for MAX.
                    objSeqInsGenerator = Convert.ToInt32(objSeqNo.ToString());
                }
            }
            catch (ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                strSelect = null;
                // These assignments change only the method's own copies of the value parameters;
                // the caller's variables are untouched.
                RegID = long.MinValue;
                JurisID = int.MinValue;

            }

            return objSeqInsGenerator;
        }
        #endregion

        #region Get count of Generator for an Appliance



        /// <summary>
        /// Counts generator rows for a RegID within one JurisID. The starting value of -1 is
        /// returned only if GetUniq yields DBNull.
        /// </summary>
        public int GetCount(long RegID, int JurisID)
        {
            DALUtil objDAL = new DALUtil();
            StringBuilder strSelect = null;
            int objCount=-1;

            try
            {
                // COUNT(GeneratorId) skips rows whose GeneratorId is NULL. For example, three rows
                // for RegID 7 in JurisID 3 return 3, and no rows return 0.
                strSelect = new StringBuilder("SELECT COUNT(GeneratorId) FROM InsGenerator WHERE RegID=" 
                    + RegID.ToString()+" and JurisID = "+JurisID.ToString());

                // The variable holds the count, not a sequence number, despite its name.
                object objSeqNo = objDAL.GetUniq(strSelect.ToString());

                if (!objSeqNo.Equals(DBNull.Value))
                {
                    // The scalar is converted through its string form, as in GetSeqNo.
                    objCount = Convert.ToInt32(objSeqNo.ToString());
                }
            }
            catch (ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {

                // Releases the query text; the count is already held in a local.
                strSelect = null; ;
            }

            return objCount;
        }


        #endregion


        /// <summary>
        /// Method to get data from InsGenerator table.
        /// </summary>
        /// <param name="RegID"></param>
        /// <returns></returns>
        public InsGenerator SelectDue(long RegID)
        {
            // Returns the first row the reader yields among generators for a RegID that have
            // IsInsReq equal to 1, or null when there are none. Unlike Select, it adds no lookup
            // descriptions, applies no JurisID filter and does read OtherMonth.
            StringBuilder strSelect = null;
            IDataReader objReader = null;
            InsGenerator objInsGenerator = null;

            // This is only a column list, with no SELECT or FROM, because the GetCursor overload
            // below takes the table name, this list, a where list and SeqNo as separate arguments.
            // Positions are 0–23 for table fields, then OtherMonth at 24, DeviceDB at 25 and
            // IsTestRecords at 26.
            strSelect = new StringBuilder("GeneratorID, RegID, JurisID, SeqNo, Manufacturer, ModelNbr, Engine, Voltage, FuelType, Power, Enclosure, Location, Notes, IsInsReq, InsCycle, BaseMonth, NextInsDttm, LastInsDttm, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm, Custom1, Custom2, OtherMonth "+
                                          ", DeviceDB,IsTestRecords ");
            try
            {
                // A DALUtil of its own, as in Select.
                DALUtil objDAL = new DALUtil();


                // The where list holds two equality conditions, so only rows for this RegID with
                // IsInsReq equal to 1 are considered.
                DALWhereList objWhere = new DALWhereList();
                objWhere.Add("RegID", Operator.EQ, RegID);
                objWhere.Add("IsInsReq", Operator.EQ, 1);

                // SeqNo is passed as the fourth argument alongside the table, the columns and the
                // where list.
                objReader = objDAL.GetCursor("InsGenerator", strSelect.ToString(), objWhere, "SeqNo");

                // Only the first row is mapped, even when several generators qualify; the rest are
                // not read.
                if (objReader != null && objReader.Read())
                {
                    objInsGenerator = new InsGenerator();

                    // Same copy rule as Select: a column is assigned only when IsValueNull returns
                    // true for it.
                    if (DALUtil.IsValueNull(objReader.GetValue(0)))
                        objInsGenerator.GeneratorID = Convert.ToInt64(objReader.GetValue(0));
                    if (DALUtil.IsValueNull(objReader.GetValue(1)))
                        objInsGenerator.RegID = Convert.ToInt64(objReader.GetValue(1));
                    if (DALUtil.IsValueNull(objReader.GetValue(2)))
                        objInsGenerator.JurisID = Convert.ToInt32(objReader.GetValue(2));
                    if (DALUtil.IsValueNull(objReader.GetValue(3)))
                        objInsGenerator.SeqNo = Convert.ToInt16(objReader.GetValue(3));
                    if (DALUtil.IsValueNull(objReader.GetValue(4)))
                        objInsGenerator.Manufacturer = objReader.GetValue(4).ToString();
                    if (DALUtil.IsValueNull(objReader.GetValue(5)))
                        objInsGenerator.ModelNbr = objReader.GetValue(5).ToString();
                    if (DALUtil.IsValueNull(objReader.GetValue(6)))
                        objInsGenerator.Engine = objReader.GetValue(6).ToString();
                    if (DALUtil.IsValueNull(objReader.GetValue(7)))
                        objInsGenerator.Voltage = objReader.GetValue(7).ToString();
                    if (DALUtil.IsValueNull(objReader.GetValue(8)))
                        objInsGenerator.FuelType = objReader.GetValue(8).ToString();
                    if (DALUtil.IsValueNull(objReader.GetValue(9)))
                        objInsGenerator.Power = objReader.GetValue(9).ToString();
                    if (DALUtil.IsValueNull(objReader.GetValue(10)))
                        objInsGenerator.Enclosure = objReader.GetValue(10).ToString();
                    if (DALUtil.IsValueNull(objReader.GetValue(11)))
                        objInsGenerator.Location = objReader.GetValue(11).ToString();
                    if (DALUtil.IsValueNull(objReader.GetValue(12)))
                        objInsGenerator.Notes = objReader.GetValue(12).ToString();
                    if (DALUtil.IsValueNull(objReader.GetValue(13)))
                        objInsGenerator.IsInsReq = Convert.ToInt16(objReader.GetValue(13));
                    if (DALUtil.IsValueNull(objReader.GetValue(14)))
                        objInsGenerator.InsCycle = objReader.GetValue(14).ToString();
                    if (DALUtil.IsValueNull(objReader.GetValue(15)))
                        objInsGenerator.BaseMonth = Convert.ToInt16(objReader.GetValue(15));
                    if (DALUtil.IsValueNull(objReader.GetValue(16)))
                        objInsGenerator.NextInsDttm = Convert.ToDateTime(objReader.GetValue(16));
                    if (DALUtil.IsValueNull(objReader.GetValue(17)))
                        objInsGenerator.LastInsDttm = Convert.ToDateTime(objReader.GetValue(17));
                    if (DALUtil.IsValueNull(objReader.GetValue(18)))
                        objInsGenerator.CreatedPFID = Convert.ToInt64(objReader.GetValue(18));
                    if (DALUtil.IsValueNull(objReader.GetValue(19)))
                        objInsGenerator.CreatedDttm = Convert.ToDateTime(objReader.GetValue(19));
                    if (DALUtil.IsValueNull(objReader.GetValue(20)))
                        objInsGenerator.ModifiedPFID = Convert.ToInt64(objReader.GetValue(20));
                    if (DALUtil.IsValueNull(objReader.GetValue(21)))
                        objInsGenerator.ModifiedDttm = Convert.ToDateTime(objReader.GetValue(21));
                    if (DALUtil.IsValueNull(objReader.GetValue(22)))
                        objInsGenerator.Custom1 = objReader.GetValue(22).ToString();
                    if (DALUtil.IsValueNull(objReader.GetValue(23)))
                        objInsGenerator.Custom2 = objReader.GetValue(23).ToString();
                    // OtherMonth is read as text, unlike BaseMonth, which is converted to Int16.
                    if (DALUtil.IsValueNull(objReader.GetValue(24)))
                        objInsGenerator.OtherMonth = objReader.GetValue(24).ToString();

                    // DeviceDB is at 25 here because this list has no description columns.
                    if (DALUtil.IsValueNull(objReader.GetValue(25)))
                        objInsGenerator.IsDeviceDB = Convert.ToInt16(objReader.GetValue(25));

                    if (DALUtil.IsValueNull(objReader.GetValue(26)))
                        objInsGenerator.IsTestRecords = Convert.ToInt16(objReader.GetValue(26));

                }

                // The reader is closed only under UseGlobalConnection, as in Select.
                if (objDAL.UseGlobalConnection)
                {
                    if (!objReader.IsClosed)
                        objReader.Close();
                }

            }
            catch (ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                strSelect = null;
            }

            // Null when no generator for the RegID has IsInsReq equal to 1.
            return objInsGenerator;
        }

        #region SelectRegInsGeneratorList
        /// <summary>
        /// Loads every generator for one RegID in one JurisID, with the same lookup descriptions as
        /// Select, using the caller's DALUtil. The result is an InsGeneratorList that is empty, not
        /// null, when nothing matches.
        /// </summary>
        public InsGeneratorList SelectRegInsGeneratorList(ref DALUtil objDAL, long RegID, int JurisID)
        {
            StringBuilder strSelect = null;
            InsGenerator objInsGenerator = null;
            // The list is created before the query, so every non-exception path returns a list.
            InsGeneratorList objInsGeneratorList = new InsGeneratorList();

            try
            {
                // A reader declared inside the try is used only within it.
                IDataReader objReader = null;

                // DISTINCT collapses rows that are identical in every selected column, such as
                // those an outer join repeats when a code value has several identical Coded
                // matches. The column order differs from Select: DeviceDB is at 28 and the
                // BaseMonth description at 29, before IsTestRecords at 30. RegID is placed inside
                // IN (...) as a single value.
                strSelect = new StringBuilder("Select distinct GeneratorID, RegID, ING.JurisID, SeqNo, Manufacturer, ModelNbr, Engine, Voltage, "
                                               + " FuelType, Power, Enclosure, Location, Notes, IsInsReq, InsCycle, BaseMonth, "
                                               + "  NextInsDttm, LastInsDttm, ING.CreatedPFID, ING.CreatedDttm, ING.ModifiedPFID, ING.ModifiedDttm, ING.Custom1, "
                                               + " ING.Custom2,c.Description ManufacturerDesc,C2.Description InsCycleDesc,C3.Description FuelDesc , C1.Description EnclosureDesc " +
                                               " , ING.DeviceDB , C4.Description,IsTestRecords  " +
                                               " from InsGenerator ING "
                                               + " LEFT OUTER JOIN CODED c on trim(c.codevalue) = trim(ING.Manufacturer) and c.codeid = 5132 and c.JurisID = ING.JurisID "
                                               + " LEFT OUTER JOIN Coded C2 on C2.CodeID=2657 and trim(C2.CodeValue)=trim(ING.InsCycle) and ING.JurisID =C2.JurisID "
                                               + " LEFT OUTER JOIN CODED c3 on trim(c3.codevalue) = trim(ING.FuelType) and c3.codeid = 4920 and c3.JurisID = ING.JurisID "
                                               + " LEFT OUTER JOIN CODED c1 on trim(c1.codevalue) = trim(ING.Enclosure) and c1.codeid = 5713 and c1.JurisID = ING.JurisID "
                                               + " LEFT OUTER JOIN Coded c4 on c4.CodeID=2510 and trim(c4.CodeValue)=trim(ING.BaseMonth) and ING.JurisID =c4.JurisID " +
                                               " Where RegID in (" + RegID.ToString() + ") and ING.JurisID= "+JurisID.ToString());
               
                // The query runs on the caller's DALUtil.
                objReader = objDAL.GetCursor(strSelect.ToString());

                // A null reader leaves the list empty.
                if (objReader != null)
                {
                    // One InsGenerator is built for each row and appended, so the list follows
                    // whatever order the database returns, since no ORDER BY is given.
                    while (objReader.Read())
                    {
                        // A fresh object for each row, so no values carry over from the previous
                        // row.
                        objInsGenerator = new InsGenerator();

                        if (DALUtil.IsValueNull(objReader.GetValue(0)))
                            objInsGenerator.GeneratorID = Convert.ToInt64(objReader.GetValue(0));
                        if (DALUtil.IsValueNull(objReader.GetValue(1)))
                            objInsGenerator.RegID = Convert.ToInt64(objReader.GetValue(1));
                        if (DALUtil.IsValueNull(objReader.GetValue(2)))
                            objInsGenerator.JurisID = Convert.ToInt32(objReader.GetValue(2));
                        if (DALUtil.IsValueNull(objReader.GetValue(3)))
                            objInsGenerator.SeqNo = Convert.ToInt16(objReader.GetValue(3));
                        if (DALUtil.IsValueNull(objReader.GetValue(4)))
                            objInsGenerator.Manufacturer = objReader.GetValue(4).ToString();
                        if (DALUtil.IsValueNull(objReader.GetValue(5)))
                            objInsGenerator.ModelNbr = objReader.GetValue(5).ToString();
                        if (DALUtil.IsValueNull(objReader.GetValue(6)))
                            objInsGenerator.Engine = objReader.GetValue(6).ToString();
                        if (DALUtil.IsValueNull(objReader.GetValue(7)))
                            objInsGenerator.Voltage = objReader.GetValue(7).ToString();
                        if (DALUtil.IsValueNull(objReader.GetValue(8)))
                            objInsGenerator.FuelType = objReader.GetValue(8).ToString();
                        if (DALUtil.IsValueNull(objReader.GetValue(9)))
                            objInsGenerator.Power = objReader.GetValue(9).ToString();
                        if (DALUtil.IsValueNull(objReader.GetValue(10)))
                            objInsGenerator.Enclosure = objReader.GetValue(10).ToString();
                        if (DALUtil.IsValueNull(objReader.GetValue(11)))
                            objInsGenerator.Location = objReader.GetValue(11).ToString();
                        if (DALUtil.IsValueNull(objReader.GetValue(12)))
                            objInsGenerator.Notes = objReader.GetValue(12).ToString();
                        if (DALUtil.IsValueNull(objReader.GetValue(13)))
                            objInsGenerator.IsInsReq = Convert.ToInt16(objReader.GetValue(13));
                        if (DALUtil.IsValueNull(objReader.GetValue(14)))
                            objInsGenerator.InsCycle = objReader.GetValue(14).ToString();
                        if (DALUtil.IsValueNull(objReader.GetValue(15)))
                            objInsGenerator.BaseMonth = Convert.ToInt16(objReader.GetValue(15));
                        if (DALUtil.IsValueNull(objReader.GetValue(16)))
                            objInsGenerator.NextInsDttm = Convert.ToDateTime(objReader.GetValue(16));
                        if (DALUtil.IsValueNull(objReader.GetValue(17)))
                            objInsGenerator.LastInsDttm = Convert.ToDateTime(objReader.GetValue(17));
                        if (DALUtil.IsValueNull(objReader.GetValue(18)))
                            objInsGenerator.CreatedPFID = Convert.ToInt64(objReader.GetValue(18));
                        if (DALUtil.IsValueNull(objReader.GetValue(19)))
                            objInsGenerator.CreatedDttm = Convert.ToDateTime(objReader.GetValue(19));
                        if (DALUtil.IsValueNull(objReader.GetValue(20)))
                            objInsGenerator.ModifiedPFID = Convert.ToInt64(objReader.GetValue(20));
                        if (DALUtil.IsValueNull(objReader.GetValue(21)))
                            objInsGenerator.ModifiedDttm = Convert.ToDateTime(objReader.GetValue(21));
                        if (DALUtil.IsValueNull(objReader.GetValue(22)))
                            objInsGenerator.Custom1 = objReader.GetValue(22).ToString();
                        if (DALUtil.IsValueNull(objReader.GetValue(23)))
                            objInsGenerator.Custom2 = objReader.GetValue(23).ToString();

                        if (DALUtil.IsValueNull(objReader.GetValue(24)))
                            objInsGenerator.ManufactureDesc = objReader.GetValue(24).ToString();
                        if (DALUtil.IsValueNull(objReader.GetValue(25)))
                            objInsGenerator.InsCycleDesc = objReader.GetValue(25).ToString();

                        if (DALUtil.IsValueNull(objReader.GetValue(26)))
                            objInsGenerator.FuelDesc = objReader.GetValue(26).ToString();

                        if (DALUtil.IsValueNull(objReader.GetValue(27)))
                            objInsGenerator.EnclosureDesc = objReader.GetValue(27).ToString();

                        // Position 28 is DeviceDB in this method, matching its own SELECT order,
                        // not the description column it is in Select.
                        if (DALUtil.IsValueNull(objReader.GetValue(28)))
                            objInsGenerator.IsDeviceDB = Convert.ToInt16(objReader.GetValue(28));

                        // The BaseMonth description comes from position 29.
                        if (DALUtil.IsValueNull(objReader.GetValue(29)))
                            objInsGenerator.BaseMonthDesc = objReader.GetValue(29).ToString();

                        if (DALUtil.IsValueNull(objReader.GetValue(30)))
                            objInsGenerator.IsTestRecords = Convert.ToInt16(objReader.GetValue(30));

                        // Appends the finished row; there is no duplicate check beyond the
                        // DISTINCT in the query.
                        objInsGeneratorList.Add(objInsGenerator);
                    }
                }

                // The reader is closed only under UseGlobalConnection, after all rows have been
                // consumed.
                if (objDAL.UseGlobalConnection)
                {
                    if (!objReader.IsClosed)
                        objReader.Close();
                }

            }
            catch (Exception ex)
            {
                // Only the general catch exists here, so a ZENDATROException also passes through
                // it to the caller.
                throw ex;
            }
            finally
            {
                strSelect = null;
                // As in GetSeqNo, these assignments affect only local copies of the arguments.
                RegID = long.MinValue;
                JurisID = int.MinValue;
                objInsGenerator = null;
            }

            return objInsGeneratorList;
        }
        #endregion


        #region SelectRegInsGeneratorList 
        /// <summary>
        /// Overload by RegID alone. It returns generators whose DeviceDB is greater than 0, across
        /// all jurisdictions and without lookup descriptions, through its own DALUtil. The result
        /// is a List&lt;InsGenerator&gt; that is empty when nothing matches.
        /// </summary>
        public List<InsGenerator> SelectRegInsGeneratorList(long RegID)
        {
            StringBuilder strSelect = null;
            InsGenerator objInsGenerator = null;
            List<InsGenerator> objInsGeneratorList = new List<InsGenerator>();

            try
            {
                // A DALUtil of its own, unlike the ref overload above.
                DALUtil objDAL =new DALUtil();
                IDataReader objReader = null;

                // Columns 0–23 are in the same order as in SelectDue, followed by DeviceDB at 24
                // and IsTestRecords at 25. OtherMonth is not selected, so that property keeps its
                // default.
                strSelect = new StringBuilder(" Select GeneratorID, RegID, JurisID, SeqNo, Manufacturer, ModelNbr, Engine, Voltage, "
                                             + " FuelType, Power, Enclosure, Location, Notes, IsInsReq, InsCycle, BaseMonth, "
                                             + "  NextInsDttm, LastInsDttm, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm, Custom1, "
                                              + " Custom2 " +
                                              ", DeviceDB,IsTestRecords "+
                                               " from InsGenerator " +
                                               " Where RegID = " + RegID.ToString() 
                                               + " and "
                                               + " DeviceDB > 0 ");


                // Runs the plain SQL text built above.
                objReader = objDAL.GetCursor(strSelect.ToString());

                // A null reader yields an empty list.
                if (objReader != null)
                {
                    while (objReader.Read())
                    {
                        // Each row is mapped into a new object with the same positional copy rule
                        // as the other readers.
                        objInsGenerator = new InsGenerator();

                        if (DALUtil.IsValueNull(objReader.GetValue(0)))
                            objInsGenerator.GeneratorID = Convert.ToInt64(objReader.GetValue(0));
                        if (DALUtil.IsValueNull(objReader.GetValue(1)))
                            objInsGenerator.RegID = Convert.ToInt64(objReader.GetValue(1));
                        if (DALUtil.IsValueNull(objReader.GetValue(2)))
                            objInsGenerator.JurisID = Convert.ToInt32(objReader.GetValue(2));
                        if (DALUtil.IsValueNull(objReader.GetValue(3)))
                            objInsGenerator.SeqNo = Convert.ToInt16(objReader.GetValue(3));
                        if (DALUtil.IsValueNull(objReader.GetValue(4)))
                            objInsGenerator.Manufacturer = objReader.GetValue(4).ToString();
                        if (DALUtil.IsValueNull(objReader.GetValue(5)))
                            objInsGenerator.ModelNbr = objReader.GetValue(5).ToString();
                        if (DALUtil.IsValueNull(objReader.GetValue(6)))
                            objInsGenerator.Engine = objReader.GetValue(6).ToString();
                        if (DALUtil.IsValueNull(objReader.GetValue(7)))
                            objInsGenerator.Voltage = objReader.GetValue(7).ToString();
                        if (DALUtil.IsValueNull(objReader.GetValue(8)))
                            objInsGenerator.FuelType = objReader.GetValue(8).ToString();
                        if (DALUtil.IsValueNull(objReader.GetValue(9)))
                            objInsGenerator.Power = objReader.GetValue(9).ToString();
                        if (DALUtil.IsValueNull(objReader.GetValue(10)))
                            objInsGenerator.Enclosure = objReader.GetValue(10).ToString();
                        if (DALUtil.IsValueNull(objReader.GetValue(11)))
                            objInsGenerator.Location = objReader.GetValue(11).ToString();
                        if (DALUtil.IsValueNull(objReader.GetValue(12)))
                            objInsGenerator.Notes = objReader.GetValue(12).ToString();
                        if (DALUtil.IsValueNull(objReader.GetValue(13)))
                            objInsGenerator.IsInsReq = Convert.ToInt16(objReader.GetValue(13));
                        if (DALUtil.IsValueNull(objReader.GetValue(14)))
                            objInsGenerator.InsCycle = objReader.GetValue(14).ToString();
                        if (DALUtil.IsValueNull(objReader.GetValue(15)))
                            objInsGenerator.BaseMonth = Convert.ToInt16(objReader.GetValue(15));
                        if (DALUtil.IsValueNull(objReader.GetValue(16)))
                            objInsGenerator.NextInsDttm = Convert.ToDateTime(objReader.GetValue(16));
                        if (DALUtil.IsValueNull(objReader.GetValue(17)))
                            objInsGenerator.LastInsDttm = Convert.ToDateTime(objReader.GetValue(17));
                        if (DALUtil.IsValueNull(objReader.GetValue(18)))
                            objInsGenerator.CreatedPFID = Convert.ToInt64(objReader.GetValue(18));
                        if (DALUtil.IsValueNull(objReader.GetValue(19)))
                            objInsGenerator.CreatedDttm = Convert.ToDateTime(objReader.GetValue(19));
                        if (DALUtil.IsValueNull(objReader.GetValue(20)))
                            objInsGenerator.ModifiedPFID = Convert.ToInt64(objReader.GetValue(20));
                        if (DALUtil.IsValueNull(objReader.GetValue(21)))
                            objInsGenerator.ModifiedDttm = Convert.ToDateTime(objReader.GetValue(21));
                        if (DALUtil.IsValueNull(objReader.GetValue(22)))
                            objInsGenerator.Custom1 = objReader.GetValue(22).ToString();
                        if (DALUtil.IsValueNull(objReader.GetValue(23)))
                            objInsGenerator.Custom2 = objReader.GetValue(23).ToString();
                        // Here GetInt16 is used instead of Convert.ToInt16, so DeviceDB and
                        // IsTestRecords must come back from the provider as a type its GetInt16
                        // accepts.
                        if (DALUtil.IsValueNull(objReader.GetValue(24)))
                            objInsGenerator.IsDeviceDB = objReader.GetInt16(24);
                        if (DALUtil.IsValueNull(objReader.GetValue(25)))
                            objInsGenerator.IsTestRecords = objReader.GetInt16(25);

                        // Rows are appended in reader order, since no ORDER BY is given.
                        objInsGeneratorList.Add(objInsGenerator);
                    }
                }

                // Closed only under UseGlobalConnection, as elsewhere.
                if (objDAL.UseGlobalConnection)
                {
                    if (!objReader.IsClosed)
                        objReader.Close();
                }

            }
            catch (Exception ex)
            {
                // There is no finally block, and any failure is rethrown to the caller.
                throw ex;
            }

            return objInsGeneratorList;
        }
        #endregion

        /// <summary>
        /// Method to get data from InsGenerator table.
        /// </summary>
        /// <param name="RegID"></param>
        /// <returns></returns>
        public int GetSquenceNo(long RegID)
        {
            // Returns the highest SeqNo for a RegID over all jurisdictions, or 0 when there are
            // none. Unlike GetSeqNo, it reads through a cursor and has no JurisID filter, so
            // RegIDs shared across jurisdictions give one combined maximum. For example, SeqNo 2
            // in one jurisdiction and 5 in another give 5.
            DALUtil objDAL = new DALUtil();
            int objSeqInsGenerator=0;
            IDataReader objReader = null;
            StringBuilder strSelect = null;

            try
            {
                // The tab character only separates SELECT from the MAX expression as whitespace.
                strSelect = new StringBuilder("SELECT" +
                                                "\tMax(SeqNo)" +
                              " FROM InsGenerator" + " WHERE RegID =" + RegID.ToString() );

                // Runs on a DALUtil created for this call.
                objReader = objDAL.GetCursor(strSelect.ToString());

                // MAX returns a single row, which holds NULL when no rows match.
                if (objReader != null && objReader.Read())
                {
                    InsUtility objInsUtil = new InsUtility();

                    // The value is taken only when IsValueNull returns true; otherwise the result
                    // stays at its starting value of 0.
                    if (DALUtil.IsValueNull(objReader.GetValue(0)))
                         objSeqInsGenerator = Convert.ToInt32(objReader.GetValue(0));
                }

                // The reader is closed only under UseGlobalConnection.
                if (objDAL.UseGlobalConnection)
                {
                    if (!objReader.IsClosed)
                        objReader.Close();
                }

            }
            catch (ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                strSelect = null;
            }

            // 0 when no SeqNo was read, or else the maximum found.
            return objSeqInsGenerator;
        }
        #endregion
    }
}
