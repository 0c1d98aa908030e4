/*
 * Reads and writes rows of the GcHazMatFlag table through a DALUtil object and maps them to and
 * from GcHazMatFlag objects. The write methods take the caller's DALUtil by ref, so several calls
 * can share the one connection object the caller holds, while the read methods each create their
 * own DALUtil. Inserts and updates pass a list of named parameters, one per column; deletes, the
 * flag update and the list queries build SQL text directly. A flag can be removed outright or
 * marked by setting DeviceDB to 3. DeviceSelect filters out marked rows, but GetAllHazmatlist and
 * SelectAllHazmatFlag still return them. Every read maps reader columns by position, so each
 * select list and its ordinal reads must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.DB
{
    /// <summary>
    /// Has no fields, so each method depends only on its arguments and on the DALUtil it is given
    /// or creates, and one instance can serve any number of calls.
    /// </summary>
    public class GcHazMatFlagDB
    {

        /// <summary>
        /// Writes one new row using the HazMatFlagID already set on the object, because no ID is
        /// generated here (DeviceInsert does that). CreatedDttm is taken from the local clock at
        /// call time, so any CreatedDttm set on the object is ignored. ModifiedPFID and
        /// ModifiedDttm are not in the list and are not written.
        /// </summary>
        public void Insert(ref  DALUtil objDAL, GcHazMatFlag objGcHazMatFlag)
        {
            DALParamList objParamList = new DALParamList();
            try
            {
                // Each Add passes the property value together with the object's matching IsNull
                // flag, so the null choice for each column travels with its value. The names are
                // the GcHazMatFlag column names that the read queries below also select.
                objParamList.Add("HazMatFlagID", objGcHazMatFlag.HazMatFlagID, objGcHazMatFlag.HazMatFlagIDIsNull);
                objParamList.Add("JurisID", objGcHazMatFlag.JurisID, objGcHazMatFlag.JurisIDIsNull);
                // The two date columns name DALDBType.DateTime explicitly; the other columns pass
                // no type.
                objParamList.Add("DelDttm", objGcHazMatFlag.DelDttm, objGcHazMatFlag.DelDttmIsNull, DALDBType.DateTime);
                objParamList.Add("BegDttm", objGcHazMatFlag.BegDttm, objGcHazMatFlag.BegDttmIsNull, DALDBType.DateTime);
                objParamList.Add("GcType", objGcHazMatFlag.GcType, objGcHazMatFlag.GcTypeIsNull);
                objParamList.Add("StreetID", objGcHazMatFlag.StreetID, objGcHazMatFlag.StreetIDIsNull);
                objParamList.Add("IntStreetID", objGcHazMatFlag.IntStreetID, objGcHazMatFlag.IntStreetIDIsNull);
                objParamList.Add("IntSeqNo", objGcHazMatFlag.IntSeqNo, objGcHazMatFlag.IntSeqNoIsNull);
                objParamList.Add("Premise", objGcHazMatFlag.Premise, objGcHazMatFlag.PremiseIsNull);
                objParamList.Add("AptNo", objGcHazMatFlag.AptNo, objGcHazMatFlag.AptNoIsNull);
                objParamList.Add("Location", objGcHazMatFlag.Location, objGcHazMatFlag.LocationIsNull);
                objParamList.Add("HazMatID", objGcHazMatFlag.HazMatID, objGcHazMatFlag.HazMatIDIsNull);
                objParamList.Add("LocationCode", objGcHazMatFlag.LocationCode, objGcHazMatFlag.LocationCodeIsNull);
                objParamList.Add("DisplayCond", objGcHazMatFlag.DisplayCond, objGcHazMatFlag.DisplayCondIsNull);
                // CreatedPFID is added without an IsNull flag, unlike the columns around it.
                objParamList.Add("CreatedPFID", objGcHazMatFlag.CreatedPFID);
                // DateTime.Now is local time, and it goes through the overload that takes a type
                // and a trailing 0 instead of an IsNull flag.
                objParamList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParamList.Add("Custom1", objGcHazMatFlag.Custom1, objGcHazMatFlag.Custom1IsNull);
                objParamList.Add("Custom2", objGcHazMatFlag.Custom2, objGcHazMatFlag.Custom2IsNull);
                objParamList.Add("ContType", objGcHazMatFlag.ContType, objGcHazMatFlag.ContTypeIsNull);
                objParamList.Add("CapacityUnits", objGcHazMatFlag.CapacityUnits, objGcHazMatFlag.CapacityUnitsIsNull);
                objParamList.Add("ContCapacity", objGcHazMatFlag.ContCapacity, objGcHazMatFlag.ContCapacityIsNull);
                objParamList.Add("Quantity", objGcHazMatFlag.Quantity, objGcHazMatFlag.QuantityIsNull);
                objParamList.Add("ChemicalName", objGcHazMatFlag.ChemicalName, objGcHazMatFlag.ChemicalNameIsNull);
                objParamList.Add("DotID", objGcHazMatFlag.DotID, objGcHazMatFlag.DotIDIsNull);
                objParamList.Add("RegID", objGcHazMatFlag.RegID, objGcHazMatFlag.RegIDIsNull);
                objParamList.Add("Comments", objGcHazMatFlag.Comments, objGcHazMatFlag.CommentsIsNull);
                // The object's IsDeviceDB property is stored in the DeviceDB column. The list
                // readers map that column back to IsDeviceDB, and UpdateServerHazmatFlagForDelete
                // sets it to 3.
                objParamList.Add("DeviceDB", objGcHazMatFlag.IsDeviceDB, objGcHazMatFlag.IsDeviceDBNull);
                // The insert runs on the caller's DALUtil, so it shares whatever connection state
                // that object already carries.
                objDAL.Insert("GcHazMatFlag", objParamList);
            }
            catch (ZENDATROException ex)
            {
                // Both catch blocks rethrow the same exception object to the caller. Nothing is
                // logged, wrapped or rolled back here, so recovery is left to the caller.
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Clearing these locals only drops this method's references. The caller's
                // GcHazMatFlag object is not changed, because the reference itself is passed by
                // value.
                objParamList = null;
                objGcHazMatFlag = null;
            }

        }

        /// <summary>
        /// Assigns a new HazMatFlagID from ZENDATROCounter for the object's JurisID, writes it into
        /// the caller's object, inserts the row, and returns that ID. The caller can therefore read
        /// the new ID from the return value or from objGcHazMatFlag.HazMatFlagID. The counter call
        /// uses the same DALUtil as the insert. If either step throws, the exception propagates and
        /// nothing is returned.
        /// </summary>
        public long DeviceInsert(ref  DALUtil objDAL, GcHazMatFlag objGcHazMatFlag)
        {
            DALParamList objParamList = new DALParamList();
            try
            {
                //Fetch HazMatFlagID from ZENDATROCounter and set it to object
                objGcHazMatFlag.HazMatFlagID = ZENDATRO.Global.Helper.ZENDATROCounter.GetCounterID(objGcHazMatFlag.JurisID, ref objDAL);

                // The counter value must already be stored on the object at this point, because
                // this parameter reads HazMatFlagID from it. If GetCounterID throws, execution
                // never reaches the insert.
                objParamList.Add("HazMatFlagID", objGcHazMatFlag.HazMatFlagID, objGcHazMatFlag.HazMatFlagIDIsNull);
                objParamList.Add("JurisID", objGcHazMatFlag.JurisID, objGcHazMatFlag.JurisIDIsNull);
                objParamList.Add("DelDttm", objGcHazMatFlag.DelDttm, objGcHazMatFlag.DelDttmIsNull, DALDBType.DateTime);
                objParamList.Add("BegDttm", objGcHazMatFlag.BegDttm, objGcHazMatFlag.BegDttmIsNull, DALDBType.DateTime);
                objParamList.Add("GcType", objGcHazMatFlag.GcType, objGcHazMatFlag.GcTypeIsNull);
                objParamList.Add("StreetID", objGcHazMatFlag.StreetID, objGcHazMatFlag.StreetIDIsNull);
                objParamList.Add("IntStreetID", objGcHazMatFlag.IntStreetID, objGcHazMatFlag.IntStreetIDIsNull);
                objParamList.Add("IntSeqNo", objGcHazMatFlag.IntSeqNo, objGcHazMatFlag.IntSeqNoIsNull);
                objParamList.Add("Premise", objGcHazMatFlag.Premise, objGcHazMatFlag.PremiseIsNull);
                objParamList.Add("AptNo", objGcHazMatFlag.AptNo, objGcHazMatFlag.AptNoIsNull);
                objParamList.Add("Location", objGcHazMatFlag.Location, objGcHazMatFlag.LocationIsNull);
                objParamList.Add("HazMatID", objGcHazMatFlag.HazMatID, objGcHazMatFlag.HazMatIDIsNull);
                objParamList.Add("LocationCode", objGcHazMatFlag.LocationCode, objGcHazMatFlag.LocationCodeIsNull);
                objParamList.Add("DisplayCond", objGcHazMatFlag.DisplayCond, objGcHazMatFlag.DisplayCondIsNull);
                objParamList.Add("CreatedPFID", objGcHazMatFlag.CreatedPFID);
                // As in Insert, the creation time is the moment of this call, not a value carried
                // by the object.
                objParamList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParamList.Add("Custom1", objGcHazMatFlag.Custom1, objGcHazMatFlag.Custom1IsNull);
                objParamList.Add("Custom2", objGcHazMatFlag.Custom2, objGcHazMatFlag.Custom2IsNull);
                objParamList.Add("ContType", objGcHazMatFlag.ContType, objGcHazMatFlag.ContTypeIsNull);
                objParamList.Add("CapacityUnits", objGcHazMatFlag.CapacityUnits, objGcHazMatFlag.CapacityUnitsIsNull);
                objParamList.Add("ContCapacity", objGcHazMatFlag.ContCapacity, objGcHazMatFlag.ContCapacityIsNull);
                objParamList.Add("Quantity", objGcHazMatFlag.Quantity, objGcHazMatFlag.QuantityIsNull);
                objParamList.Add("ChemicalName", objGcHazMatFlag.ChemicalName, objGcHazMatFlag.ChemicalNameIsNull);
                objParamList.Add("DotID", objGcHazMatFlag.DotID, objGcHazMatFlag.DotIDIsNull);
                objParamList.Add("DeviceDB", objGcHazMatFlag.IsDeviceDB, objGcHazMatFlag.IsDeviceDBNull);
                objParamList.Add("RegID", objGcHazMatFlag.RegID, objGcHazMatFlag.RegIDIsNull);
                objParamList.Add("Comments", objGcHazMatFlag.Comments, objGcHazMatFlag.CommentsIsNull);


                // The row is written with the counter-assigned ID, so repeated calls with the same
                // object create separate rows with different IDs.
                objDAL.Insert("GcHazMatFlag", objParamList);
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
                // Only the parameter list is cleared here. The flag object has to survive, because
                // the return below reads its HazMatFlagID, and setting it to null would make that
                // read throw a NullReferenceException.
                objParamList = null;
            }
            // Returns the ID assigned above. For example, if GetCounterID yields 5012 for the
            // object's JurisID, the row is inserted with HazMatFlagID 5012 and 5012 is returned.
            return objGcHazMatFlag.HazMatFlagID;
        }

        /// <summary>
        /// Rewrites the listed columns of the row whose HazMatFlagID equals the object's.
        /// HazMatFlagID appears in the set list as well and is written back with the same value.
        /// Every listed column is sent, so an object with only a few properties filled in also
        /// sends the rest with their unset values and IsNull flags. The caller should therefore
        /// start from a fully loaded record.
        /// </summary>
        public void Update(ref  DALUtil objDAL, GcHazMatFlag objGcHazMatFlag)
        {
            DALParamList objParamList = new DALParamList();
            try
            {
                objParamList.Add("HazMatFlagID", objGcHazMatFlag.HazMatFlagID, objGcHazMatFlag.HazMatFlagIDIsNull);
                objParamList.Add("JurisID", objGcHazMatFlag.JurisID, objGcHazMatFlag.JurisIDIsNull);
                objParamList.Add("DelDttm", objGcHazMatFlag.DelDttm, objGcHazMatFlag.DelDttmIsNull, DALDBType.DateTime);
                objParamList.Add("BegDttm", objGcHazMatFlag.BegDttm, objGcHazMatFlag.BegDttmIsNull, DALDBType.DateTime);
                objParamList.Add("GcType", objGcHazMatFlag.GcType, objGcHazMatFlag.GcTypeIsNull);
                objParamList.Add("StreetID", objGcHazMatFlag.StreetID, objGcHazMatFlag.StreetIDIsNull);
                objParamList.Add("IntStreetID", objGcHazMatFlag.IntStreetID, objGcHazMatFlag.IntStreetIDIsNull);
                objParamList.Add("IntSeqNo", objGcHazMatFlag.IntSeqNo, objGcHazMatFlag.IntSeqNoIsNull);
                objParamList.Add("Premise", objGcHazMatFlag.Premise, objGcHazMatFlag.PremiseIsNull);
                objParamList.Add("AptNo", objGcHazMatFlag.AptNo, objGcHazMatFlag.AptNoIsNull);
                objParamList.Add("Location", objGcHazMatFlag.Location, objGcHazMatFlag.LocationIsNull);
                objParamList.Add("HazMatID", objGcHazMatFlag.HazMatID, objGcHazMatFlag.HazMatIDIsNull);
                objParamList.Add("LocationCode", objGcHazMatFlag.LocationCode, objGcHazMatFlag.LocationCodeIsNull);
                objParamList.Add("DisplayCond", objGcHazMatFlag.DisplayCond, objGcHazMatFlag.DisplayCondIsNull);
                objParamList.Add("CreatedPFID", objGcHazMatFlag.CreatedPFID);
                objParamList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objParamList.Add("Custom1", objGcHazMatFlag.Custom1, objGcHazMatFlag.Custom1IsNull);
                objParamList.Add("Custom2", objGcHazMatFlag.Custom2, objGcHazMatFlag.Custom2IsNull);
                objParamList.Add("ContType", objGcHazMatFlag.ContType, objGcHazMatFlag.ContTypeIsNull);
                objParamList.Add("CapacityUnits", objGcHazMatFlag.CapacityUnits, objGcHazMatFlag.CapacityUnitsIsNull);
                objParamList.Add("ContCapacity", objGcHazMatFlag.ContCapacity, objGcHazMatFlag.ContCapacityIsNull);
                objParamList.Add("Quantity", objGcHazMatFlag.Quantity, objGcHazMatFlag.QuantityIsNull);
                objParamList.Add("ChemicalName", objGcHazMatFlag.ChemicalName, objGcHazMatFlag.ChemicalNameIsNull);
                objParamList.Add("DotID", objGcHazMatFlag.DotID, objGcHazMatFlag.DotIDIsNull);
                objParamList.Add("DeviceDB", objGcHazMatFlag.IsDeviceDB, objGcHazMatFlag.IsDeviceDBNull);
                objParamList.Add("RegID", objGcHazMatFlag.RegID, objGcHazMatFlag.RegIDIsNull);
                objParamList.Add("Comments", objGcHazMatFlag.Comments, objGcHazMatFlag.CommentsIsNull);

                // The filter uses the object's HazMatFlagID, so the object must carry the ID of an
                // existing row. An unset ID filters on whatever value the property holds.
                DALWhereList objWhrList = new DALWhereList();
                objWhrList.Add("HazMatFlagID", Operator.EQ, objGcHazMatFlag.HazMatFlagID);
                // The update runs on the caller's DALUtil, like Insert, and the table name and
                // column names match those used there.
                objDAL.Update("GcHazMatFlag", objParamList, objWhrList);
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
                objParamList = null;
                objGcHazMatFlag = null;
            }

        }

        /// <summary>
        /// Removes rows by HazMatFlagID through the DAL's where-list delete. Unlike the overload
        /// that takes a flag object, it filters on nothing but that ID.
        /// </summary>
        public void Delete(ref  DALUtil objDAL, long HazMatFlagID)
        {
            DALWhereList objWhrList = new DALWhereList();
            try
            {
                objWhrList.Add("HazMatFlagID", Operator.EQ, HazMatFlagID);
                objDAL.Delete("GcHazMatFlag", objWhrList);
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
                objWhrList = null;
            }
        }

        /// <summary>
        /// Runs three separate deletes in order: by address (skipped when neither StreetID nor
        /// Premise is set), then by RegID, then by HazMatFlagID.
        /// Each one removes rows on its own, so one call can delete far more than the single flag
        /// passed in.
        /// </summary>
        public void Delete(ref  DALUtil objDAL, GcHazMatFlag objHazMatFlag)
        {
            DALWhereList objWhrList = new DALWhereList();
            try
            {
                // Comparing HazMatFlagID with itself is true for every row with a non-null ID. It
                // only gives the later " and ..." clauses a where clause to attach to, so the
                // first delete is selected purely by address.
                string strQuery = " Delete  from GcHazMatFlag where HazMatFlagID = HazMatFlagID ";
                // StreetID is added only when it is positive; zero or a negative value means no
                // street filter.
                if (objHazMatFlag.StreetID > 0)
                {
                    strQuery = strQuery + " and StreetID = " + objHazMatFlag.StreetID.ToString();
                }
                if (!String.IsNullOrEmpty(objHazMatFlag.Premise))
                {
                    // Single quotes in Premise are doubled to keep the literal intact, so O'Brien
                    // becomes 'O''Brien'. Because LIKE is used, any % or _ inside Premise acts as
                    // a wildcard.
                    strQuery = strQuery + " and Premise like '" + objHazMatFlag.Premise.Replace("'", "''") + "' ";
                }
                // AptNo is always constrained: it must match exactly when given, and otherwise
                // only rows whose AptNo is null or empty qualify. A flag without an apartment
                // therefore leaves the flags of apartments at the same address in place.
                if (!String.IsNullOrEmpty(objHazMatFlag.AptNo))
                {
                    strQuery = strQuery + " and AptNo  = '" + objHazMatFlag.AptNo.Replace("'", "''") + "' ";
                }
                else
                {
                    strQuery += " and ( AptNo IS NUll or AptNo = ''  ) ";
                }
                // The address delete runs only when StreetID or Premise narrows it; without
                // either, the query would reduce to the AptNo clause alone. Example: StreetID 12,
                // Premise O'Brien and no AptNo produce " Delete from GcHazMatFlag where
                // HazMatFlagID = HazMatFlagID and StreetID = 12 and Premise like 'O''Brien' and (
                // AptNo IS NUll or AptNo = '' ) ".
                if (objHazMatFlag.StreetID > 0 || !String.IsNullOrEmpty(objHazMatFlag.Premise))
                {
                    objDAL.Delete(strQuery);
                }
                // The second delete removes every flag with the object's RegID, whatever its
                // address. RegID is used as given, so a RegID of 0 deletes every row whose RegID
                // is 0.
                string strQuery1 = "delete from GcHazMatFlag where RegID = " + objHazMatFlag.RegID.ToString();

                objDAL.Delete(strQuery1);
                // The last delete targets the flag's own ID. It finds nothing when one of the
                // earlier deletes has already removed that row.
                string strQuery2 = "delete from GcHazMatFlag where HazMatFlagID = " + objHazMatFlag.HazMatFlagID.ToString();

                objDAL.Delete(strQuery2);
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
                objWhrList = null;
            }
        }

        /// <summary>
        /// Removes every flag linked to one registration in a single statement, with the numeric
        /// RegID formatted into the SQL by ToString. It has no finally block, because it builds no
        /// list to clear.
        /// </summary>
        public void DeleteAllHazmat(ref  DALUtil objDAL, long RegID)
        {
            try
            {
               string  strQuery = "delete from GcHazMatFlag where RegID=" + RegID.ToString();

                objDAL.Delete(strQuery);
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            
        }

        

        /// <summary>
        /// Marks a flag instead of deleting it, by setting DeviceDB to 3 on the row that matches
        /// both HazMatFlagID and JurisID; if the JurisID does not match, no row changes.
        /// DeviceSelect skips rows marked this way. GetAllHazmatlist and SelectAllHazmatFlag filter
        /// on DeviceDB &gt; 0, so they still return marked rows, with IsDeviceDB equal to 3.
        /// </summary>
        public void UpdateServerHazmatFlagForDelete(ref DALUtil objDAL, long HazMatFlagID, long JurisID)
        {
            string strQuery = null;
            try
            {
                strQuery = string.Empty;
                // Both IDs are longs formatted with ToString, so the text contains only digits and
                // an optional minus sign and needs no quoting.
                strQuery = " Update GcHazMatFlag set DeviceDB = '3' Where HazMatFlagID = " + HazMatFlagID.ToString() +
                           " and JurisID = " + JurisID.ToString();
                // The update is sent as raw SQL on the caller's DALUtil, not through a parameter
                // list.
                objDAL.Update(strQuery);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                strQuery = null;
            }
        }

        /// <summary>
        /// Loads one flag by HazMatFlagID on a DALUtil it creates itself, so it does not share the
        /// caller's DAL object. It returns null when the cursor is null or no row matches, and it
        /// reads only the first row if several match. Properties whose columns are not in
        /// strColList, such as RegID, DotID, ChemicalName, Comments, CapacityUnits and IsDeviceDB,
        /// stay at their defaults on the returned object.
        /// </summary>
        public GcHazMatFlag Select(long HazMatFlagID)
        {
            // The order of this list fixes the ordinals read below, from 0 for HazMatFlagID to 22
            // for Quantity. Adding or moving a column means renumbering every read after it.
            string strColList = "HazMatFlagID, JurisID, DelDttm, BegDttm, GcType, StreetID, IntStreetID, IntSeqNo, Premise, AptNo, Location, HazMatID, LocationCode, DisplayCond, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm, Custom1, Custom2, ContType, ContCapacity,Quantity ";
            IDataReader objCursor = null;
            GcHazMatFlag objGcHazMatFlag = null;
            try
            {

                DALUtil objDAL = new DALUtil();
                DALWhereList objWhrList = new DALWhereList();
                objWhrList.Add("HazMatFlagID", Operator.EQ, HazMatFlagID);
                // The where list limits the cursor to the requested ID, and the column list limits
                // it to the 23 names above.
                objCursor = objDAL.GetCursor("GcHazMatFlag", strColList, objWhrList);
                if (objCursor != null)
                {
                    if (objCursor.Read())
                    {
                        // The object is created only after a row has been read, which is what
                        // makes null the result when nothing matches.
                        objGcHazMatFlag = new GcHazMatFlag();
                        // Each column is copied only when it is not DBNull, so a null column
                        // leaves the property at its default instead of throwing from the typed
                        // getter.
                        if (!objCursor.IsDBNull(0))
                        {
                            objGcHazMatFlag.HazMatFlagID = objCursor.GetInt64(0);
                        }
                        if (!objCursor.IsDBNull(1))
                        {
                            // JurisID is read as Int32, while the ID columns use Int64.
                            // IDataReader's typed getters throw when the provider's value is of
                            // another type, so each getter must match its column.
                            objGcHazMatFlag.JurisID = objCursor.GetInt32(1);
                        }
                        if (!objCursor.IsDBNull(2))
                        {
                            objGcHazMatFlag.DelDttm = objCursor.GetDateTime(2);
                        }
                        if (!objCursor.IsDBNull(3))
                        {
                            objGcHazMatFlag.BegDttm = objCursor.GetDateTime(3);
                        }
                        if (!objCursor.IsDBNull(4))
                        {
                            objGcHazMatFlag.GcType = objCursor.GetString(4);
                        }
                        if (!objCursor.IsDBNull(5))
                        {
                            objGcHazMatFlag.StreetID = objCursor.GetInt64(5);
                        }
                        if (!objCursor.IsDBNull(6))
                        {
                            objGcHazMatFlag.IntStreetID = objCursor.GetInt64(6);
                        }
                        if (!objCursor.IsDBNull(7))
                        {
                            // IntSeqNo is read as a 16-bit value, the same as in the list methods.
                            objGcHazMatFlag.IntSeqNo = objCursor.GetInt16(7);
                        }
                        if (!objCursor.IsDBNull(8))
                        {
                            objGcHazMatFlag.Premise = objCursor.GetString(8);
                        }
                        if (!objCursor.IsDBNull(9))
                        {
                            objGcHazMatFlag.AptNo = objCursor.GetString(9);
                        }
                        if (!objCursor.IsDBNull(10))
                        {
                            objGcHazMatFlag.Location = objCursor.GetString(10);
                        }
                        if (!objCursor.IsDBNull(11))
                        {
                            objGcHazMatFlag.HazMatID = objCursor.GetInt64(11);
                        }
                        if (!objCursor.IsDBNull(12))
                        {
                            objGcHazMatFlag.LocationCode = objCursor.GetString(12);
                        }
                        if (!objCursor.IsDBNull(13))
                        {
                            objGcHazMatFlag.DisplayCond = objCursor.GetString(13);
                        }
                        if (!objCursor.IsDBNull(14))
                        {
                            objGcHazMatFlag.CreatedPFID = objCursor.GetInt64(14);
                        }
                        if (!objCursor.IsDBNull(15))
                        {
                            objGcHazMatFlag.CreatedDttm = objCursor.GetDateTime(15);
                        }
                        if (!objCursor.IsDBNull(16))
                        {
                            objGcHazMatFlag.ModifiedPFID = objCursor.GetInt64(16);
                        }
                        if (!objCursor.IsDBNull(17))
                        {
                            objGcHazMatFlag.ModifiedDttm = objCursor.GetDateTime(17);
                        }
                        if (!objCursor.IsDBNull(18))
                        {
                            objGcHazMatFlag.Custom1 = objCursor.GetString(18);
                        }
                        if (!objCursor.IsDBNull(19))
                        {
                            objGcHazMatFlag.Custom2 = objCursor.GetString(19);
                        }
                        if (!objCursor.IsDBNull(20))
                        {
                            objGcHazMatFlag.ContType = objCursor.GetString(20);
                        }
                        if (!objCursor.IsDBNull(21))
                        {
                            // ContCapacity and Quantity are read as Int32.
                            objGcHazMatFlag.ContCapacity = objCursor.GetInt32(21);
                        }
                        if (!objCursor.IsDBNull(22))
                        {
                            objGcHazMatFlag.Quantity = objCursor.GetInt32(22);
                        }
                    }
                }
                // The cursor is closed here only when the DAL reports UseGlobalConnection;
                // otherwise this method does not close it.
                if (objDAL.UseGlobalConnection)
                {
                    if (!objCursor.IsClosed)
                    {
                        objCursor.Close();
                    }
                }
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Returns the filled object, or null when no row was read.
            return objGcHazMatFlag;
        }

        /// <summary>
        /// Lists the flags for one street and registration, joined with code descriptions and
        /// HazMat data, and leaves out rows that UpdateServerHazmatFlagForDelete has marked. It
        /// runs on a DALUtil it creates itself and returns an empty list when nothing matches.
        /// </summary>
        public HazMatFlagList DeviceSelect(long StreetID, string Premise, string AptNo,long RegID)
        {
            StringBuilder strQuery = null;
            HazMatFlagList objGcHazMatFlagDicList = new HazMatFlagList();
            DALUtil objDAL = new DALUtil();
            GcHazMatFlag objGcHazMatFlag = null;
            try
            {
                IDataReader cur = null;
                // DISTINCT collapses identical result rows, which the outer joins can produce when
                // several rows on the joined side match one flag.
                strQuery = new StringBuilder(" Select distinct HF.HazMatFlagID, HF.HazMatID,HF.JurisID,HF.DotID,HF.ChemicalName,HF.Location,HF.GcType,HF.LocationCode, ");
                strQuery.Append(" HF.DelDttm, HF.BegDttm, HF.ContType, HF.ContCapacity,");
                strQuery.Append(" CD2.Description AS ContainerTypeDesc,CD3.Description AS ContainerCapacityDesc , HF.Comments as cmt,HF.Quantity,CD1.Description LocationCodeDesc,HM.DotID, HM.ChemicalGuide, HM.DotGuide, HM.CameoLink,HF.DeviceDB,HF.CapacityUnits From GcHazMatFlag HF  ");
                // Each Coded join looks up a description by a fixed CodeID, the trimmed code value
                // and the flag's JurisID. Padded codes therefore still match, and descriptions
                // come only from the flag's own JurisID. A code with no match gives a null
                // description instead of dropping the flag.
                strQuery.Append(" LEFT OUTER JOIN Coded CD1 ON CD1.CodeID = 4016 And trim(CD1.CodeValue) = trim(HF.LocationCode) And CD1.JurisID = HF.JurisID  ");
                strQuery.Append(" LEFT OUTER JOIN Coded CD2 ON CD2.CodeID = 2908 And trim(CD2.CodeValue) = trim(HF.ContType) And CD2.JurisID = HF.JurisID  ");
                strQuery.Append(" LEFT OUTER JOIN Coded CD3 ON CD3.CodeID = 2909 And trim(CD3.CodeValue) = trim(HF.CapacityUnits) And CD3.JurisID = HF.JurisID  ");
                strQuery.Append(" LEFT OUTER JOIN txtDtl TEX ON TEX.RefID = HF.HazMatFlagID");
                // The HazMat join adds that table's DotID, ChemicalGuide, DotGuide and CameoLink.
                // A flag whose HazMatID has no HazMat row is still returned, with those columns
                // null.
                strQuery.Append(" LEFT OUTER JOIN HazMat HM  ON HM.HazMatID = HF.HazMatID ");             
                // StreetID and RegID are numbers written as quoted literals, so the comparison
                // relies on the database converting the string to the column's type.
                strQuery.Append("  where HF.StreetID = '" + StreetID.ToString() + "' and HF.RegID= '" + RegID.ToString() + "'");
                // Rows with DeviceDB 3 are excluded. Under SQL null rules, a row whose DeviceDB is
                // null also fails the <> test and is excluded.
                strQuery.Append(" and HF.DeviceDB <> 3");

                cur = objDAL.GetCursor(strQuery.ToString());
                if (cur != null)
                {
                    while (cur.Read())
                    {
                        objGcHazMatFlag = new GcHazMatFlag();
                        // Each value is copied only when DALUtil.IsValueNull returns true for it.
                        // The check and the getter use the same ordinal, which must match the
                        // select list above.
                        if (DALUtil.IsValueNull(cur.GetValue(0)))
                        {
                            objGcHazMatFlag.HazMatFlagID = cur.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(1)))
                        {
                            objGcHazMatFlag.HazMatID = cur.GetInt64(1);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(2)))
                        {
                            objGcHazMatFlag.JurisID = cur.GetInt32(2);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(3)))
                        {
                            objGcHazMatFlag.DotID = cur.GetString(3);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(4)))
                        {
                            objGcHazMatFlag.ChemicalName = cur.GetString(4);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(5)))
                        {
                            objGcHazMatFlag.Location = cur.GetString(5);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(6)))
                        {
                            objGcHazMatFlag.GcType = cur.GetString(6);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(7)))
                        {
                            objGcHazMatFlag.LocationCode = cur.GetString(7);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(8)))
                        {
                            objGcHazMatFlag.DelDttm = cur.GetDateTime(8);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(9)))
                        {
                            objGcHazMatFlag.BegDttm = cur.GetDateTime(9);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(10)))
                        {
                            objGcHazMatFlag.ContType = cur.GetString(10);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(11)))
                        {
                            objGcHazMatFlag.ContCapacity = cur.GetInt32(11);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(12)))
                        {
                            objGcHazMatFlag.ContainerTypeDesc = cur.GetString(12);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(13)))
                        {
                            // The column aliased ContainerCapacityDesc, the CD3 description of
                            // CapacityUnits, is stored in CapacityUnitsDesc.
                            objGcHazMatFlag.CapacityUnitsDesc = cur.GetString(13);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(14)))
                        {
                            // Comments here come from HF.Comments, while GetAllHazmatlist and
                            // SelectAllHazmatFlag take them from TEX.Txt.
                            objGcHazMatFlag.Comments = cur.GetString(14);      
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(15)))
                        {
                            objGcHazMatFlag.Quantity = cur.GetInt32(15);       
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(16)))
                        {
                            // LocationCodeDesc, the CD1 description of LocationCode, is stored as
                            // LocationDesc.
                            objGcHazMatFlag.LocationDesc = cur.GetString(16);  
                        }    
                        if (DALUtil.IsValueNull(cur.GetValue(17)))
                        {
                            // Ordinal 17 is HM.DotID. Because it is read after ordinal 3, it
                            // replaces the flag's own DotID whenever its check passes.
                            objGcHazMatFlag.DotID = cur.GetString(17);
                        }                        
                        if (DALUtil.IsValueNull(cur.GetValue(18)))
                        {
                            objGcHazMatFlag.ChemicalGuide = cur.GetString(18);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(19)))
                        {
                            objGcHazMatFlag.DotGuide = cur.GetString(19);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(20)))
                        {
                            objGcHazMatFlag.CameoLink = cur.GetString(20);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(21)))
                        {
                            // DeviceDB goes through Convert.ToInt16 on the raw value, which
                            // accepts any numeric type the provider returns, unlike the GetInt16
                            // reads in the other two list methods.
                            objGcHazMatFlag.IsDeviceDB = Convert.ToInt16(cur.GetValue(21));
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(22)))
                        {
                            objGcHazMatFlag.CapacityUnits = cur.GetString(22);
                        }
                        // A new object is built for each row and added, so the list keeps the
                        // reader's row order.
                        objGcHazMatFlagDicList.Add(objGcHazMatFlag);
                    }
                }
                // As in Select, the reader is closed here only under a global connection.
                if (objDAL.UseGlobalConnection)
                {
                    if (!cur.IsClosed)
                    {
                        cur.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                strQuery = null;
                objGcHazMatFlag = null;
            }

            // Returns the list, which is empty when no row matched or the cursor was null.
            return objGcHazMatFlagDicList;
        }


        /// <summary>
        /// Returns flags with DeviceDB above 0 for the given registration.
        /// </summary>
        public HazMatFlagList GetAllHazmatlist(long RegID)
        {
            StringBuilder strQuery = null;
            IDataReader cur = null;
            GcHazMatFlag objGcHazMatFlag = null;
            HazMatFlagList hazmatlist = new HazMatFlagList();
            try
            {
                DALUtil objDAL = new DALUtil();
                // Unlike DeviceSelect, this query has no DISTINCT. It also returns StreetID,
                // Premise, AptNo, RegID, DeviceDB, IntSeqNo and IntStreetID at ordinals 21 to 27,
                // and CapacityUnits moves to ordinal 28.
                strQuery = new StringBuilder(" Select HF.HazMatFlagID, HF.HazMatID,HF.JurisID,HF.DotID,HF.ChemicalName,HF.Location,HF.GcType,HF.LocationCode, ");
                strQuery.Append(" HF.DelDttm, HF.BegDttm, HF.ContType, HF.ContCapacity,");
                // Comments come from TEX.Txt, the txtDtl row whose RefID is the flag ID, not from
                // HF.Comments. A flag with no txtDtl row gets a null comment.
                strQuery.Append(" CD2.Description AS ContainerTypeDesc,CD3.Description AS ContainerCapacityDesc , TEX.Txt as cmt,HF.Quantity,CD1.Description LocationCodeDesc,HM.DotID, HM.ChemicalGuide, HM.DotGuide, HM.CameoLink,HF.StreetID,HF.Premise,HF.AptNo,HF.RegID,HF.DeviceDB,HF.IntSeqNo,HF.IntStreetID,HF.CapacityUnits From GcHazMatFlag HF  ");
                strQuery.Append(" LEFT OUTER JOIN Coded CD1 ON CD1.CodeID = 4016 And trim(CD1.CodeValue) = trim(HF.LocationCode) And CD1.JurisID = HF.JurisID  ");
                strQuery.Append(" LEFT OUTER JOIN Coded CD2 ON CD2.CodeID = 2908 And trim(CD2.CodeValue) = trim(HF.ContType) And CD2.JurisID = HF.JurisID  ");
                strQuery.Append(" LEFT OUTER JOIN Coded CD3 ON CD3.CodeID = 2909 And trim(CD3.CodeValue) = trim(HF.CapacityUnits) And CD3.JurisID = HF.JurisID  ");
                strQuery.Append(" LEFT OUTER JOIN txtDtl TEX ON TEX.RefID = HF.HazMatFlagID");
                strQuery.Append(" LEFT OUTER JOIN HazMat HM  ON HM.HazMatID = HF.HazMatID ");
                // The Insmaster join matches on StreetID and treats null and empty Premise or
                // AptNo as equal on both sides. For example, a flag with Premise '' matches an
                // Insmaster row whose Premise is null, while a non-empty value needs an exact
                // match.
                strQuery.Append(" left outer join Insmaster IM on   HF.StreetID = IM.StreetID   and ");
                strQuery.Append("  case when (HF.Premise is null or HF.Premise=''  ) then (IM.Premise is null or IM.Premise='') else  (IM.Premise = HF.Premise) end  and ");
                strQuery.Append("  case when (HF.AptNo is null or HF.AptNo='' ) then (IM.AptNo is null or IM.AptNo='' ) else  (IM.AptNo =HF.AptNo ) end  ");
                strQuery.Append(" left outer join TxtDtl TD on   TD.RefID = HF.HazMatFlagID ");
                // Only flags of the requested registration are returned.
                strQuery.Append("  where HF.DeviceDB > 0 and HF.RegID = '" + RegID.ToString() + "'");             
                // The query runs on the DALUtil created in this method, not on one supplied by the
                // caller.
                cur = objDAL.GetCursor(strQuery.ToString());
                if (cur != null)
                {
                    while (cur.Read())
                    {
                        objGcHazMatFlag = new GcHazMatFlag();
                        if (DALUtil.IsValueNull(cur.GetValue(0)))
                        {
                            objGcHazMatFlag.HazMatFlagID = cur.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(1)))
                        {
                            objGcHazMatFlag.HazMatID = cur.GetInt64(1);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(2)))
                        {
                            objGcHazMatFlag.JurisID = cur.GetInt32(2);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(3)))
                        {
                            objGcHazMatFlag.DotID = cur.GetString(3);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(4)))
                        {
                            objGcHazMatFlag.ChemicalName = cur.GetString(4);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(5)))
                        {
                            objGcHazMatFlag.Location = cur.GetString(5);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(6)))
                        {
                            objGcHazMatFlag.GcType = cur.GetString(6);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(7)))
                        {
                            objGcHazMatFlag.LocationCode = cur.GetString(7);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(8)))
                        {
                            objGcHazMatFlag.DelDttm = cur.GetDateTime(8);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(9)))
                        {
                            objGcHazMatFlag.BegDttm = cur.GetDateTime(9);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(10)))
                        {
                            objGcHazMatFlag.ContType = cur.GetString(10);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(11)))
                        {
                            objGcHazMatFlag.ContCapacity = cur.GetInt32(11);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(12)))
                        {
                            objGcHazMatFlag.ContainerTypeDesc = cur.GetString(12);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(13)))
                        {
                            objGcHazMatFlag.CapacityUnitsDesc = cur.GetString(13);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(14)))
                        {
                            objGcHazMatFlag.Comments = cur.GetString(14);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(15)))
                        {
                            objGcHazMatFlag.Quantity = cur.GetInt32(15);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(16)))
                        {
                            objGcHazMatFlag.LocationDesc = cur.GetString(16);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(17)))
                        {
                            // As in DeviceSelect, HM.DotID at ordinal 17 replaces the DotID read
                            // at ordinal 3.
                            objGcHazMatFlag.DotID = cur.GetString(17);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(18)))
                        {
                            objGcHazMatFlag.ChemicalGuide = cur.GetString(18);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(19)))
                        {
                            objGcHazMatFlag.DotGuide = cur.GetString(19);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(20)))
                        {
                            objGcHazMatFlag.CameoLink = cur.GetString(20);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(21)))
                        {
                            objGcHazMatFlag.StreetID = cur.GetInt64(21);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(22)))
                        {
                            objGcHazMatFlag.Premise = cur.GetString(22);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(23)))
                        {
                            objGcHazMatFlag.AptNo = cur.GetString(23);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(24)))
                        {
                            objGcHazMatFlag.RegID = cur.GetInt64(24);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(25)))
                        {
                            // DeviceDB is read with GetInt16 here, which needs the provider to
                            // return a 16-bit integer, whereas DeviceSelect converts the raw
                            // value.
                            objGcHazMatFlag.IsDeviceDB = cur.GetInt16(25);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(26)))
                        {
                            objGcHazMatFlag.IntSeqNo = cur.GetInt16(26);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(27)))
                        {
                            // IntStreetID is read as Int64, as in Select.
                            objGcHazMatFlag.IntStreetID = cur.GetInt64(27);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(28)))
                        {
                            objGcHazMatFlag.CapacityUnits = cur.GetString(28);
                        }
                        // Each row becomes its own object in the list, in reader order.
                        hazmatlist.Add(objGcHazMatFlag);
                    }
                }
                // The && short-circuits, so IsClosed is checked only when UseGlobalConnection is
                // true.
                if (objDAL.UseGlobalConnection && !cur.IsClosed)
                {
                    cur.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                strQuery = null;
                objGcHazMatFlag = null;
            }

            // Returns the list, which is empty when no row passed the filter or the cursor was
            // null.
            return hazmatlist;
        }

        /// <summary>
        /// Runs the same query and column mapping as GetAllHazmatlist but returns a
        /// List&lt;GcHazMatFlag&gt; instead of a HazMatFlagList. Any change to the select list or
        /// ordinals has to be made in both methods to keep their results alike.
        /// </summary>
        public List<GcHazMatFlag> SelectAllHazmatFlag(long RegID)
        {
            StringBuilder strQuery = null;
            IDataReader cur = null;
            GcHazMatFlag objGcHazMatFlag = null;
            List<GcHazMatFlag> hazmatlist = new List<GcHazMatFlag>();
            try
            {
                DALUtil objDAL = new DALUtil();
                // This select list must match the reads below, which use ordinals 0 to 28 in the
                // same order as GetAllHazmatlist.
                strQuery = new StringBuilder(" Select HF.HazMatFlagID, HF.HazMatID,HF.JurisID,HF.DotID,HF.ChemicalName,HF.Location,HF.GcType,HF.LocationCode, ");
                strQuery.Append(" HF.DelDttm, HF.BegDttm, HF.ContType, HF.ContCapacity,");
                // As in GetAllHazmatlist, the comment text comes from TEX.Txt rather than from the
                // flag's own Comments column.
                strQuery.Append(" CD2.Description AS ContainerTypeDesc,CD3.Description AS ContainerCapacityDesc , TEX.Txt as cmt,HF.Quantity,CD1.Description LocationCodeDesc,HM.DotID, HM.ChemicalGuide, HM.DotGuide, HM.CameoLink,HF.StreetID,HF.Premise,HF.AptNo,HF.RegID,HF.DeviceDB,HF.IntSeqNo,HF.IntStreetID,HF.CapacityUnits From GcHazMatFlag HF  ");
                strQuery.Append(" LEFT OUTER JOIN Coded CD1 ON CD1.CodeID = 4016 And trim(CD1.CodeValue) = trim(HF.LocationCode) And CD1.JurisID = HF.JurisID  ");
                strQuery.Append(" LEFT OUTER JOIN Coded CD2 ON CD2.CodeID = 2908 And trim(CD2.CodeValue) = trim(HF.ContType) And CD2.JurisID = HF.JurisID  ");
                strQuery.Append(" LEFT OUTER JOIN Coded CD3 ON CD3.CodeID = 2909 And trim(CD3.CodeValue) = trim(HF.CapacityUnits) And CD3.JurisID = HF.JurisID  ");
                strQuery.Append(" LEFT OUTER JOIN txtDtl TEX ON TEX.RefID = HF.HazMatFlagID");
                strQuery.Append(" LEFT OUTER JOIN HazMat HM  ON HM.HazMatID = HF.HazMatID ");
                strQuery.Append(" left outer join Insmaster IM on   HF.StreetID = IM.StreetID   and ");
                strQuery.Append("  case when (HF.Premise is null or HF.Premise=''  ) then (IM.Premise is null or IM.Premise='') else  (IM.Premise = HF.Premise) end  and ");
                strQuery.Append("  case when (HF.AptNo is null or HF.AptNo='' ) then (IM.AptNo is null or IM.AptNo='' ) else  (IM.AptNo =HF.AptNo ) end  ");
                strQuery.Append(" left outer join TxtDtl TD on   TD.RefID = HF.HazMatFlagID ");
                // The RegID filters by column, as in GetAllHazmatlist.
                strQuery.Append("  where HF.DeviceDB > 0 and HF.RegID = '" + RegID.ToString() + "'");
                // The cursor comes from a DALUtil created in this method, so a caller's DAL object
                // plays no part in the read.
                cur = objDAL.GetCursor(strQuery.ToString());
                if (cur != null)
                {
                    while (cur.Read())
                    {
                        objGcHazMatFlag = new GcHazMatFlag();
                        if (DALUtil.IsValueNull(cur.GetValue(0)))
                        {
                            objGcHazMatFlag.HazMatFlagID = cur.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(1)))
                        {
                            objGcHazMatFlag.HazMatID = cur.GetInt64(1);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(2)))
                        {
                            objGcHazMatFlag.JurisID = cur.GetInt32(2);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(3)))
                        {
                            objGcHazMatFlag.DotID = cur.GetString(3);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(4)))
                        {
                            objGcHazMatFlag.ChemicalName = cur.GetString(4);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(5)))
                        {
                            objGcHazMatFlag.Location = cur.GetString(5);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(6)))
                        {
                            objGcHazMatFlag.GcType = cur.GetString(6);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(7)))
                        {
                            objGcHazMatFlag.LocationCode = cur.GetString(7);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(8)))
                        {
                            objGcHazMatFlag.DelDttm = cur.GetDateTime(8);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(9)))
                        {
                            objGcHazMatFlag.BegDttm = cur.GetDateTime(9);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(10)))
                        {
                            objGcHazMatFlag.ContType = cur.GetString(10);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(11)))
                        {
                            objGcHazMatFlag.ContCapacity = cur.GetInt32(11);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(12)))
                        {
                            objGcHazMatFlag.ContainerTypeDesc = cur.GetString(12);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(13)))
                        {
                            objGcHazMatFlag.CapacityUnitsDesc = cur.GetString(13);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(14)))
                        {
                            objGcHazMatFlag.Comments = cur.GetString(14);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(15)))
                        {
                            objGcHazMatFlag.Quantity = cur.GetInt32(15);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(16)))
                        {
                            objGcHazMatFlag.LocationDesc = cur.GetString(16);
                        }
                        // HM.DotID at ordinal 17 replaces the DotID read at ordinal 3 whenever its
                        // check passes.
                        if (DALUtil.IsValueNull(cur.GetValue(17)))
                        {
                            objGcHazMatFlag.DotID = cur.GetString(17);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(18)))
                        {
                            objGcHazMatFlag.ChemicalGuide = cur.GetString(18);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(19)))
                        {
                            objGcHazMatFlag.DotGuide = cur.GetString(19);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(20)))
                        {
                            objGcHazMatFlag.CameoLink = cur.GetString(20);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(21)))
                        {
                            objGcHazMatFlag.StreetID = cur.GetInt64(21);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(22)))
                        {
                            objGcHazMatFlag.Premise = cur.GetString(22);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(23)))
                        {
                            objGcHazMatFlag.AptNo = cur.GetString(23);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(24)))
                        {
                            // RegID shows which registration each flag belongs to, and the where
                            // clause limits it to the requested value.
                            objGcHazMatFlag.RegID = cur.GetInt64(24);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(25)))
                        {
                            // IsDeviceDB can be 3 here, because marked rows pass the DeviceDB > 0
                            // filter.
                            objGcHazMatFlag.IsDeviceDB = cur.GetInt16(25);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(26)))
                        {
                            objGcHazMatFlag.IntSeqNo = cur.GetInt16(26);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(27)))
                        {
                            // This is an Int64 read of IntStreetID, as in GetAllHazmatlist.
                            objGcHazMatFlag.IntStreetID = cur.GetInt64(27);
                        }
                        if (DALUtil.IsValueNull(cur.GetValue(28)))
                        {
                            objGcHazMatFlag.CapacityUnits = cur.GetString(28);
                        }
                        hazmatlist.Add(objGcHazMatFlag);
                    }
                }
                // The reader is closed only under a global connection, the same rule as in the
                // other read methods.
                if (objDAL.UseGlobalConnection && !cur.IsClosed)
                {
                    cur.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                strQuery = null;
                objGcHazMatFlag = null;
            }

            // Returns the plain generic list, which is empty when nothing matched or the cursor
            // was null.
            return hazmatlist;
        }
    }
}
