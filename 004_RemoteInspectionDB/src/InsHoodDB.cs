/*
 * Maps InsHood objects to and from the InsHood table through the DALUtil data layer. Insert,
 * DeviceInsert, Update and DeviceUpdate pair column names with property values in a DALParamList.
 * Update, DeviceUpdate and Delete also key a DALWhereList on HoodID. All five run on a DALUtil
 * passed by reference, so several calls can share one caller-supplied instance. The read methods
 * build SQL text, open a data reader and copy columns by ordinal into new InsHood objects; Select
 * and the three-argument list query also join code and vendor tables to fill description
 * properties. GetSeqNo and GetSquenceNo return the highest stored SeqNo for a registration, or 0
 * when there is none.
 */
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace RemoteInspection.DB
{
    /// <summary>
    /// Holds no fields, so every method works only on its arguments and on DALUtil instances it
    /// receives or creates, and one instance can serve any number of calls.
    /// </summary>
    public class InsHoodDB
    {
        public InsHoodDB()
        {
        }

        /// <summary>
        /// Writes a new InsHood row using whatever HoodID is already set on objInsHood. Unlike
        /// DeviceInsert, it generates no ID and does not write CompanyIDDesc. Each nullable
        /// property is added together with its companion IsNull flag.
        /// </summary>
        public void Insert(ref DALUtil objDAL, InsHood objInsHood)
        {
            DALParamList objparam = null;

            try
            {
                objparam = new DALParamList();
                objparam.Add("HoodID", objInsHood.HoodID, objInsHood.HoodIDIsNull);
                objparam.Add("RegID", objInsHood.RegID, objInsHood.RegIDIsNull);
                objparam.Add("JurisID", objInsHood.JurisID, objInsHood.JurisIDIsNull);
                objparam.Add("SeqNo", objInsHood.SeqNo, objInsHood.SeqNoIsNull);
                objparam.Add("HoodType", objInsHood.HoodType, objInsHood.HoodTypeIsNull);
                // Date columns name DALDBType.DateTime explicitly, while the other columns are
                // added without a type argument.
                objparam.Add("TestDttm", objInsHood.TestDttm, objInsHood.TestDttmIsNull, DALDBType.DateTime);

                objparam.Add("HoodLocation", objInsHood.HoodLocation, objInsHood.HoodLocationIsNull);
                objparam.Add("CompanyID", objInsHood.CompanyID, objInsHood.CompanyIDIsNull);
                objparam.Add("Comments", objInsHood.Comments, objInsHood.CommentsIsNull);
                // CreatedPFID and ModifiedPFID are added without an IsNull flag, so their current
                // property values are always passed.
                objparam.Add("CreatedPFID", objInsHood.CreatedPFID);
                // CreatedDttm and ModifiedDttm take DateTime.Now rather than values from
                // objInsHood, so any timestamps set on the object are ignored. The two calls read
                // the clock separately and can differ by a few ticks.
                objparam.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objparam.Add("ModifiedPFID", objInsHood.ModifiedPFID);
                objparam.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objparam.Add("Custom1", objInsHood.Custom1, objInsHood.Custom1IsNull);
                objparam.Add("Custom2", objInsHood.Custom2, objInsHood.Custom2IsNull);

                objparam.Add("LastInsDttm", objInsHood.LastInsDttm, objInsHood.LastInsDttmIsNull, DALDBType.DateTime);
                objparam.Add("NextInsDttm", objInsHood.NextInsDttm, objInsHood.NextInsDttmIsNull, DALDBType.DateTime);
                objparam.Add("IsInsReq", objInsHood.IsInsReq, objInsHood.IsInsReqIsNull);
                objparam.Add("IsDeleted", objInsHood.IsDeleted, objInsHood.IsDeletedIsNull);
                objparam.Add("BaseMonth", objInsHood.BaseMonth, objInsHood.BaseMonthIsNull);
                objparam.Add("InsCycle", objInsHood.InsCycle, objInsHood.InsCycleIsNull);
                // The DeviceDB column is fed from the IsDeviceDB property; the read methods map it
                // back into IsDeviceDB the same way.
                objparam.Add("DeviceDB", objInsHood.IsDeviceDB, objInsHood.IsDeviceDBIsNull);
                objparam.Add("IsTestRecords", objInsHood.IsTestRecords, objInsHood.IsTestRecordsIsNull);


                // Only the columns named in objparam are passed to the insert; any other InsHood
                // column is left out of it.
                objDAL.Insert("InsHood", objparam);

            }
            catch (ZENDATROException ex)
            {
                // Both handlers rethrow what they catch, so every failure from building the list
                // or from objDAL.Insert reaches the caller.
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objparam = null;
            }
        }

        /// <summary>
        /// Inserts a row like Insert, but first replaces objInsHood.HoodID with a new counter value
        /// and also writes CompanyIDDesc from CompanyDescr. Because HoodID is assigned on the
        /// passed object before the insert runs, the caller sees the new ID on its object even if
        /// the insert afterwards fails.
        /// </summary>
        public void DeviceInsert(ref DALUtil objDAL, InsHood objInsHood)
        {
            DALParamList objparam = null;

            try
            {
                objparam = new DALParamList();

                // Generate a unique ID
                objInsHood.HoodID = ZENDATRO.Global.Helper.ZENDATROCounter.GetCounterID(objInsHood.JurisID, ref objDAL);

                // The HoodID added here is the counter value just assigned, drawn for
                // objInsHood.JurisID through the caller's objDAL, not any ID the caller had set.
                objparam.Add("HoodID", objInsHood.HoodID, objInsHood.HoodIDIsNull);
                objparam.Add("RegID", objInsHood.RegID, objInsHood.RegIDIsNull);
                objparam.Add("JurisID", objInsHood.JurisID, objInsHood.JurisIDIsNull);
                objparam.Add("SeqNo", objInsHood.SeqNo, objInsHood.SeqNoIsNull);
                objparam.Add("HoodType", objInsHood.HoodType, objInsHood.HoodTypeIsNull);
                objparam.Add("TestDttm", objInsHood.TestDttm, objInsHood.TestDttmIsNull, DALDBType.DateTime);

                objparam.Add("HoodLocation", objInsHood.HoodLocation, objInsHood.HoodLocationIsNull);
                objparam.Add("CompanyID", objInsHood.CompanyID, objInsHood.CompanyIDIsNull);
                // CompanyIDDesc is written from CompanyDescr; Insert leaves this column out
                // entirely.
                objparam.Add("CompanyIDDesc", objInsHood.CompanyDescr, objInsHood.CompanyDescrIsNull);

                objparam.Add("Comments", objInsHood.Comments, objInsHood.CommentsIsNull);
                objparam.Add("CreatedPFID", objInsHood.CreatedPFID);
                objparam.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objparam.Add("ModifiedPFID", objInsHood.ModifiedPFID);
                objparam.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objparam.Add("Custom1", objInsHood.Custom1, objInsHood.Custom1IsNull);
                objparam.Add("Custom2", objInsHood.Custom2, objInsHood.Custom2IsNull);

                objparam.Add("LastInsDttm", objInsHood.LastInsDttm, objInsHood.LastInsDttmIsNull, DALDBType.DateTime);
                objparam.Add("NextInsDttm", objInsHood.NextInsDttm, objInsHood.NextInsDttmIsNull, DALDBType.DateTime);
                objparam.Add("IsInsReq", objInsHood.IsInsReq, objInsHood.IsInsReqIsNull);
                objparam.Add("IsDeleted", objInsHood.IsDeleted, objInsHood.IsDeletedIsNull);
                objparam.Add("InsCycle", objInsHood.InsCycle, objInsHood.InsCycleIsNull);
                objparam.Add("BaseMonth", objInsHood.BaseMonth, objInsHood.BaseMonthIsNull);
                objparam.Add("DeviceDB", objInsHood.IsDeviceDB, objInsHood.IsDeviceDBIsNull);
                objparam.Add("IsTestRecords", objInsHood.IsTestRecords, objInsHood.IsTestRecordsIsNull);


                // This writes to the same InsHood table as Insert; only the ID source and the
                // CompanyIDDesc column differ.
                objDAL.Insert("InsHood", objparam);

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
                objparam = null;
            }
        }

        /// <summary>
        /// Overwrites every listed column of the row whose HoodID equals objInsHood.HoodID, using
        /// the caller's DALUtil. HoodID is in both the SET list and the WHERE list with the same
        /// value, so the key is rewritten unchanged. CreatedPFID comes from the object and
        /// CreatedDttm is reset to the current time, so the object has to carry the creator ID for
        /// it to stay the same.
        /// </summary>
        public void Update(ref DALUtil objDAL, InsHood objInsHood)
        {
            DALParamList objparam = null;
            DALWhereList objwhere = null;

            try
            {
                objparam = new DALParamList();

                objparam.Add("HoodID", objInsHood.HoodID, objInsHood.HoodIDIsNull);
                objparam.Add("RegID", objInsHood.RegID, objInsHood.RegIDIsNull);
                objparam.Add("JurisID", objInsHood.JurisID, objInsHood.JurisIDIsNull);
                objparam.Add("SeqNo", objInsHood.SeqNo, objInsHood.SeqNoIsNull);
                objparam.Add("HoodType", objInsHood.HoodType, objInsHood.HoodTypeIsNull);
                objparam.Add("TestDttm", objInsHood.TestDttm, objInsHood.TestDttmIsNull, DALDBType.DateTime);

                objparam.Add("HoodLocation", objInsHood.HoodLocation, objInsHood.HoodLocationIsNull);
                objparam.Add("CompanyID", objInsHood.CompanyID, objInsHood.CompanyIDIsNull);
                // Like DeviceInsert and unlike Insert, Update writes CompanyIDDesc from
                // CompanyDescr.
                objparam.Add("CompanyIDDesc", objInsHood.CompanyDescr, objInsHood.CompanyDescrIsNull);

                objparam.Add("Comments", objInsHood.Comments, objInsHood.CommentsIsNull);
                objparam.Add("CreatedPFID", objInsHood.CreatedPFID);
                objparam.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objparam.Add("ModifiedPFID", objInsHood.ModifiedPFID);
                objparam.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objparam.Add("Custom1", objInsHood.Custom1, objInsHood.Custom1IsNull);
                objparam.Add("Custom2", objInsHood.Custom2, objInsHood.Custom2IsNull);

                objparam.Add("LastInsDttm", objInsHood.LastInsDttm, objInsHood.LastInsDttmIsNull, DALDBType.DateTime);
                objparam.Add("NextInsDttm", objInsHood.NextInsDttm, objInsHood.NextInsDttmIsNull, DALDBType.DateTime);
                objparam.Add("IsInsReq", objInsHood.IsInsReq, objInsHood.IsInsReqIsNull);
                objparam.Add("IsDeleted", objInsHood.IsDeleted, objInsHood.IsDeletedIsNull);
                objparam.Add("InsCycle", objInsHood.InsCycle, objInsHood.InsCycleIsNull);
                objparam.Add("BaseMonth", objInsHood.BaseMonth, objInsHood.BaseMonthIsNull);
                objparam.Add("DeviceDB", objInsHood.IsDeviceDB, objInsHood.IsDeviceDBIsNull);
                objparam.Add("IsTestRecords", objInsHood.IsTestRecords, objInsHood.IsTestRecordsIsNull);


                objwhere = new DALWhereList();

                // The single EQ condition on HoodID is the whole filter; if no row has that
                // HoodID, the update matches nothing.
                objwhere.Add("HoodID", Operator.EQ, objInsHood.HoodID);

                objDAL.Update("InsHood", objparam, objwhere);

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
                objparam = null;
                objwhere = null;
            }
        }

        /// <summary>
        /// Updates the row with the given HoodID like Update does, but HoodID and IsDeleted are
        /// left out of the SET list, so this method never changes a row's IsDeleted value.
        /// CreatedDttm and ModifiedDttm are again set to the current time, and CreatedPFID is taken
        /// from the object.
        /// </summary>
        public void DeviceUpdate(ref DALUtil objDAL, InsHood objInsHood)
        {
            DALParamList objparam = null;
            DALWhereList objwhere = null;

            try
            {
                objparam = new DALParamList();
                // HoodType is listed first here. What differs from Update is the column set, not
                // the order.
                objparam.Add("HoodType", objInsHood.HoodType, objInsHood.HoodTypeIsNull);
                objparam.Add("RegID", objInsHood.RegID, objInsHood.RegIDIsNull);
                objparam.Add("JurisID", objInsHood.JurisID, objInsHood.JurisIDIsNull);
                objparam.Add("SeqNo", objInsHood.SeqNo, objInsHood.SeqNoIsNull);
                objparam.Add("TestDttm", objInsHood.TestDttm, objInsHood.TestDttmIsNull, DALDBType.DateTime);

                objparam.Add("HoodLocation", objInsHood.HoodLocation, objInsHood.HoodLocationIsNull);
                objparam.Add("CompanyID", objInsHood.CompanyID, objInsHood.CompanyIDIsNull);
                objparam.Add("CompanyIDDesc", objInsHood.CompanyDescr, objInsHood.CompanyDescrIsNull);

                objparam.Add("Comments", objInsHood.Comments, objInsHood.CommentsIsNull);
                objparam.Add("CreatedPFID", objInsHood.CreatedPFID);
                objparam.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objparam.Add("ModifiedPFID", objInsHood.ModifiedPFID);
                objparam.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objparam.Add("Custom1", objInsHood.Custom1, objInsHood.Custom1IsNull);
                objparam.Add("Custom2", objInsHood.Custom2, objInsHood.Custom2IsNull);

                objparam.Add("LastInsDttm", objInsHood.LastInsDttm, objInsHood.LastInsDttmIsNull, DALDBType.DateTime);
                objparam.Add("NextInsDttm", objInsHood.NextInsDttm, objInsHood.NextInsDttmIsNull, DALDBType.DateTime);
                objparam.Add("InsCycle", objInsHood.InsCycle, objInsHood.InsCycleIsNull);
                objparam.Add("BaseMonth", objInsHood.BaseMonth, objInsHood.BaseMonthIsNull);
                objparam.Add("IsInsReq", objInsHood.IsInsReq, objInsHood.IsInsReqIsNull);
                objparam.Add("DeviceDB", objInsHood.IsDeviceDB, objInsHood.IsDeviceDBIsNull);
                objparam.Add("IsTestRecords", objInsHood.IsTestRecords, objInsHood.IsTestRecordsIsNull);


                objwhere = new DALWhereList();

                // The key comes only from the WHERE list, since HoodID is not among the SET
                // columns in this method.
                objwhere.Add("HoodID", Operator.EQ, objInsHood.HoodID);

                objDAL.Update("InsHood", objparam, objwhere);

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
                objparam = null;
                objwhere = null;
            }
        }

        /// <summary>
        /// Removes by key alone through the caller's DALUtil, with no parameter list. It neither
        /// reads nor sets IsDeleted, and a HoodID that matches no row affects nothing.
        /// </summary>
        public void Delete(ref DALUtil objDAL, long HoodID)
        {
            DALWhereList objwhere = null;

            try
            {
                objwhere = new DALWhereList();

                // The HoodID argument is the only condition, matched with Operator.EQ.
                objwhere.Add("HoodID", Operator.EQ, HoodID);

                objDAL.Delete("InsHood", objwhere);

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
                objwhere = null;
            }
        }

        /// <summary>
        /// Loads one InsHood by HoodID, with description text from lookup joins, using a DALUtil it
        /// creates itself rather than one from the caller. It reads only the first row and returns
        /// null when the cursor is null or yields no row.
        /// </summary>
        public InsHood Select(long HoodID)
        {
            // The order of this column list fixes the reader ordinals 0 to 27 used below, so
            // inserting or moving a column means renumbering every later GetValue index. Columns
            // that also exist in joined tables, such as JurisID and SeqNo, carry the INH prefix.
            // Each Coded join selects one code list by CodeID and the hood's JurisID, and trims
            // both sides, so a stored 'A ' matches code 'A'. With LEFT OUTER joins, a hood without
            // a matching code, vendor or name still returns, with null descriptions. AName
            // contributes only its SeqNo 0 row.
            StringBuilder objstrSql = new StringBuilder(" Select " +
                " HoodID, RegID, INH.JurisID, INH.SeqNo, HoodType, TestDttm, HoodLocation, " +
                " CompanyID, Comments, INH.CreatedPFID, INH.CreatedDttm, INH.ModifiedPFID, INH.ModifiedDttm, INH.Custom1, INH.Custom2, " +
                "IsInsReq, IsDeleted, NextInsDttm, LastInsDttm, BaseMonth, InsCycle," +
                 " c.Description HoodTypeDesc," +
                 "AN.FullName CompanyDesc," +
                " NV.BusinessID CompanyCodeDesc," +
                "C2.Description InsCycleDesc," +
                "c3.Description BaseMonthDesc ," +
                " INH.DeviceDB,IsTestRecords" +
				" from InsHood INH" +
                " LEFT OUTER JOIN coded c on trim(c.codevalue) = trim(INH.HoodType) and c.CodeID = 4933 and c.JurisID = INH.JurisID " +
         " LEFT OUTER JOIN Coded C2 on C2.CodeID=2657 and trim(C2.CodeValue)=trim(INH.InsCycle) and INH.JurisID =C2.JurisID " +
         " LEFT OUTER JOIN Coded C3 on C3.CodeID=2510 and trim(C3.CodeValue)=trim(INH.BaseMonth) and INH.JurisID =C3.JurisID " +
         " LEFT OUTER JOIN Namevendor NV on INH.CompanyID = NV.NameID and INH.JurisID = NV.JurisID " +
      " LEFT OUTER JOIN AName AN on AN.NameID = NV.NameID and NV.JurisID = An.JurisID and AN.SeqNo = 0 " +
              " where HoodID = " + HoodID.ToString());
            IDataReader objIR = null;
            InsHood objIHood = null;

            try
            {
                // This DALUtil is independent of any DALUtil the caller holds.
                DALUtil objDAL = new DALUtil();
                // HoodID is spliced in as the decimal text of a long, so HoodID 1042 ends the
                // query with 'where HoodID = 1042'.
                objIR = objDAL.GetCursor(objstrSql.ToString());
                // A null cursor skips all mapping, leaving objIHood null.
                if (objIR != null)
                {
                    // Only one Read is made, so any further rows with the same HoodID are ignored.
                    if (objIR.Read())
                    {
                        // The object is created only once a row exists, which is why the method
                        // returns null when nothing was found.
                        objIHood = new InsHood();
                        // Each column is copied only when DALUtil.IsValueNull returns true for it;
                        // otherwise the property keeps the value a new InsHood starts with. The
                        // Convert calls narrow values to the property types, for example SeqNo to
                        // Int16, so a stored 40000 would throw OverflowException.
                        if (DALUtil.IsValueNull(objIR.GetValue(0)))
                        {
                            objIHood.HoodID = Convert.ToInt64(objIR.GetValue(0));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(1)))
                        {
                            objIHood.RegID = Convert.ToInt64(objIR.GetValue(1));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(2)))
                        {
                            objIHood.JurisID = Convert.ToInt32(objIR.GetValue(2));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(3)))
                        {
                            objIHood.SeqNo = Convert.ToInt16(objIR.GetValue(3));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(4)))
                        {
                            objIHood.HoodType = objIR.GetValue(4).ToString();
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(5)))
                        {
                            objIHood.TestDttm = Convert.ToDateTime(objIR.GetValue(5));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(6)))
                        {
                            objIHood.HoodLocation = objIR.GetValue(6).ToString();
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(7)))
                        {
                            objIHood.CompanyID = Convert.ToInt64(objIR.GetValue(7));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(8)))
                        {
                            objIHood.Comments = objIR.GetValue(8).ToString();
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(9)))
                        {
                            objIHood.CreatedPFID = Convert.ToInt64(objIR.GetValue(9));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(10)))
                        {
                            objIHood.CreatedDttm = Convert.ToDateTime(objIR.GetValue(10));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(11)))
                        {
                            objIHood.ModifiedPFID = Convert.ToInt64(objIR.GetValue(11));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(12)))
                        {
                            objIHood.ModifiedDttm = Convert.ToDateTime(objIR.GetValue(12));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(13)))
                        {
                            objIHood.Custom1 = objIR.GetValue(13).ToString();
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(14)))
                        {
                            objIHood.Custom2 = objIR.GetValue(14).ToString();
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(15)))
                        {
                            objIHood.IsInsReq = Convert.ToInt16(objIR.GetValue(15));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(16)))
                        {
                            objIHood.IsDeleted = Convert.ToInt16(objIR.GetValue(16));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(17)))
                        {
                            objIHood.NextInsDttm = Convert.ToDateTime(objIR.GetValue(17));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(18)))
                        {
                            objIHood.LastInsDttm = Convert.ToDateTime(objIR.GetValue(18));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(19)))
                        {
                            // BaseMonth is converted to Int16 here, while InsCycle stays text.
                            // Both are still matched against Coded values as trimmed text in the
                            // SQL joins.
                            objIHood.BaseMonth = Convert.ToInt16(objIR.GetValue(19));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(20)))
                        {
                            objIHood.InsCycle = objIR.GetValue(20).ToString();
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(21)))
                        {
                            // Ordinal 21 is the HoodTypeDesc alias from the first Coded join,
                            // stored in TypeDescr. Ordinals 22 and 23 are the vendor's AName full
                            // name and its Namevendor BusinessID.
                            objIHood.TypeDescr = objIR.GetValue(21).ToString();
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(22)))
                        {
                            objIHood.CompanyDescr = objIR.GetValue(22).ToString();
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(23)))
                        {
                            objIHood.CompanyCodeDesc = objIR.GetValue(23).ToString();
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(24)))
                        {
                            objIHood.InsCycleDesc = objIR.GetValue(24).ToString();
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(25)))
                        {
                            objIHood.BaseMonthDesc = objIR.GetValue(25).ToString();
                        }
                        // DeviceDB and IsTestRecords close the list at ordinals 26 and 27,
                        // matching the end of the select list.
                        if (DALUtil.IsValueNull(objIR.GetValue(26)))
                        {
                            objIHood.IsDeviceDB = Convert.ToInt16(objIR.GetValue(26));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(27)))
                        {
                            objIHood.IsTestRecords = Convert.ToInt16(objIR.GetValue(27));
                        }
                    }
                }

                // The reader is closed here only when the DALUtil reports UseGlobalConnection and
                // the reader is still open.
                if (objDAL.UseGlobalConnection && !objIR.IsClosed)
                    objIR.Close();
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
                objstrSql = null;
            }
            // This is null when no row matched, otherwise the object filled from the first row.
            return objIHood;
        }

        /// <summary>
        /// Returns the highest SeqNo among hoods of one registration in one jurisdiction, or 0 when
        /// there are none. For stored SeqNo values 1, 2 and 5 the result is 5. The method does not
        /// add one, so a caller that wants the next number has to do that itself.
        /// </summary>
        public int GetSeqNo(long RegID, int JurisID)
        {
            DALUtil objDAL = new DALUtil();
            StringBuilder objSql = null;
            int SeqNo = 0;

            try
            {
                objSql = new StringBuilder("SELECT MAX(SeqNo) FROM InsHood WHERE RegID=" + RegID.ToString() + " and JurisID = " + JurisID.ToString());
                // MAX over no matching rows still returns one cell holding DBNull, which is why
                // the scalar is compared to DBNull.Value before conversion.
                var obj = objDAL.GetUniq(objSql.ToString());
                // The scalar is converted through its text form, so a stored 5 becomes "5" and
                // then the int 5.
                if (!obj.Equals(DBNull.Value))
                    SeqNo = Convert.ToInt32(obj.ToString());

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
                objSql = null;
            }

            return SeqNo;
        }

        /// <summary>
        /// Returns every hood of one registration within one jurisdiction, with the same columns
        /// and lookup joins as Select, on the caller's DALUtil. The list is created up front, so
        /// the result is empty rather than null when nothing matches.
        /// </summary>
        public InsHoodList SelectRegInsHoodList(ref DALUtil objDAL, long RegID, int JurisID)
        {
            InsHood objIHood = null;
            StringBuilder objstrSql = null;
            InsHoodList objInsHoodList = new InsHoodList();
            try
            {

                IDataReader objIR = null;
                // DISTINCT drops duplicate result rows that the joins could produce, for example
                // if AName held two SeqNo 0 rows with the same name for one vendor. The IN clause
                // holds a single RegID, so it acts as an equality test. The ordinals match
                // Select's column list exactly, so both mapping blocks have to change together.
                objstrSql = new StringBuilder(" Select distinct " +
                "HoodID, RegID, INH.JurisID, INH.SeqNo, HoodType, TestDttm, HoodLocation, " +
                " CompanyID, Comments, INH.CreatedPFID, INH.CreatedDttm, INH.ModifiedPFID, INH.ModifiedDttm, INH.Custom1, INH.Custom2, " +
                "IsInsReq, IsDeleted, NextInsDttm, LastInsDttm, BaseMonth, InsCycle," +
				 " c.Description HoodTypeDesc," +
                 "AN.FullName CompanyDesc," +
                " NV.BusinessID CompanyCodeDesc," +
                "C2.Description InsCycleDesc," +
                "c3.Description BaseMonthDesc ," +
                " INH.DeviceDB,IsTestRecords" +
                " from InsHood INH" +
                " LEFT OUTER JOIN coded c on trim(c.codevalue) = trim(INH.HoodType) and c.CodeID = 4933 and c.JurisID = INH.JurisID " +
         " LEFT OUTER JOIN Coded C2 on C2.CodeID=2657 and trim(C2.CodeValue)=trim(INH.InsCycle) and INH.JurisID =C2.JurisID " +
         " LEFT OUTER JOIN Coded C3 on C3.CodeID=2510 and trim(C3.CodeValue)=trim(INH.BaseMonth) and INH.JurisID =C3.JurisID " +
         " LEFT OUTER JOIN Namevendor NV on INH.CompanyID = NV.NameID and INH.JurisID = NV.JurisID " +
      " LEFT OUTER JOIN AName AN on AN.NameID = NV.NameID and NV.JurisID = An.JurisID and AN.SeqNo = 0 " +

              " where RegID in (" + RegID.ToString() + ") and INH.JurisID= " + JurisID.ToString());

                // RegID and JurisID are spliced in as decimal text, so RegID 77 and JurisID 3 give
                // 'where RegID in (77) and INH.JurisID= 3'.
                objIR = objDAL.GetCursor(objstrSql.ToString());
                if (objIR != null)
                {
                    // Unlike Select, this reads every row, and each row becomes a new InsHood
                    // added in reader order.
                    while (objIR.Read())
                    {
                        objIHood = new InsHood();

                        if (DALUtil.IsValueNull(objIR.GetValue(0)))
                        {
                            objIHood.HoodID = Convert.ToInt64(objIR.GetValue(0));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(1)))
                        {
                            objIHood.RegID = Convert.ToInt64(objIR.GetValue(1));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(2)))
                        {
                            objIHood.JurisID = Convert.ToInt32(objIR.GetValue(2));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(3)))
                        {
                            objIHood.SeqNo = Convert.ToInt16(objIR.GetValue(3));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(4)))
                        {
                            objIHood.HoodType = objIR.GetValue(4).ToString();
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(5)))
                        {
                            objIHood.TestDttm = Convert.ToDateTime(objIR.GetValue(5));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(6)))
                        {
                            objIHood.HoodLocation = objIR.GetValue(6).ToString();
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(7)))
                        {
                            objIHood.CompanyID = Convert.ToInt64(objIR.GetValue(7));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(8)))
                        {
                            objIHood.Comments = objIR.GetValue(8).ToString();
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(9)))
                        {
                            objIHood.CreatedPFID = Convert.ToInt64(objIR.GetValue(9));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(10)))
                        {
                            objIHood.CreatedDttm = Convert.ToDateTime(objIR.GetValue(10));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(11)))
                        {
                            objIHood.ModifiedPFID = Convert.ToInt64(objIR.GetValue(11));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(12)))
                        {
                            objIHood.ModifiedDttm = Convert.ToDateTime(objIR.GetValue(12));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(13)))
                        {
                            objIHood.Custom1 = objIR.GetValue(13).ToString();
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(14)))
                        {
                            objIHood.Custom2 = objIR.GetValue(14).ToString();
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(15)))
                        {
                            objIHood.IsInsReq = Convert.ToInt16(objIR.GetValue(15));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(16)))
                        {
                            objIHood.IsDeleted = Convert.ToInt16(objIR.GetValue(16));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(17)))
                        {
                            objIHood.NextInsDttm = Convert.ToDateTime(objIR.GetValue(17));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(18)))
                        {
                            objIHood.LastInsDttm = Convert.ToDateTime(objIR.GetValue(18));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(19)))
                        {
                            objIHood.BaseMonth = Convert.ToInt16(objIR.GetValue(19));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(20)))
                        {
                            objIHood.InsCycle = objIR.GetValue(20).ToString();
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(21)))
                        {
                            objIHood.TypeDescr = objIR.GetValue(21).ToString();
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(22)))
                        {
                            objIHood.CompanyDescr = objIR.GetValue(22).ToString();
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(23)))
                        {
                            objIHood.CompanyCodeDesc = objIR.GetValue(23).ToString();
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(24)))
                        {
                            objIHood.InsCycleDesc = objIR.GetValue(24).ToString();
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(25)))
                        {
                            objIHood.BaseMonthDesc = objIR.GetValue(25).ToString();
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(26)))
                        {
                            objIHood.IsDeviceDB = Convert.ToInt16(objIR.GetValue(26));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(27)))
                        {
                            objIHood.IsTestRecords = Convert.ToInt16(objIR.GetValue(27));
                        }
                        // Each object is added only after all 28 ordinals have been checked and
                        // copied.
                        objInsHoodList.Add(objIHood);
                    }
                }
            }
            catch (Exception ex)
            {
                // This method has only the general Exception handler, which rethrows any failure
                // to the caller.
                throw ex;
            }
            finally
            {
                objstrSql = null;
            }
            return objInsHoodList;
        }

        /// <summary>
        /// Returns the highest SeqNo for a RegID, or 0 when none exist, reading through a cursor
        /// instead of GetUniq. MAX over no rows still yields one row, so the IsValueNull check on
        /// its single cell decides whether SeqNo changes from 0.
        /// </summary>
        public int GetSquenceNo(long RegID)
        {
            DALUtil objDAL = new DALUtil();
            int SeqNo = 0;
            StringBuilder objsql = null;
            IDataReader objIR = null;
            try
            {
                // Unlike GetSeqNo, this query has no JurisID filter, so hoods with the same RegID
                // in any jurisdiction count toward the maximum.
                objsql = new StringBuilder("SELECT	Max(SeqNo) FROM InsHood WHERE RegID =" + RegID.ToString());
                objIR = objDAL.GetCursor(objsql.ToString());
                if (objIR != null)
                {
                    if (objIR.Read())
                    {
                        if (DALUtil.IsValueNull(objIR.GetValue(0)))
                        {
                            SeqNo = Convert.ToInt32(objIR.GetValue(0));
                        }
                    }
                }

                // The reader is closed here on the same UseGlobalConnection condition as in
                // Select.
                if (objDAL.UseGlobalConnection && !objIR.IsClosed)
                    objIR.Close();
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
                objsql = null;
            }
            return SeqNo;
        }

        /// <summary>
        /// Returns the hoods of a RegID whose DeviceDB is greater than 0, read from InsHood alone
        /// with no joins, so no description properties are filled. It opens its own DALUtil and
        /// applies no JurisID filter, and returns an empty list when no row qualifies.
        /// </summary>
        public List<InsHood> SelectRegInsHoodList(long RegID)
        {
            InsHood objInsHood = null;
            StringBuilder objstrSql = null;
            List<InsHood> list = new List<InsHood>();
            try
            {
                DALUtil objDAL = new DALUtil();
                IDataReader objIR = null;
                // The ordinals here differ from the joined queries: DeviceDB is at 21, BaseMonth
                // appears a second time at 22, and IsTestRecords is at 23. Column names need no
                // prefix because only InsHood is queried.
                objstrSql = new StringBuilder(" Select " +
                " HoodID, RegID, JurisID, SeqNo, HoodType, TestDttm, HoodLocation, " +
                " CompanyID, Comments, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm, Custom1, Custom2, " +
                "IsInsReq, IsDeleted, NextInsDttm, LastInsDttm, BaseMonth, InsCycle , DeviceDB, BaseMonth,IsTestRecords" +
				" from InsHood " +
				" where RegID = " + RegID.ToString() + " And DeviceDB > 0 ");

                objIR = objDAL.GetCursor(objstrSql.ToString());
                if (objIR != null)
                {
                    while (objIR.Read())
                    {
                        objInsHood = new InsHood();

                        if (DALUtil.IsValueNull(objIR.GetValue(0)))
                        {
                            objInsHood.HoodID = Convert.ToInt64(objIR.GetValue(0));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(1)))
                        {
                            objInsHood.RegID = Convert.ToInt64(objIR.GetValue(1));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(2)))
                        {
                            objInsHood.JurisID = Convert.ToInt32(objIR.GetValue(2));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(3)))
                        {
                            objInsHood.SeqNo = Convert.ToInt16(objIR.GetValue(3));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(4)))
                        {
                            objInsHood.HoodType = objIR.GetValue(4).ToString();
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(5)))
                        {
                            objInsHood.TestDttm = Convert.ToDateTime(objIR.GetValue(5));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(6)))
                        {
                            objInsHood.HoodLocation = objIR.GetValue(6).ToString();
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(7)))
                        {
                            objInsHood.CompanyID = Convert.ToInt64(objIR.GetValue(7));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(8)))
                        {
                            objInsHood.Comments = objIR.GetValue(8).ToString();
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(9)))
                        {
                            objInsHood.CreatedPFID = Convert.ToInt64(objIR.GetValue(9));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(10)))
                        {
                            objInsHood.CreatedDttm = Convert.ToDateTime(objIR.GetValue(10));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(11)))
                        {
                            objInsHood.ModifiedPFID = Convert.ToInt64(objIR.GetValue(11));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(12)))
                        {
                            objInsHood.ModifiedDttm = Convert.ToDateTime(objIR.GetValue(12));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(13)))
                        {
                            objInsHood.Custom1 = objIR.GetValue(13).ToString();
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(14)))
                        {
                            objInsHood.Custom2 = objIR.GetValue(14).ToString();
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(15)))
                        {
                            objInsHood.IsInsReq = Convert.ToInt16(objIR.GetValue(15));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(16)))
                        {
                            objInsHood.IsDeleted = Convert.ToInt16(objIR.GetValue(16));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(17)))
                        {
                            objInsHood.NextInsDttm = Convert.ToDateTime(objIR.GetValue(17));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(18)))
                        {
                            objInsHood.LastInsDttm = Convert.ToDateTime(objIR.GetValue(18));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(19)))
                        {
                            objInsHood.BaseMonth = Convert.ToInt16(objIR.GetValue(19));
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(20)))
                        {
                            objInsHood.InsCycle = objIR.GetValue(20).ToString();
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(21)))
                        {
                            // GetInt16 reads the cell directly as a 16-bit value instead of
                            // converting it, so it relies on the provider returning that type for
                            // these columns.
                            objInsHood.IsDeviceDB = objIR.GetInt16(21);
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(22)))
                        {
                            // BaseMonth is read again from ordinal 22, the same column as ordinal
                            // 19, and overwrites the earlier value when both are copied.
                            objInsHood.BaseMonth = objIR.GetInt16(22);
                        }
                        if (DALUtil.IsValueNull(objIR.GetValue(23)))
                        {
                            objInsHood.IsTestRecords = objIR.GetInt16(23);
                        }
                        // Rows are added in reader order.
                        list.Add(objInsHood);
                    }
                }
                // The same UseGlobalConnection condition as in Select decides whether the reader
                // is closed here.
                if (objDAL.UseGlobalConnection && !objIR.IsClosed)
                    objIR.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objstrSql = null;
            }
            return list;
        }
    }
}
