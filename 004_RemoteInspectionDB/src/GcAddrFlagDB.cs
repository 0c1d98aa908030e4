/*
 * Reads and writes rows of the GcAddrFlag table through the DALUtil data layer, copying values to
 * and from the inspection GcAddrFlag object. The write methods run on a DALUtil the caller passes
 * by reference and never close it, so several calls can share one DALUtil. The read methods each
 * create their own DALUtil. Each read builds SQL text that left-joins TxtDtl for remark text and
 * Coded for a display-condition description, then copies reader columns by ordinal into new
 * GcAddrFlag objects. The DeviceDB column links the methods: UpdateServerAddressFlagForDelete sets
 * it to 3, SelectGcAddrFlagList skips that value, and the two SelectAll methods keep every row
 * whose DeviceDB is not 0.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Belrinia.Global.Device;
using static Belrinia.Global.Device.State;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Global.Helper;
using ZENDATRO.Phoenix.Object.Inspection;
using System.ComponentModel;
using ZENDATROInspection = ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.DB
{
    /// <summary>
    /// Has no fields, so an instance carries no state between calls. Each method works only from
    /// its arguments and from the DALUtil it is given or creates, so one instance can serve any
    /// number of calls in any order.
    /// </summary>
    public class GcAddrFlagDB
    {
        public GcAddrFlagDB()
            : base()
        {
        }


        /// <summary>
        /// Performs an Insert against the GcAddrFlag table.
        /// </summary>
        /// <param name="objDAL">A reference to an instance of DALUtil</param>
        /// <param name="objGcAddrFlag">An instance of the GcAddrFlag class</param>
        public void Insert(ref DALUtil objDAL, ZENDATROInspection.GcAddrFlag objGcAddrFlag)
        {
            // Puts each GcAddrFlag property into a parameter named after its column, paired with
            // the object's matching IsNull flag, then hands the list to the caller's DALUtil. The
            // key is the AddrFlagID already on the object; DeviceInsert differs by getting a new
            // key first.
            DALParamList objDALParamList = new DALParamList();
            try
            {
                objDALParamList.Add("AddrFlagID", objGcAddrFlag.AddrFlagID, objGcAddrFlag.AddrFlagIDIsNull);
                objDALParamList.Add("JurisID", objGcAddrFlag.JurisID, objGcAddrFlag.JurisIDIsNull);
                objDALParamList.Add("GeoX", objGcAddrFlag.GeoX, objGcAddrFlag.GeoXIsNull);
                objDALParamList.Add("GeoY", objGcAddrFlag.GeoY, objGcAddrFlag.GeoYIsNull);
                objDALParamList.Add("TextID", objGcAddrFlag.TextID, objGcAddrFlag.TextIDIsNull);
                // Only the date columns, and the audit timestamp below, are added with an explicit
                // DALDBType.DateTime argument; the other columns are added without a type
                // argument.
                objDALParamList.Add("DelDttm", objGcAddrFlag.DelDttm, objGcAddrFlag.DelDttmIsNull, DALDBType.DateTime);
                objDALParamList.Add("BegDttm", objGcAddrFlag.BegDttm, objGcAddrFlag.BegDttmIsNull, DALDBType.DateTime);
                objDALParamList.Add("GcType", objGcAddrFlag.GcType, objGcAddrFlag.GcTypeIsNull);
                objDALParamList.Add("StreetID", objGcAddrFlag.StreetID, objGcAddrFlag.StreetIDIsNull);
                objDALParamList.Add("IntStreetID", objGcAddrFlag.IntStreetID, objGcAddrFlag.IntStreetIDIsNull);
                objDALParamList.Add("IntSeqNo", objGcAddrFlag.IntSeqNo, objGcAddrFlag.IntSeqNoIsNull);
                objDALParamList.Add("Premise", objGcAddrFlag.Premise, objGcAddrFlag.PremiseIsNull);
                objDALParamList.Add("AptNo", objGcAddrFlag.AptNo, objGcAddrFlag.AptNoIsNull);
                objDALParamList.Add("BegAptNo", objGcAddrFlag.BegAptNo, objGcAddrFlag.BegAptNoIsNull);
                objDALParamList.Add("EndAptNo", objGcAddrFlag.EndAptNo, objGcAddrFlag.EndAptNoIsNull);
                objDALParamList.Add("FrmPremiseL", objGcAddrFlag.FrmPremiseL, objGcAddrFlag.FrmPremiseLIsNull);
                objDALParamList.Add("ToPremiseL", objGcAddrFlag.ToPremiseL, objGcAddrFlag.ToPremiseLIsNull);
                objDALParamList.Add("FrmPremiseR", objGcAddrFlag.FrmPremiseR, objGcAddrFlag.FrmPremiseRIsNull);
                objDALParamList.Add("ToPremiseR", objGcAddrFlag.ToPremiseR, objGcAddrFlag.ToPremiseRIsNull);
                // CreatedPFID is the only object property in this list added without an IsNull
                // flag.
                objDALParamList.Add("CreatedPFID", objGcAddrFlag.CreatedPFID);
                // The creation time comes from DateTime.Now, the machine's local time when Insert
                // runs, not from the object.
                objDALParamList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objDALParamList.Add("Custom1", objGcAddrFlag.Custom1, objGcAddrFlag.Custom1IsNull);
                objDALParamList.Add("Custom2", objGcAddrFlag.Custom2, objGcAddrFlag.Custom2IsNull);
                objDALParamList.Add("DisplayCond", objGcAddrFlag.DisplayCond, objGcAddrFlag.DisplayCondIsNull);
                objDALParamList.Add("ProductID", objGcAddrFlag.ProductID, objGcAddrFlag.ProductIDIsNull);
                objDALParamList.Add("IsShared", objGcAddrFlag.IsShared, objGcAddrFlag.IsSharedIsNull);
                objDALParamList.Add("IsCritical", objGcAddrFlag.IsCritical, objGcAddrFlag.IsCriticalIsNull);
                objDALParamList.Add("Identifier", objGcAddrFlag.Identifier, objGcAddrFlag.IdentifierIsNull);
                objDALParamList.Add("SortOrder", objGcAddrFlag.SortOrder, objGcAddrFlag.SortOrderIsNull);
                objDALParamList.Add("Txt", objGcAddrFlag.Txt, objGcAddrFlag.TxtIsNull);
                objDALParamList.Add("TextName", objGcAddrFlag.TextName, objGcAddrFlag.TextNameIsNull);
                objDALParamList.Add("Description", objGcAddrFlag.Description, objGcAddrFlag.DescriptionIsNull);
                // The DeviceDB column is filled from the IsDeviceDB property; SelectGcAddrFlagList
                // and the two SelectAll readers copy the column back into that property.
                objDALParamList.Add("DeviceDB", objGcAddrFlag.IsDeviceDB, objGcAddrFlag.IsDeviceDBIsNull);
                objDALParamList.Add("RegID", objGcAddrFlag.RegID, objGcAddrFlag.RegIDIsNull);

                // The caller's DALUtil is left open after the insert, so the caller can keep using
                // it for further calls.
                objDAL.Insert("GcAddrFlag", objDALParamList);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objDALParamList = null;
                objGcAddrFlag = null;
            }
        }


        /// <summary>
        /// Performs an Update against the GcAddrFlag table.
        /// </summary>
        /// <param name="objDAL">A reference to an instance of DALUtil</param>
        /// <param name="objGcAddrFlag">An instance of the GcAddrFlag class</param>
        public void Update(ref DALUtil objDAL, ZENDATROInspection.GcAddrFlag objGcAddrFlag)
        {
            // Builds nearly the same list as Insert, with three differences. ModifiedPFID and
            // ModifiedDttm take the place of the Created pair. Txt, TextName and Description are
            // not in the list, so this method never writes those three columns.
            DALParamList objDALParamList = new DALParamList();
            try
            {
                // AddrFlagID is both set here and used as the row filter below, so the column is
                // written with the value it already holds.
                objDALParamList.Add("AddrFlagID", objGcAddrFlag.AddrFlagID, objGcAddrFlag.AddrFlagIDIsNull);
                objDALParamList.Add("JurisID", objGcAddrFlag.JurisID, objGcAddrFlag.JurisIDIsNull);
                objDALParamList.Add("GeoX", objGcAddrFlag.GeoX, objGcAddrFlag.GeoXIsNull);
                objDALParamList.Add("GeoY", objGcAddrFlag.GeoY, objGcAddrFlag.GeoYIsNull);
                objDALParamList.Add("TextID", objGcAddrFlag.TextID, objGcAddrFlag.TextIDIsNull);
                objDALParamList.Add("DelDttm", objGcAddrFlag.DelDttm, objGcAddrFlag.DelDttmIsNull, DALDBType.DateTime);
                objDALParamList.Add("BegDttm", objGcAddrFlag.BegDttm, objGcAddrFlag.BegDttmIsNull, DALDBType.DateTime);
                objDALParamList.Add("GcType", objGcAddrFlag.GcType, objGcAddrFlag.GcTypeIsNull);
                objDALParamList.Add("StreetID", objGcAddrFlag.StreetID, objGcAddrFlag.StreetIDIsNull);
                objDALParamList.Add("IntStreetID", objGcAddrFlag.IntStreetID, objGcAddrFlag.IntStreetIDIsNull);
                objDALParamList.Add("IntSeqNo", objGcAddrFlag.IntSeqNo, objGcAddrFlag.IntSeqNoIsNull);
                objDALParamList.Add("Premise", objGcAddrFlag.Premise, objGcAddrFlag.PremiseIsNull);
                objDALParamList.Add("AptNo", objGcAddrFlag.AptNo, objGcAddrFlag.AptNoIsNull);
                objDALParamList.Add("BegAptNo", objGcAddrFlag.BegAptNo, objGcAddrFlag.BegAptNoIsNull);
                objDALParamList.Add("EndAptNo", objGcAddrFlag.EndAptNo, objGcAddrFlag.EndAptNoIsNull);
                objDALParamList.Add("FrmPremiseL", objGcAddrFlag.FrmPremiseL, objGcAddrFlag.FrmPremiseLIsNull);
                objDALParamList.Add("ToPremiseL", objGcAddrFlag.ToPremiseL, objGcAddrFlag.ToPremiseLIsNull);
                objDALParamList.Add("FrmPremiseR", objGcAddrFlag.FrmPremiseR, objGcAddrFlag.FrmPremiseRIsNull);
                objDALParamList.Add("ToPremiseR", objGcAddrFlag.ToPremiseR, objGcAddrFlag.ToPremiseRIsNull);
                objDALParamList.Add("ModifiedPFID", objGcAddrFlag.ModifiedPFID);
                // ModifiedDttm is stamped with the local time of the call, whatever the object
                // holds.
                objDALParamList.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objDALParamList.Add("Custom1", objGcAddrFlag.Custom1, objGcAddrFlag.Custom1IsNull);
                objDALParamList.Add("Custom2", objGcAddrFlag.Custom2, objGcAddrFlag.Custom2IsNull);
                objDALParamList.Add("DisplayCond", objGcAddrFlag.DisplayCond, objGcAddrFlag.DisplayCondIsNull);
                objDALParamList.Add("ProductID", objGcAddrFlag.ProductID, objGcAddrFlag.ProductIDIsNull);
                objDALParamList.Add("IsShared", objGcAddrFlag.IsShared, objGcAddrFlag.IsSharedIsNull);
                objDALParamList.Add("IsCritical", objGcAddrFlag.IsCritical, objGcAddrFlag.IsCriticalIsNull);
                objDALParamList.Add("Identifier", objGcAddrFlag.Identifier, objGcAddrFlag.IdentifierIsNull);
                objDALParamList.Add("SortOrder", objGcAddrFlag.SortOrder, objGcAddrFlag.SortOrderIsNull);
                objDALParamList.Add("DeviceDB", objGcAddrFlag.IsDeviceDB, objGcAddrFlag.IsDeviceDBIsNull);
                objDALParamList.Add("RegID", objGcAddrFlag.RegID, objGcAddrFlag.RegIDIsNull);
                // The only filter is AddrFlagID. JurisID is written but not matched, so every row
                // with this AddrFlagID is updated, whatever its jurisdiction.
                DALWhereList objDALWhereList = new DALWhereList();
                objDALWhereList.Add("AddrFlagID", Operator.EQ, objGcAddrFlag.AddrFlagID);
                objDAL.Update("GcAddrFlag", objDALParamList, objDALWhereList);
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
                objDALParamList = null;
                objGcAddrFlag = null;
            }
        }


        /// <summary>
        /// Performs a Delete against the GcAddrFlag Table.
        /// </summary>
        /// <param name="objDAL">A reference to an instance of DALUtil</param>
        /// <param name="AddrFlagID">The ID of the address flag to delete</param>
        public void Delete(ref DALUtil objDAL, long AddrFlagID)
        {
            // Removes rows by key through a DALWhereList rather than a hand-built SQL string,
            // unlike the other delete methods in this class.
            DALWhereList objDALWhereList = new DALWhereList();
            try
            {
                objDALWhereList.Add("AddrFlagID", Operator.EQ, AddrFlagID);
                // Every GcAddrFlag row whose AddrFlagID equals the argument is removed, with no
                // check on JurisID, RegID or DeviceDB.
                objDAL.Delete("GcAddrFlag", objDALWhereList);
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
                objDALWhereList = null;
            }
        }
        /// <summary>
        /// Performs a Delete against the GcAddrFlag Table.
        /// </summary>
        /// <param name="objDAL">A reference to an instance of DALUtil</param>
        /// <param name="ObjAddrFlag">The address flag to delete</param>
        public void Delete(ref DALUtil objDAL, GcAddrFlag ObjAddrFlag)
        {
            // Runs three deletes in order on the caller's DALUtil. The first removes rows matching
            // the flag's address, the second removes every row sharing its RegID, and the third
            // removes the row with its AddrFlagID. An exception in any statement stops the ones
            // after it.
            DALWhereList objDALWhereList = new DALWhereList();
            try
            {
                DALWhereList objDALParamList = new DALWhereList();
                string sqlString = " Delete  from GCAddrFlag where AddrFlagID = AddrFlagID ";
                // The street condition is added only when StreetID is positive; for 0 or a
                // negative value no street condition is added.
                if (ObjAddrFlag.StreetID > 0)
                {
                    sqlString += " and StreetID = " + ObjAddrFlag.StreetID.ToString();
                }
                // Premise and AptNo go into the text as quoted literals, with each apostrophe
                // doubled so it stays inside the literal. For StreetID 12, Premise O'Hara and no
                // AptNo, the text gains: and StreetID = 12 and Premise = 'O''Hara' and ( AptNo IS
                // NUll or AptNo = '' ).
                if (!string.IsNullOrEmpty(ObjAddrFlag.Premise))
                {
                    sqlString += " and Premise = '" + ObjAddrFlag.Premise.Replace("'", "''") + "' ";
                }
                if (!string.IsNullOrEmpty(ObjAddrFlag.AptNo))
                {
                    sqlString += " and AptNo  = '" + ObjAddrFlag.AptNo.Replace("'", "''") + "' ";
                }
                else
                {
                    // With no AptNo on the object, a row matches when its AptNo is null or the
                    // empty string. Both stored forms of a missing apartment number are therefore
                    // removed.
                    sqlString += " and ( AptNo IS NUll or AptNo = ''  ) ";
                }

                objDAL.Delete(sqlString);
                // This delete and the next one do not use the address conditions above. They run
                // whenever the previous statement returns without an exception.
                objDAL.Delete("delete from GcAddrFlag where RegID = " + ObjAddrFlag.RegID.ToString());
                objDAL.Delete("delete from GcAddrFlag where AddrFlagID = " + ObjAddrFlag.AddrFlagID.ToString());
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
            }
        }

        /// <summary>
        /// Removes every GcAddrFlag row for the given RegID in one statement, with no jurisdiction,
        /// product or DeviceDB filter. The caller's DALUtil stays open afterwards.
        /// </summary>
        public void DeleteAllAddrFlag(ref DALUtil objDAL, long RegID)
        {
            try
            {
                objDAL.Delete("delete from GcAddrFlag where regID = " + RegID.ToString());
            }
            catch (ZENDATROException zendatroEx)
            {
                throw zendatroEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Performs a select against the GcAddrFlag table.
        /// </summary>
        /// <returns>The GcAddrFlag with the given ID, or null if none was found</returns>
        public ZENDATROInspection.GcAddrFlag Select(long AddrFlagID, int JurisID)
        {

            IDataReader objIDataReader = null;
            StringBuilder sqlString = null;
            DALUtil objDAL = new DALUtil();
            DALWhereList objDALParamList = new DALWhereList();
            // AddrFlag stays null unless the reader yields a row, which is how the method returns
            // null for a flag that is not found.
            GcAddrFlag AddrFlag = null;

            // The column order in this SELECT fixes the ordinals read below, so moving or
            // inserting a column shifts every later GetValue index. Here Remarks comes from the
            // GcAddrFlag table's own Txt column, whereas the list readers take Txt from TxtDtl.
            sqlString = new StringBuilder(" Select AddrFlagID, DelDttm, GF.DisplayCond, BegDttm,GF.TextName,GF.Txt as Remarks, TextID,  GF.Description as FlagDesc ,D.Description as DispCon, GF.ProductID, GF.IsShared ,GF.IsCritical,GF.SortOrder from GcaddrFlag GF  ");
            // The TxtDtl join is outer and matches RefID to AddrFlagID within the same
            // jurisdiction. A flag with no text row is still returned, and a flag with several
            // text rows yields several result rows.
            sqlString.Append(" left outer join TxtDtl TD on GF.AddrFlagID = TD.RefID and GF.JurisID = TD.JurisID ");
            // The Coded join looks up a description for DisplayCond within the same jurisdiction,
            // restricted to the fixed CodeID shown, and returns it as DispCon. With no match
            // DispCon is null and the flag row is still returned.
            sqlString.Append(" left outer join Coded D on D.CodeValue = GF.DisplayCond and D.CodeID = 1936 and GF.JurisID = D.JurisID ");
               
            sqlString.Append(" where ProductID = 2");
            // Both IDs are numeric and formatted straight into the text, so they carry no quotes.
            // A missing flag and a flag in another jurisdiction look the same: no row.
            sqlString.Append(" And  GF.JurisID = " + JurisID.ToString() + " and GF.AddrFlagID= " + AddrFlagID.ToString());
            try
            {
                objDALParamList.Add("AddrFlagID", Operator.EQ, AddrFlagID);
                objIDataReader = objDAL.GetCursor(sqlString.ToString());

                if (objIDataReader != null)
                {
                    // Only the first row is read, so any extra rows produced by several matching
                    // TxtDtl or Coded rows are ignored.
                    if (objIDataReader.Read())
                    {
                        AddrFlag = new GcAddrFlag();
                        // Each column is copied only when DALUtil.IsValueNull accepts its value. A
                        // property whose column is skipped keeps the value a new GcAddrFlag starts
                        // with.
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(0)))
                        {
                            // Typed getters such as GetInt64, GetInt32 and GetInt16 depend on the
                            // provider returning exactly that type. The date columns go through
                            // Convert.ToDateTime, which accepts any convertible value.
                            AddrFlag.AddrFlagID = objIDataReader.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(1)))
                        {
                            AddrFlag.DelDttm = Convert.ToDateTime(objIDataReader.GetValue(1));
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(2)))
                        {
                            AddrFlag.DisplayCond = objIDataReader.GetString(2);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(3)))
                        {
                            AddrFlag.BegDttm = Convert.ToDateTime(objIDataReader.GetValue(3));
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(4)))
                        {
                            AddrFlag.TextName = objIDataReader.GetString(4);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(5)))
                        {
                            AddrFlag.Remarks = objIDataReader.GetString(5);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(6)))
                        {
                            AddrFlag.TextID = objIDataReader.GetInt64(6);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(7)))
                        {
                            AddrFlag.Description = objIDataReader.GetString(7);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(8)))
                        {
                            AddrFlag.DispCondition = objIDataReader.GetString(8);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(9)))
                        {
                            AddrFlag.ProductID = objIDataReader.GetInt32(9);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(10)))
                        {
                            AddrFlag.IsShared = objIDataReader.GetInt16(10);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(11)))
                        {
                            AddrFlag.IsCritical = objIDataReader.GetInt16(11);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(12)))
                        {
                            AddrFlag.SortOrder = objIDataReader.GetInt16(12);
                        }
                    }
                }

                // The reader is closed here only when the DALUtil reports UseGlobalConnection. The
                // finally block closes objDAL in every case.
                if ((objDAL.UseGlobalConnection) && (!objIDataReader.IsClosed))
                {
                    objIDataReader.Close();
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
                sqlString = null;
                // objDAL was created inside this method, so closing it does not touch any DALUtil
                // a caller holds.
                objDAL.Close();
                objDALParamList = null;
            }
            return AddrFlag;
        }




        /// <summary>
        /// Lists the flags of one registration at one address in one jurisdiction, for ProductID 2.
        /// Rows whose DeviceDB is 3, the value UpdateServerAddressFlagForDelete writes, are left
        /// out. The method returns an empty list when nothing matches.
        /// </summary>
        public GcAddrFlagList SelectGcAddrFlagList(long StreetID, string Premise, string AptNo, int JurisID, long RegID)
        {
            GcAddrFlag AddrFlag = new GcAddrFlag();
            DALUtil objDAL = new DALUtil();
            GcAddrFlagList objGcAddrFlagList = new GcAddrFlagList();
            IDataReader objIDataReader = null;
            StringBuilder sqlString = null;
            try
            {
                // Unlike Select, Remarks here is TD.Txt from the joined TxtDtl row. DeviceDB and
                // JurisID are added at the end as ordinals 13 and 14, which the loop below depends
                // on.
                sqlString = new StringBuilder(" Select AddrFlagID, DelDttm, GF.DisplayCond, BegDttm,GF.TextName,TD.Txt as Remarks, TextID,  GF.Description as FlagDesc ,D.Description as DispCon, GF.ProductID, GF.IsShared ,GF.IsCritical,GF.SortOrder,GF.DeviceDB,GF.JurisID from GcaddrFlag GF  ");
                sqlString.Append(" left outer join TxtDtl TD on GF.AddrFlagID = TD.RefID and GF.JurisID = TD.JurisID ");
                sqlString.Append(" left outer join Coded D on D.CodeValue = GF.DisplayCond and D.CodeID = 1936 and GF.JurisID = D.JurisID ");
                sqlString.Append(" where ProductID = 2");
                sqlString.Append(" And GF.JurisID = " + JurisID.ToString() + " and GF.DeviceDB <> 3 and GF.RegID=" + RegID.ToString());
                // A long always formats to a non-empty string, so this test always passes. The
                // StreetID condition is always appended, including StreetID = 0.
                if (!string.IsNullOrEmpty(StreetID.ToString()))
                {
                    sqlString.Append(" and StreetID = " + StreetID.ToString());
                }
                if (!string.IsNullOrEmpty(Premise))
                {
                    // Premise is compared with LIKE, so percent and underscore characters in the
                    // argument act as wildcards. Apostrophes are doubled so they stay inside the
                    // literal.
                    sqlString.Append(" and Premise like '" + Premise.Replace("'", "''") + "' ");
                }
                if (!string.IsNullOrEmpty(AptNo))
                {
                    sqlString.Append(" and AptNo  = '" + AptNo.Replace("'", "''") + "' ");
                }
                else
                {
                    // An empty or null AptNo matches only rows whose AptNo is null, not rows
                    // holding an empty string. The Delete overload that takes a flag accepts both
                    // forms.
                    sqlString.Append(" and AptNo IS NUll ");
                }

                objDAL = new DALUtil();
                objIDataReader = objDAL.GetCursor(sqlString.ToString());

                if (objIDataReader != null)
                {
                    // Each result row becomes a new GcAddrFlag. A flag with two matching TxtDtl
                    // rows therefore appears twice in the list, once with each remark.
                    while (objIDataReader.Read())
                    {
                        AddrFlag = new GcAddrFlag();
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(0)))
                        {
                            AddrFlag.AddrFlagID = objIDataReader.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(1)))
                        {
                            AddrFlag.DelDttm = Convert.ToDateTime(objIDataReader.GetValue(1));
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(2)))
                        {
                            AddrFlag.DisplayCond = objIDataReader.GetString(2);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(3)))
                        {
                            AddrFlag.BegDttm = Convert.ToDateTime(objIDataReader.GetValue(3));
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(4)))
                        {
                            AddrFlag.TextName = objIDataReader.GetString(4);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(5)))
                        {
                            AddrFlag.Remarks = objIDataReader.GetString(5);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(6)))
                        {
                            AddrFlag.TextID = objIDataReader.GetInt64(6);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(7)))
                        {
                            AddrFlag.Description = objIDataReader.GetString(7);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(8)))
                        {
                            AddrFlag.DispCondition = objIDataReader.GetString(8);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(9)))
                        {
                            AddrFlag.ProductID = objIDataReader.GetInt32(9);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(10)))
                        {
                            AddrFlag.IsShared = objIDataReader.GetInt16(10);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(11)))
                        {
                            AddrFlag.IsCritical = objIDataReader.GetInt16(11);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(12)))
                        {
                            AddrFlag.SortOrder = objIDataReader.GetInt16(12);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(13)))
                        {
                            // DeviceDB goes through Convert.ToInt16 rather than GetInt16, so this
                            // read accepts any numeric type the provider returns for that column.
                            AddrFlag.IsDeviceDB = Convert.ToInt16(objIDataReader.GetValue(13));
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(14)))
                        {
                            AddrFlag.JurisID = objIDataReader.GetInt32(14);
                        }
                        objGcAddrFlagList.Add(AddrFlag);
                    }
                }
                // As in Select, the reader is closed here only when UseGlobalConnection is set.
                if ((objDAL.UseGlobalConnection) && (!objIDataReader.IsClosed))
                {
                    objIDataReader.Close();
                }

            }
            catch (Exception ex)
            {
                // The exception is written to ZENDATROLog before it is thrown again, so the log
                // entry exists before the caller sees the error.
                ZENDATROLog.Error(ex);
                throw ex;
            }
            finally
            {
                sqlString = null;
            }
            return objGcAddrFlagList;
        }




        /// <summary>
        /// Writes the same columns as Insert, including the CreatedDttm stamp. The only difference
        /// is that the key is allocated before the parameters are built, and the key is returned to
        /// the caller.
        /// </summary>
        public long DeviceInsert(ref DALUtil objDAL, GcAddrFlag objGcAddrFlag)
        {
            DALParamList objDALParamList = new DALParamList();
            try
            {
                // The new row's key comes from ZENDATROCounter for the flag's jurisdiction and is
                // written back onto the passed object before any parameter is built, so the
                // AddrFlagID parameter below and the returned value both carry the allocated ID.
                objGcAddrFlag.AddrFlagID = ZENDATROCounter.GetCounterID(objGcAddrFlag.JurisID, ref objDAL);
                objDALParamList.Add("AddrFlagID", objGcAddrFlag.AddrFlagID, objGcAddrFlag.AddrFlagIDIsNull);
                objDALParamList.Add("JurisID", objGcAddrFlag.JurisID, objGcAddrFlag.JurisIDIsNull);
                objDALParamList.Add("GeoX", objGcAddrFlag.GeoX, objGcAddrFlag.GeoXIsNull);
                objDALParamList.Add("GeoY", objGcAddrFlag.GeoY, objGcAddrFlag.GeoYIsNull);
                objDALParamList.Add("TextID", objGcAddrFlag.TextID, objGcAddrFlag.TextIDIsNull);
                objDALParamList.Add("DelDttm", objGcAddrFlag.DelDttm, objGcAddrFlag.DelDttmIsNull, DALDBType.DateTime);
                objDALParamList.Add("BegDttm", objGcAddrFlag.BegDttm, objGcAddrFlag.BegDttmIsNull, DALDBType.DateTime);
                objDALParamList.Add("GcType", objGcAddrFlag.GcType, objGcAddrFlag.GcTypeIsNull);
                objDALParamList.Add("StreetID", objGcAddrFlag.StreetID, objGcAddrFlag.StreetIDIsNull);
                objDALParamList.Add("IntStreetID", objGcAddrFlag.IntStreetID, objGcAddrFlag.IntStreetIDIsNull);
                objDALParamList.Add("IntSeqNo", objGcAddrFlag.IntSeqNo, objGcAddrFlag.IntSeqNoIsNull);
                objDALParamList.Add("Premise", objGcAddrFlag.Premise, objGcAddrFlag.PremiseIsNull);
                objDALParamList.Add("AptNo", objGcAddrFlag.AptNo, objGcAddrFlag.AptNoIsNull);
                objDALParamList.Add("BegAptNo", objGcAddrFlag.BegAptNo, objGcAddrFlag.BegAptNoIsNull);
                objDALParamList.Add("EndAptNo", objGcAddrFlag.EndAptNo, objGcAddrFlag.EndAptNoIsNull);
                objDALParamList.Add("FrmPremiseL", objGcAddrFlag.FrmPremiseL, objGcAddrFlag.FrmPremiseLIsNull);
                objDALParamList.Add("ToPremiseL", objGcAddrFlag.ToPremiseL, objGcAddrFlag.ToPremiseLIsNull);
                objDALParamList.Add("FrmPremiseR", objGcAddrFlag.FrmPremiseR, objGcAddrFlag.FrmPremiseRIsNull);
                objDALParamList.Add("ToPremiseR", objGcAddrFlag.ToPremiseR, objGcAddrFlag.ToPremiseRIsNull);
                objDALParamList.Add("CreatedPFID", objGcAddrFlag.CreatedPFID);
                objDALParamList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objDALParamList.Add("Custom1", objGcAddrFlag.Custom1, objGcAddrFlag.Custom1IsNull);
                objDALParamList.Add("Custom2", objGcAddrFlag.Custom2, objGcAddrFlag.Custom2IsNull);
                objDALParamList.Add("DisplayCond", objGcAddrFlag.DisplayCond, objGcAddrFlag.DisplayCondIsNull);
                objDALParamList.Add("ProductID", objGcAddrFlag.ProductID, objGcAddrFlag.ProductIDIsNull);
                objDALParamList.Add("IsShared", objGcAddrFlag.IsShared, objGcAddrFlag.IsSharedIsNull);
                objDALParamList.Add("IsCritical", objGcAddrFlag.IsCritical, objGcAddrFlag.IsCriticalIsNull);
                objDALParamList.Add("Identifier", objGcAddrFlag.Identifier, objGcAddrFlag.IdentifierIsNull);
                objDALParamList.Add("SortOrder", objGcAddrFlag.SortOrder, objGcAddrFlag.SortOrderIsNull);
                objDALParamList.Add("Txt", objGcAddrFlag.Txt, objGcAddrFlag.TxtIsNull);
                objDALParamList.Add("TextName", objGcAddrFlag.TextName, objGcAddrFlag.TextNameIsNull);
                objDALParamList.Add("Description", objGcAddrFlag.Description, objGcAddrFlag.DescriptionIsNull);
                objDALParamList.Add("DeviceDB", objGcAddrFlag.IsDeviceDB, objGcAddrFlag.IsDeviceDBIsNull);
                objDALParamList.Add("RegID", objGcAddrFlag.RegID, objGcAddrFlag.RegIDIsNull);

                // If the insert throws, the passed object still holds the AddrFlagID assigned
                // above.
                objDAL.Insert("GcAddrFlag", objDALParamList);

                // The return value is the same ID the passed object now carries.
                return (objGcAddrFlag.AddrFlagID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objDALParamList = null;
            }
        }


        /// <summary>
        /// Marks a flag rather than removing it, by setting DeviceDB to 3 on the row with this
        /// AddrFlagID and JurisID. After this call SelectGcAddrFlagList omits the row. Both
        /// SelectAll methods still return it, because they exclude only DeviceDB 0.
        /// </summary>
        public void UpdateServerAddressFlagForDelete(ref DALUtil objDAL, long AddressFlagID, long JurisID)
        {
            String Sql = null;

            try
            {
                Sql = string.Empty;
                Sql = " Update GcAddrFlag set DeviceDB = '3' Where AddrFlagID = " + AddressFlagID.ToString() + " and JurisID = " + JurisID.ToString();
                // Runs on the caller's DALUtil and leaves it open for the caller.
                objDAL.Update(Sql);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Sql = null;
            }
        }



        /// <summary>
        /// Returns every flag of one registration whose DeviceDB is not 0, across all jurisdictions
        /// and products. Street, premise, apartment, RegID, DeviceDB and street-intersection fields
        /// are included, so each object carries more columns than the other readers fill.
        /// </summary>
        public List<GcAddrFlag> SelectAllgcAddrFlag(long RegID)
        {
            GcAddrFlag AddrFlag = null;
            DALUtil objDAL = new DALUtil();
            StringBuilder sqlString = null;
            IDataReader objIDataReader = null;
            List<GcAddrFlag> objGcAddrFlagList = new List<GcAddrFlag>();

            try
            {
                // DISTINCT applies to all selected columns. No Insmaster column is selected, so
                // rows repeated by several matching Insmaster records collapse to one. Rows that
                // differ in TD.Txt stay separate.
                sqlString = new StringBuilder(" Select distinct GF.AddrFlagID, GF.DelDttm, GF.DisplayCond, BegDttm,GF.TextName,TD.Txt as Remarks, TextID,  GF.Description as FlagDesc ,D.Description as DispCon, GF.ProductID, GF.IsShared ,GF.IsCritical,GF.SortOrder,GF.StreetID,GF.Premise,GF.AptNo,GF.RegID,GF.DeviceDB,GF.IntSeqNo,GF.IntStreetID,GF.GcType,GF.JurisID from GcaddrFlag GF  ");
                sqlString.Append(" left outer join TxtDtl TD on GF.AddrFlagID = TD.RefID and GF.JurisID = TD.JurisID ");
                sqlString.Append(" left outer join Coded D on D.CodeValue = GF.DisplayCond and D.CodeID = 1936 and GF.JurisID = D.JurisID ");
                // The Insmaster join is outer and matches on StreetID. A null or empty Premise or
                // AptNo on the flag matches a null or empty value on the Insmaster side; otherwise
                // the values must be equal. Example: a flag with AptNo '' matches an Insmaster row
                // with AptNo null, but not one with AptNo 4B.
                sqlString.Append(" left outer join Insmaster IM on   GF.StreetID = IM.StreetID   and ");
                sqlString.Append("  case when (GF.Premise is null or GF.Premise=''  ) then (IM.Premise is null or IM.Premise='') else  (IM.Premise = GF.Premise) end  and ");
                sqlString.Append("  case when (GF.AptNo is null or GF.AptNo='' ) then (IM.AptNo is null or IM.AptNo='' ) else  (IM.AptNo =GF.AptNo ) end  ");
                // The only filters are DeviceDB != 0 and the RegID, so flags marked with 3 by
                // UpdateServerAddressFlagForDelete are included.
                sqlString.Append("  where GF.DeviceDB != 0 and GF.RegID = " + RegID.ToString());

                objDAL = new DALUtil();
                objIDataReader = objDAL.GetCursor(sqlString.ToString());

                if (objIDataReader != null)
                {
                    while (objIDataReader.Read())
                    {
                        AddrFlag = new GcAddrFlag();
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(0)))
                        {
                            AddrFlag.AddrFlagID = objIDataReader.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(1)))
                        {
                            AddrFlag.DelDttm = Convert.ToDateTime(objIDataReader.GetValue(1));
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(2)))
                        {
                            AddrFlag.DisplayCond = objIDataReader.GetString(2);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(3)))
                        {
                            AddrFlag.BegDttm = Convert.ToDateTime(objIDataReader.GetValue(3));
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(4)))
                        {
                            AddrFlag.TextName = objIDataReader.GetString(4);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(5)))
                        {
                            AddrFlag.Remarks = objIDataReader.GetString(5);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(6)))
                        {
                            AddrFlag.TextID = objIDataReader.GetInt64(6);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(7)))
                        {
                            AddrFlag.Description = objIDataReader.GetString(7);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(8)))
                        {
                            AddrFlag.DispCondition = objIDataReader.GetString(8);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(9)))
                        {
                            AddrFlag.ProductID = objIDataReader.GetInt32(9);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(10)))
                        {
                            AddrFlag.IsShared = objIDataReader.GetInt16(10);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(11)))
                        {
                            AddrFlag.IsCritical = objIDataReader.GetInt16(11);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(12)))
                        {
                            AddrFlag.SortOrder = objIDataReader.GetInt16(12);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(13)))
                        {
                            AddrFlag.StreetID = objIDataReader.GetInt64(13);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(14)))
                        {
                            AddrFlag.Premise = objIDataReader.GetString(14);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(15)))
                        {
                            AddrFlag.AptNo = objIDataReader.GetString(15);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(16)))
                        {
                            AddrFlag.RegID = objIDataReader.GetInt64(16);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(17)))
                        {
                            // DeviceDB is read here with GetInt16, which depends on the provider
                            // returning a 16-bit value. SelectGcAddrFlagList converts the same
                            // column with Convert.ToInt16.
                            AddrFlag.IsDeviceDB = objIDataReader.GetInt16(17);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(18)))
                        {
                            // IntSeqNo, IntStreetID and JurisID are all read with GetInt16 in this
                            // method, so the provider must return each of them as a 16-bit value.
                            AddrFlag.IntSeqNo = objIDataReader.GetInt16(18);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(19)))
                        {
                            AddrFlag.IntStreetID = objIDataReader.GetInt16(19);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(20)))
                        {
                            AddrFlag.GcType = objIDataReader.GetString(20);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(21)))
                        {
                            AddrFlag.JurisID =objIDataReader.GetInt16(21);
                        }
                        objGcAddrFlagList.Add(AddrFlag);
                    }
                }
                // Closing the reader here depends on UseGlobalConnection, as in the other readers.
                if ((objDAL.UseGlobalConnection) && (!objIDataReader.IsClosed))
                {
                    objIDataReader.Close();
                }
            }
            catch (Exception ex)
            {
                // The exception is logged through ZENDATROLog before it is rethrown to the caller.
                ZENDATROLog.Error(ex);
                throw ex;
            }
            finally
            {
                sqlString = null;
                AddrFlag = null;
            }
            return objGcAddrFlagList;
        }

        /// <summary>
        /// Runs the same query and column mapping as SelectAllgcAddrFlag but collects the flags
        /// into a GcAddrFlagList instead of a List of GcAddrFlag.
        /// </summary>
        public GcAddrFlagList SelectAlluploadgcAddrFlag(long RegID)
        {
            GcAddrFlag AddrFlag = null;
            DALUtil objDAL = new DALUtil();
            StringBuilder sqlString = null;
            IDataReader objIDataReader = null;
            GcAddrFlagList objGcAddrFlagList = new GcAddrFlagList();

            try
            {
                sqlString = new StringBuilder(" Select  distinct GF.AddrFlagID, GF.DelDttm, GF.DisplayCond, BegDttm,GF.TextName,TD.Txt as Remarks, TextID,  GF.Description as FlagDesc ,D.Description as DispCon, GF.ProductID, GF.IsShared ,GF.IsCritical,GF.SortOrder,GF.StreetID,GF.Premise,GF.AptNo,GF.RegID,GF.DeviceDB,GF.IntSeqNo,GF.IntStreetID,GF.GcType,GF.JurisID from GcaddrFlag GF  ");
                sqlString.Append(" left outer join TxtDtl TD on GF.AddrFlagID = TD.RefID and GF.JurisID = TD.JurisID ");
                sqlString.Append(" left outer join Coded D on D.CodeValue = GF.DisplayCond and D.CodeID = 1936 and GF.JurisID = D.JurisID ");
                sqlString.Append(" left outer join Insmaster IM on   GF.StreetID = IM.StreetID   and ");
                sqlString.Append("  case when (GF.Premise is null or GF.Premise=''  ) then (IM.Premise is null or IM.Premise='') else  (IM.Premise = GF.Premise) end  and ");
                sqlString.Append("  case when (GF.AptNo is null or GF.AptNo='' ) then (IM.AptNo is null or IM.AptNo='' ) else  (IM.AptNo =GF.AptNo ) end  ");
                // Same filter as SelectAllgcAddrFlag: rows with DeviceDB 0 are left out, and rows
                // with any other DeviceDB value, including 3, are kept.
                sqlString.Append("  where GF.DeviceDB != 0 and GF.RegID = " + RegID.ToString());
                objDAL = new DALUtil();
                objIDataReader = objDAL.GetCursor(sqlString.ToString());

                if (objIDataReader != null)
                {
                    while (objIDataReader.Read())
                    {
                        // A new object is created per result row, so rows that DISTINCT leaves
                        // separate become separate entries in the list.
                        AddrFlag = new GcAddrFlag();
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(0)))
                        {
                            AddrFlag.AddrFlagID = objIDataReader.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(1)))
                        {
                            AddrFlag.DelDttm = Convert.ToDateTime(objIDataReader.GetValue(1));
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(2)))
                        {
                            AddrFlag.DisplayCond = objIDataReader.GetString(2);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(3)))
                        {
                            AddrFlag.BegDttm = Convert.ToDateTime(objIDataReader.GetValue(3));
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(4)))
                        {
                            AddrFlag.TextName = objIDataReader.GetString(4);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(5)))
                        {
                            AddrFlag.Remarks = objIDataReader.GetString(5);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(6)))
                        {
                            AddrFlag.TextID = objIDataReader.GetInt64(6);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(7)))
                        {
                            AddrFlag.Description = objIDataReader.GetString(7);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(8)))
                        {
                            AddrFlag.DispCondition = objIDataReader.GetString(8);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(9)))
                        {
                            AddrFlag.ProductID = objIDataReader.GetInt32(9);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(10)))
                        {
                            AddrFlag.IsShared = objIDataReader.GetInt16(10);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(11)))
                        {
                            AddrFlag.IsCritical = objIDataReader.GetInt16(11);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(12)))
                        {
                            AddrFlag.SortOrder = objIDataReader.GetInt16(12);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(13)))
                        {
                            AddrFlag.StreetID = objIDataReader.GetInt64(13);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(14)))
                        {
                            AddrFlag.Premise = objIDataReader.GetString(14);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(15)))
                        {
                            AddrFlag.AptNo = objIDataReader.GetString(15);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(16)))
                        {
                            AddrFlag.RegID = objIDataReader.GetInt64(16);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(17)))
                        {
                            AddrFlag.IsDeviceDB = objIDataReader.GetInt16(17);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(18)))
                        {
                            AddrFlag.IntSeqNo = objIDataReader.GetInt16(18);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(19)))
                        {
                            AddrFlag.IntStreetID = objIDataReader.GetInt16(19);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(20)))
                        {
                            AddrFlag.GcType = objIDataReader.GetString(20);
                        }
                        if (DALUtil.IsValueNull(objIDataReader.GetValue(21)))
                        {
                            AddrFlag.JurisID = objIDataReader.GetInt16(21);
                        }
                        objGcAddrFlagList.Add(AddrFlag);
                    }
                }
                // As in the other list readers, the reader is closed only under
                // UseGlobalConnection, and this method does not call objDAL.Close itself.
                if ((objDAL.UseGlobalConnection) && (!objIDataReader.IsClosed))
                {
                    objIDataReader.Close();
                }
            }
            catch (Exception ex)
            {
                ZENDATROLog.Error(ex);
                throw ex;
            }
            finally
            {
                sqlString = null;
                AddrFlag = null;
            }
            return objGcAddrFlagList;
        }
    }
}
