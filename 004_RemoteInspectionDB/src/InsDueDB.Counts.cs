/*
 * Reads and resets inspection-due records through DALUtil, which runs the raw SQL text that each
 * method builds. The list methods map each reader row into an InsDue by column position and
 * collect the rows in an InsDueList or a List<string>. The count methods read the one value a
 * count query returns and give 0 when none is read. The two revert methods run an UPDATE that sets
 * IsInspected back to 0. Queries read either InsDue or InsDueTemp, and many left-join Insmaster to
 * keep only registrations whose IsRegClosed is at most 0 or null; each method creates its own
 * DALUtil, so no state is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.DB
{
    public partial class InsDueDB
    {                

        /// <summary>
        /// Returns the completed rows (IsInspected = 1 and DeviceDB = 1) of one RefID from InsDue.
        /// It returns null rather than an empty list when GetCursor gives no reader, so callers
        /// have to tell null apart from an empty list.
        /// </summary>
        public InsDueList GetCompletedPermitInspectionDueList(long RefID)
        {
            DALUtil objDALUtil = new DALUtil();
            InsDueList objInsDueList = null;
            IDataReader dr = null;
            InsDue objInsDue = null;
            StringBuilder strSQL = null;
        
            try
            {
                // RefID is a long, so its ToString yields only digits and an optional minus sign.
                // The order of the selected columns fixes the ordinals 0 to 16 read below, so
                // adding or moving a column means renumbering every GetValue and typed getter
                // call. The Insmaster join adds no selected column and no filter here.
                strSQL = new StringBuilder("Select ID.InsDueID, ID.RegID, ID.JurisID, ID.InsType, ID.RefID, ID.IsInspected, ID.InsDueDttm," +
                    "ID.CreatedPFID, ID.CreatedDttm, ID.ModifiedPFID, ID.ModifiedDttm, ID.Custom1, ID .AssignedPFID,ID .InsSysType,ID .IsInsReq,ID .InsCycle," +
                    " ID.InsHistoryID from Insdue ID " +
                    " Left outer join Insmaster IM On IM.RegID= ID.RegID" +
                    " Where ID.RefID = " + RefID.ToString() + " and ID.DeviceDB=1 and ID.IsInspected = 1 ");

                // The reader stays open while the loop below walks it row by row.
                dr = objDALUtil.GetCursor(strSQL.ToString());

                if (dr != null)
                {
                    // The list is created only once a reader exists, which is what makes the null
                    // return possible when there is no reader.
                    objInsDueList = new InsDueList();
                    while (dr.Read())
                    {
                        objInsDue = new InsDue();

                        // Each field is assigned only when DALUtil.IsValueNull returns true for
                        // its raw value. When it returns false, the InsDue property keeps the
                        // value its constructor gave it. Each typed getter must match the type the
                        // provider returns for that column, for example GetInt32 for JurisID and
                        // GetInt16 for IsInspected.
                        if (DALUtil.IsValueNull(dr.GetValue(0)))
                            objInsDue.InsDueID = dr.GetInt64(0);

                        if (DALUtil.IsValueNull(dr.GetValue(1)))
                            objInsDue.RegID = dr.GetInt64(1);

                        if (DALUtil.IsValueNull(dr.GetValue(2)))
                            objInsDue.JurisID = dr.GetInt32(2);

                        if (DALUtil.IsValueNull(dr.GetValue(3)))
                            objInsDue.InsType = dr.GetString(3);

                        if (DALUtil.IsValueNull(dr.GetValue(4)))
                            objInsDue.RefID = dr.GetInt64(4);

                        if (DALUtil.IsValueNull(dr.GetValue(5)))
                            objInsDue.IsInspected = dr.GetInt16(5);

                        // Dates go through Convert.ToDateTime on the raw object rather than a
                        // typed getter, so any value that Convert can turn into a DateTime is
                        // accepted.
                        if (DALUtil.IsValueNull(dr.GetValue(6)))
                            objInsDue.InsDueDttm = Convert.ToDateTime(dr.GetValue(6));

                        if (DALUtil.IsValueNull(dr.GetValue(7)))
                            objInsDue.CreatedPFID = dr.GetInt64(7);

                        if (DALUtil.IsValueNull(dr.GetValue(8)))
                            objInsDue.CreatedDttm = Convert.ToDateTime(dr.GetValue(8));

                        if (DALUtil.IsValueNull(dr.GetValue(9)))
                            objInsDue.ModifiedPFID = dr.GetInt64(9);

                        if (DALUtil.IsValueNull(dr.GetValue(10)))
                            objInsDue.ModifiedDttm = Convert.ToDateTime(dr.GetValue(10));

                        if (DALUtil.IsValueNull(dr.GetValue(11)))
                            objInsDue.Custom1 = dr.GetString(11);

                        if (DALUtil.IsValueNull(dr.GetValue(12)))
                            objInsDue.AssignedPFID = dr.GetInt64(12);

                        if (DALUtil.IsValueNull(dr.GetValue(13)))
                            objInsDue.InsSysType = dr.GetString(13);                    

                        if (DALUtil.IsValueNull(dr.GetValue(14)))
                            objInsDue.IsInsReq = dr.GetInt16(14);
                   

                        if (DALUtil.IsValueNull(dr.GetValue(15)))
                            objInsDue.InsCycle = dr.GetString(15);
                       

                        if (DALUtil.IsValueNull(dr.GetValue(16)))
                            objInsDue.InsHistoryID = dr.GetInt64(16);                     


                        // Every row read becomes one entry, so the list has exactly as many items
                        // as the query returned rows.
                        objInsDueList.Add(objInsDue);
                    }
                }

                // The reader is closed here only when UseGlobalConnection is true and the reader
                // is still open. In every other case this method leaves it as it is and does not
                // call objDALUtil.Close.
                if (dr != null && (objDALUtil.UseGlobalConnection) && !(dr.IsClosed))
                    dr.Close();

            }
            catch (ZENDATROException ZENDATROExp)
            {
                // Both catch blocks rethrow the exception, so callers see the same exception types
                // the data calls raise.
                throw ZENDATROExp;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                strSQL = null;
                objInsDue = null;
            }

            // The result is null when there was no reader, or a list that may be empty when the
            // query matched nothing.
            return objInsDueList;
        }



        /// <summary>
        /// Builds the same kind of list as GetCompletedPermitInspectionDueList with the same RefID,
        /// DeviceDB and IsInspected filter. It has no Insmaster join and reads two more columns,
        /// IsManual and IsLatest, at ordinals 17 and 18.
        /// </summary>
        public InsDueList GetCompletedHydrantInspectionDueList(long RefID)
        {
            DALUtil objDALUtil = new DALUtil();
            InsDueList objInsDueList = null;
            IDataReader dr = null;
            InsDue objInsDue = null;
            StringBuilder strSQL = null;

            try
            {

                // The columns up to ordinal 16 match the other completed-list query, so the
                // mapping code for those ordinals is the same in both methods.
                strSQL = new StringBuilder("Select ID.InsDueID, ID.RegID, ID.JurisID, ID.InsType, ID.RefID, ID.IsInspected, ID.InsDueDttm," +
                    "ID.CreatedPFID, ID.CreatedDttm, ID.ModifiedPFID, ID.ModifiedDttm, ID.Custom1, ID .AssignedPFID,ID .InsSysType,ID .IsInsReq,ID .InsCycle," +
                    " ID.InsHistoryID, ID.IsManual,ID.IsLatest from Insdue ID " +                   
                    " Where ID.RefID = " + RefID.ToString() + " and ID.DeviceDB=1 and ID.IsInspected = 1 ");

                dr = objDALUtil.GetCursor(strSQL.ToString());

                if (dr != null)
                {
                    objInsDueList = new InsDueList();
                    while (dr.Read())
                    {
                        objInsDue = new InsDue();

                        if (DALUtil.IsValueNull(dr.GetValue(0)))
                            objInsDue.InsDueID = dr.GetInt64(0);

                        if (DALUtil.IsValueNull(dr.GetValue(1)))
                            objInsDue.RegID = dr.GetInt64(1);

                        if (DALUtil.IsValueNull(dr.GetValue(2)))
                            objInsDue.JurisID = dr.GetInt32(2);

                        if (DALUtil.IsValueNull(dr.GetValue(3)))
                            objInsDue.InsType = dr.GetString(3);

                        if (DALUtil.IsValueNull(dr.GetValue(4)))
                            objInsDue.RefID = dr.GetInt64(4);

                        if (DALUtil.IsValueNull(dr.GetValue(5)))
                            objInsDue.IsInspected = dr.GetInt16(5);

                        if (DALUtil.IsValueNull(dr.GetValue(6)))
                            objInsDue.InsDueDttm = Convert.ToDateTime(dr.GetValue(6));

                        if (DALUtil.IsValueNull(dr.GetValue(7)))
                            objInsDue.CreatedPFID = dr.GetInt64(7);

                        if (DALUtil.IsValueNull(dr.GetValue(8)))
                            objInsDue.CreatedDttm = Convert.ToDateTime(dr.GetValue(8));

                        if (DALUtil.IsValueNull(dr.GetValue(9)))
                            objInsDue.ModifiedPFID = dr.GetInt64(9);

                        if (DALUtil.IsValueNull(dr.GetValue(10)))
                            objInsDue.ModifiedDttm = Convert.ToDateTime(dr.GetValue(10));

                        if (DALUtil.IsValueNull(dr.GetValue(11)))
                            objInsDue.Custom1 = dr.GetString(11);

                        if (DALUtil.IsValueNull(dr.GetValue(12)))
                            objInsDue.AssignedPFID = dr.GetInt64(12);

                        if (DALUtil.IsValueNull(dr.GetValue(13)))
                            objInsDue.InsSysType = dr.GetString(13);

                        if (DALUtil.IsValueNull(dr.GetValue(14)))
                            objInsDue.IsInsReq = dr.GetInt16(14);


                        if (DALUtil.IsValueNull(dr.GetValue(15)))
                            objInsDue.InsCycle = dr.GetString(15);

                        if (DALUtil.IsValueNull(dr.GetValue(16)))
                            objInsDue.InsHistoryID = dr.GetInt64(16);


                        // IsManual and IsLatest are read with GetInt16, the same way IsInspected
                        // is.
                        if (DALUtil.IsValueNull(dr.GetValue(17)))
                            objInsDue.IsManual = dr.GetInt16(17);


                        if (DALUtil.IsValueNull(dr.GetValue(18)))
                            objInsDue.IsLatest = dr.GetInt16(18);

                        objInsDueList.Add(objInsDue);
                    }
                }

                // As in the other readers, the reader is closed only when UseGlobalConnection is
                // true and the reader is still open.
                if (dr != null && (objDALUtil.UseGlobalConnection) && !(dr.IsClosed))
                    dr.Close();

            }
            catch (ZENDATROException ZENDATROExp)
            {
                throw ZENDATROExp;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                strSQL = null;
                objInsDue = null;
            }

            return objInsDueList;
        }



        /// <summary>
        /// Sets IsInspected to 0 on every InsDue row of the registration except rows already at 1.
        /// For example, rows with 0, 1 and 3 end up as 0, 1 and 0. In SQL, a null IsInspected makes
        /// the != comparison unknown, so null rows are left unchanged.
        /// </summary>
        public void RevertDue(long RegID)
        {
            DALUtil objDALUtil = new DALUtil();
            StringBuilder strSQL = null;

            try
            {
                //Creating StingBuilder and storing query in it
                strSQL = new StringBuilder("Update InsDue set IsInspected = 0 where RegID = " + RegID.ToString() + " and isinspected!=1");

                //Executing Query
                objDALUtil.Execute(strSQL.ToString());
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Close runs in finally, so the DALUtil is closed even when Execute throws. The
                // read methods in this class never call Close.
                objDALUtil.Close();
                strSQL = null;
            }
        }

        /// <summary>
        /// Runs the same revert as RevertDue, but on InsDueTemp, with the same rule that rows at 1
        /// and rows with a null status keep their value.
        /// </summary>
        public void RevertDueTemp(long RegID)
        {
            DALUtil objDALUtil = new DALUtil();
            StringBuilder strSQL = null;

            try
            {
                //Creating StingBuilder and storing query in it
                strSQL = new StringBuilder("Update InsDueTemp set IsInspected = 0 where RegID = " + RegID.ToString() + " and isinspected!=1");

                //Executing Query
                objDALUtil.Execute(strSQL.ToString());
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objDALUtil.Close();
                strSQL = null;
            }
        }

        /// <summary>
        /// Counts distinct registrations in InsDueTemp that have at least one row whose instype is
        /// not 7 or 8 and whose IsInspected is neither 1 nor 3, limited to open registrations. An
        /// InsDueTemp row with no matching Insmaster row still counts, because the left join leaves
        /// IM.IsRegClosed null.
        /// </summary>
        public int GetRegistrationCount()
        {
            DALUtil objDalUtil = new DALUtil();
            IDataReader dr = null;
            int inscount = 0;
            StringBuilder strSQL = null;

            try
            {
                //Creating StringBuilder and storing query in it
                      
                strSQL = new StringBuilder("select count(Distinct ID.RegID) from InsdueTemp ID left outer join Insmaster IM on ID.RegID=IM.RegID where (IM.IsRegClosed <= 0 or IM.IsRegClosed is  null) and ID.instype Not IN(7,8) and ID.IsInspected!=1 and ID.IsInspected!=3");

                //Storing Data in Data reader
                dr = objDalUtil.GetCursor(strSQL.ToString());

                if (dr != null)
                {
                    // Only one row is read. If there is no row, or the value fails the IsValueNull
                    // check, inscount stays at 0.
                    if (dr.Read() && DALUtil.IsValueNull(dr.GetValue(0)))
                        inscount = dr.GetInt32(0);
                }
                // The reader is closed under the same UseGlobalConnection condition as everywhere
                // else in this class.
                if (dr != null && (objDalUtil.UseGlobalConnection) && !(dr.IsClosed))
                    dr.Close();

            }
            catch (ZENDATROException ZENDATROExp)
            {
                throw ZENDATROExp;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                strSQL = null;
            }

            return inscount;
        }

        /// <summary>
        /// Runs the same distinct-registration count as GetRegistrationCount but on InsDue, and
        /// excludes only IsInspected = 1. Rows with status 3 therefore count here but not there.
        /// </summary>
        public int GetRegistrationCount16()
        {
            DALUtil objDalUtil = new DALUtil();
            IDataReader dr = null;
            int inscount = 0;
            StringBuilder strSQL = null;

            try
            {
                //Creating StringBuilder and storing query in it

                strSQL = new StringBuilder("select count(Distinct ID.RegID) from Insdue ID left outer join Insmaster IM on ID.RegID=IM.RegID where (IM.IsRegClosed <= 0 or IM.IsRegClosed is  null) and ID.instype Not IN(7,8) and ID.IsInspected!=1");


                // Like the other count methods, this reads one scalar and returns 0 when nothing
                // usable comes back.
                dr = objDalUtil.GetCursor(strSQL.ToString());
                //Storing Data in Data reader
                if (dr != null)
                {
                    if (dr.Read() && DALUtil.IsValueNull(dr.GetValue(0)))
                        inscount = dr.GetInt32(0);
                }
                if (dr != null && (objDalUtil.UseGlobalConnection) && !(dr.IsClosed))
                    dr.Close();

            }
            catch (ZENDATROException ZENDATROExp)
            {
                throw ZENDATROExp;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                strSQL = null;
            }

            return inscount;
        }

        /// <summary>
        /// Counts every InsDue row whose instype is 7. There is no IsInspected, DeviceDB or
        /// registration filter, so completed and closed rows count too.
        /// </summary>
        public int GetPermitInspectionCount()
        {
            DALUtil objDalUtil = new DALUtil();
            IDataReader dr = null;
            int inscount = 0;
            StringBuilder strSQL = null;

            try
            {
                //Creating StringBuilder and storing query in it
                strSQL = new StringBuilder("select count(insdueId) from Insdue where instype = 7 ");

                //Storing Data in Data reader
                dr = objDalUtil.GetCursor(strSQL.ToString());

                if (dr != null)
                {
                    if (dr.Read() && DALUtil.IsValueNull(dr.GetValue(0)))
                        inscount = dr.GetInt32(0);
                }
                if (dr != null && (objDalUtil.UseGlobalConnection) && !(dr.IsClosed))
                    dr.Close();

            }
            catch (ZENDATROException ZENDATROExp)
            {
                throw ZENDATROExp;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                strSQL = null;
            }

            return inscount;
        }

        /// <summary>
        /// Counts distinct RefID values among rows whose instype is 8. Rows that share a RefID
        /// count once: RefIDs 5, 5 and 9 give 2.
        /// </summary>
        public int GetHydrantInspectionCount()
        {
            DALUtil objDalUtil = new DALUtil();
            IDataReader dr = null;
            int inscount = 0;
            StringBuilder strSQL = null;

            try
            {
                //Creating StringBuilder and storing query in it
                strSQL = new StringBuilder("select count(Distinct RefID) from Insdue where  instype  in (8)");                


                //Storing Data in Data reader
                dr = objDalUtil.GetCursor(strSQL.ToString());

                if (dr != null)
                {
                    if (dr.Read() && DALUtil.IsValueNull(dr.GetValue(0)))
                        inscount = dr.GetInt32(0);
                }
                if (dr != null && (objDalUtil.UseGlobalConnection) && !(dr.IsClosed))
                    dr.Close();

            }
            catch (ZENDATROException ZENDATROExp)
            {
                throw ZENDATROExp;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                strSQL = null;
            }

            return inscount;
        }

        /// <summary>
        /// Counts registrations in InsMaster whose IsRegClosed is at most 0 or null, whether or not
        /// they have any due rows.
        /// </summary>
        public int GetAllRegistrationCount()
        {
            DALUtil objDalUtil = new DALUtil();
            IDataReader dr = null;
            int inscount = 0;
            StringBuilder strSQL = null;

            try
            {
                //Creating StringBuilder and storing query in it
                strSQL = new StringBuilder("select count(Distinct RegID) from InsMaster where (IsRegClosed <= 0 or IsRegClosed is  null)");

                //Storing Data in Data reader
                dr = objDalUtil.GetCursor(strSQL.ToString());

                if (dr != null)
                {
                    if (dr.Read() && DALUtil.IsValueNull(dr.GetValue(0)))
                        inscount = dr.GetInt32(0);
                }
                if (dr != null && (objDalUtil.UseGlobalConnection) && !(dr.IsClosed))
                    dr.Close();

            }
            catch (ZENDATROException ZENDATROExp)
            {
                throw ZENDATROExp;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                strSQL = null;
            }

            return inscount;
        }

        /// <summary>
        /// Counts InsDueTemp rows whose IsInspected is neither 1 nor 3, whose InsHistoryID is null
        /// and whose InsType is not 7, for open registrations. DISTINCT InsDueID keeps a row from
        /// being counted twice if the left join matches more than one Insmaster row.
        /// </summary>
        public int GetDueCount()
        {
            DALUtil objDalUtil = new DALUtil();
            IDataReader dr = null;
            int inscount = 0;
            StringBuilder strSQL = null;

            try
            {
                // InsType and the count column are not prefixed with the ID alias. They resolve to
                // InsDueTemp only as long as Insmaster has no column of the same name.
                strSQL = new StringBuilder("select count(Distinct InsDueID) from InsDueTemp ID " +
                    "left outer join Insmaster IM on IM.RegID=ID.RegID where ID.isInspected !=1 and ID.IsInspected!=3" +
                    " and ID.InsHistoryID is null" +
                    " and InsType != 7 and (IM.IsRegClosed <= 0 or IM.IsRegClosed is  null)");
                

                //Storing Data in Data reader
                dr = objDalUtil.GetCursor(strSQL.ToString());

                if (dr != null)
                {
                    if (dr.Read() && DALUtil.IsValueNull(dr.GetValue(0)))
                        inscount = dr.GetInt32(0);
                }
                if (dr != null && (objDalUtil.UseGlobalConnection) && !(dr.IsClosed))
                    dr.Close();

            }
            catch (ZENDATROException ZENDATROExp)
            {
                throw ZENDATROExp;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                strSQL = null;
            }

            return inscount;
        }

        /// <summary>
        /// Counts InsDue rows whose isInspected is exactly 0, which is narrower than GetDueCount:
        /// status 3, any other value and null are all left out. It has no InsHistoryID filter.
        /// </summary>
        public int GetDueCount16()
        {
            DALUtil objDalUtil = new DALUtil();
            IDataReader dr = null;
            int inscount = 0;
            StringBuilder strSQL = null;

            try
            {
                //Creating StringBuilder and storing query in it
                strSQL = new StringBuilder("select count(Distinct InsDueID) from InsDue ID left outer join Insmaster IM on IM.RegID=ID.RegID where isInspected = 0 and InsType != 7 and (IM.IsRegClosed <= 0 or IM.IsRegClosed is  null)");

                //Storing Data in Data reader
                dr = objDalUtil.GetCursor(strSQL.ToString());

                if (dr != null)
                {
                    if (dr.Read() && DALUtil.IsValueNull(dr.GetValue(0)))
                        inscount = dr.GetInt32(0);
                }
                if (dr != null && (objDalUtil.UseGlobalConnection) && !(dr.IsClosed))
                    dr.Close();

            }
            catch (ZENDATROException ZENDATROExp)
            {
                throw ZENDATROExp;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                strSQL = null;
            }

            return inscount;
        }

        /// <summary>
        /// Counts InsDue rows whose isInspected is 3, across all registrations, closed ones
        /// included.
        /// </summary>
        public int GetCompletedDueCount()
        {
            DALUtil objDalUtil = new DALUtil();
            IDataReader dr = null;
            int inscount = 0;
            StringBuilder strSQL = null;

            try
            {
                //Creating StringBuilder and storing query in it
                strSQL = new StringBuilder("select count(Distinct InsDueID) from InsDue where isInspected = 3");

                //Storing Data in Data reader
                dr = objDalUtil.GetCursor(strSQL.ToString());

                if (dr != null)
                {
                    if (dr.Read() && DALUtil.IsValueNull(dr.GetValue(0)))
                        inscount = dr.GetInt32(0);
                }
                if (dr != null && (objDalUtil.UseGlobalConnection) && !(dr.IsClosed))
                    dr.Close();

            }
            catch (ZENDATROException ZENDATROExp)
            {
                throw ZENDATROExp;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                strSQL = null;
            }

            return inscount;
        }

        /// <summary>
        /// Counts InsDue rows whose isInspected is 1, across all registrations, closed ones
        /// included.
        /// </summary>
        public int GetCompletedDueCount16()
        {
            DALUtil objDalUtil = new DALUtil();
            IDataReader dr = null;
            int inscount = 0;
            StringBuilder strSQL = null;

            try
            {
                //Creating StringBuilder and storing query in it
                strSQL = new StringBuilder("select count(Distinct InsDueID) from InsDue where isInspected = 1");

                //Storing Data in Data reader
                dr = objDalUtil.GetCursor(strSQL.ToString());

                if (dr != null)
                {
                    if (dr.Read() && DALUtil.IsValueNull(dr.GetValue(0)))
                        inscount = dr.GetInt32(0);
                }
                if (dr != null && (objDalUtil.UseGlobalConnection) && !(dr.IsClosed))
                    dr.Close();

            }
            catch (ZENDATROException ZENDATROExp)
            {
                throw ZENDATROExp;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                strSQL = null;
            }

            return inscount;
        }

        

        /// <summary>
        /// Despite its name, this returns one InsDue per matching InsDueTemp row carrying only
        /// InsType and IsInspected, and the caller does any tallying. It returns null when no
        /// reader is returned.
        /// </summary>
        public InsDueList GetDueInspectionCount()
        {
            DALUtil objDalUtil = new DALUtil();
            IDataReader dr = null;
            InsDueList lstInspections = null;
            InsDue objIns = null;
            StringBuilder strSQL = null;

            // The filter matches GetRegistrationCount except that it has no instype exclusion, so
            // rows of every type, 7 and 8 included, are returned.
            try
            {
                //Creating StingBuilder and storing query in it
                strSQL = new StringBuilder("select InsType,IsInspected from InsDueTemp ID left outer join Insmaster IM on ID.RegID=IM.RegID where (IM.IsRegClosed <= 0 or IM.IsRegClosed is  null) and ID.IsInspected!=1 and ID.IsInspected!=3");

                //Storing Data in Data reader
                dr = objDalUtil.GetCursor(strSQL.ToString());

                if (dr != null)
                {
                    lstInspections = new InsDueList();

                    while (dr.Read())
                    {
                        objIns = new InsDue();

                        // Only these two ordinals are mapped. Every other InsDue property keeps
                        // its constructor value.
                        if (DALUtil.IsValueNull(dr.GetValue(0)))
                            objIns.InsType = dr.GetString(0);

                        if (DALUtil.IsValueNull(dr.GetValue(1)))
                            objIns.IsInspected = dr.GetInt16(1);

                        lstInspections.Add(objIns);
                    }
                }
                // The reader is closed under the same UseGlobalConnection condition as the other
                // readers.
                if (dr != null && (objDalUtil.UseGlobalConnection) && !(dr.IsClosed))
                    dr.Close();
            }
            catch (ZENDATROException ZENDATROExp)
            {
                throw ZENDATROExp;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                strSQL = null;
                objIns = null;
            }

            return lstInspections;
        }

        /// <summary>
        /// Returns the same type and status pairs as GetDueInspectionCount, but read from InsDue
        /// and excluding only IsInspected = 1.
        /// </summary>
        public InsDueList GetDueInspectionCount16()
        {
            DALUtil objDalUtil = new DALUtil();
            IDataReader dr = null;
            InsDueList lstInspections = null;
            InsDue objIns = null;
            StringBuilder strSQL = null;

            try
            {
                //Creating StingBuilder and storing query in it
                strSQL = new StringBuilder("select InsType,IsInspected from InsDue ID left outer join Insmaster IM on ID.RegID=IM.RegID where (IM.IsRegClosed <= 0 or IM.IsRegClosed is  null) and ID.IsInspected!=1");

                //Storing Data in Data reader
                dr = objDalUtil.GetCursor(strSQL.ToString());

                if (dr != null)
                {
                    lstInspections = new InsDueList();

                    while (dr.Read())
                    {
                        objIns = new InsDue();

                        // As in the other mappers, each value is assigned only when IsValueNull
                        // returns true for it.
                        if (DALUtil.IsValueNull(dr.GetValue(0)))
                            objIns.InsType = dr.GetString(0);

                        if (DALUtil.IsValueNull(dr.GetValue(1)))
                            objIns.IsInspected = dr.GetInt16(1);

                        lstInspections.Add(objIns);
                    }
                }
                if (dr != null && (objDalUtil.UseGlobalConnection) && !(dr.IsClosed))
                    dr.Close();
            }
            catch (ZENDATROException ZENDATROExp)
            {
                throw ZENDATROExp;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                strSQL = null;
                objIns = null;
            }

            return lstInspections;
        }


        /// <summary>
        /// Lists the distinct inspection types of one registration and jurisdiction. Rows whose
        /// InsType is "11" contribute their InsSysType instead of their InsType.
        /// </summary>
        public List<string> GetDistinctInsType(long RegID, int JurisID)
        {
            DALUtil objDALUtil = new DALUtil();

            IDataReader dr = null;

            List<string> lstDistinctInsType = null;

            StringBuilder strSQL = null;
            try
            {

                //Creating StingBuilder and storing query in it
                strSQL = new StringBuilder("select InsType, InsSysType from InsDue where RegID =  " + RegID.ToString() + "  And JurisID = " + JurisID.ToString());
                //Storing Data in Data reader
                dr = objDALUtil.GetCursor(strSQL.ToString());

                // With no reader the method returns null. With a reader but no rows it returns an
                // empty list.
                if (dr != null)
                {

                    lstDistinctInsType = new List<string>();

                    while (dr.Read())
                    {

                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(dr.GetValue(0)))
                        {
                            // InsType is trimmed before it is compared, so a padded "11" still
                            // takes the InsSysType path.
                            if (dr.GetString(0).Trim().Equals("11"))
                            {
                                // The duplicate check uses the untrimmed InsSysType, while the CO
                                // and IN checks below trim it. So "AB" and "AB " become two
                                // entries, while "CO " is still excluded.
                                if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(dr.GetValue(1)) && !lstDistinctInsType.Contains(dr.GetString(1)))
                                {
                                    // Together with the else branch, an InsSysType that trims to
                                    // CO or IN is never added. The else branch runs only for CO,
                                    // where its own condition is false.
                                    if (!dr.GetString(1).Trim().Equals("CO"))
                                    {
                                        if (!dr.GetString(1).Trim().Equals("IN"))
                                        {
                                            lstDistinctInsType.Add(dr.GetString(1));
                                        }

                                    }
                                    else
                                    {
                                        if (!dr.GetString(1).Trim().Equals("IN") && !dr.GetString(1).Trim().Equals("CO"))
                                            lstDistinctInsType.Add(dr.GetString(1));
                                    }
                                }
                            }
                            else
                            {
                                // Any other InsType is listed by its own value, deduplicated on
                                // the untrimmed string. For example, rows (3,x), (11,SP), (11,CO)
                                // and (3,y) give ["3","SP"].
                                if (!lstDistinctInsType.Contains(dr.GetString(0)))
                                    lstDistinctInsType.Add(dr.GetString(0));
                            }
                        }
                    }
                }

                if (dr != null && (objDALUtil.UseGlobalConnection) && !(dr.IsClosed))
                    dr.Close();
            }
            catch (ZENDATROException ZENDATROExp)
            {
                throw ZENDATROExp;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                strSQL = null;
            }

            return lstDistinctInsType;
        }


        /// <summary>
        /// Applies the same InsType and InsSysType mapping to the completed rows (IsInspected = 1)
        /// of a registration. It has no JurisID filter and does not exclude CO or IN.
        /// </summary>
        public List<string> GetDistinctInsTypeRst(long RegID)
        {
            DALUtil objDALUtil = new DALUtil();

            IDataReader dr = null;

            List<string> lstDistinctInsType = null;

            StringBuilder strSQL = null;
            try
            {

                //Creating StingBuilder and storing query in it
                strSQL = new StringBuilder("select InsType, InsSysType from InsDue where RegID =  " + RegID.ToString() + "" +
                    " And IsInspected = 1");

                //Storing Data in Data reader
                dr = objDALUtil.GetCursor(strSQL.ToString());

                if (dr != null)
                {

                    lstDistinctInsType = new List<string>();

                    while (dr.Read())
                    {

                        if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(dr.GetValue(0)))
                        {
                            if (dr.GetString(0).Trim().Equals("11"))
                            {
                                // The InsSysType is added whenever it passes IsValueNull and is
                                // not already present as the untrimmed string.
                                if (Belrinia.Global.Device.DAL.DALUtil.IsValueNull(dr.GetValue(1)) && !lstDistinctInsType.Contains(dr.GetString(1)))
                                {
                                    lstDistinctInsType.Add(dr.GetString(1));
                                }
                            }
                            else
                            {
                                if (!lstDistinctInsType.Contains(dr.GetString(0)))
                                    lstDistinctInsType.Add(dr.GetString(0));
                            }
                        }
                    }
                }

                // The reader is closed under the same UseGlobalConnection condition as the other
                // readers.
                if (dr != null && (objDALUtil.UseGlobalConnection) && !(dr.IsClosed))
                    dr.Close();
            }
            catch (ZENDATROException ZENDATROExp)
            {
                throw ZENDATROExp;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                strSQL = null;
            }

            return lstDistinctInsType;
        }

        /// <summary>
        /// Maps a display label to an ORDER BY fragment. The fragments use the aliases IM, id and
        /// C1, so they fit only a query that defines those aliases.
        /// </summary>
        public string GetOrderByQuery(string OrderBy)
        {
            try
            {
                string OrderFilter = null;
                // A null OrderBy matches no case label and falls through to default, which leaves
                // OrderFilter null until the check below.
                switch (OrderBy)
               {
                    case "System ID#":
                        OrderFilter = "IM.RegNo asc";
                        break;
                    case "State ID#":
                        // trim strips padding so that padded values sort together with unpadded
                        // ones.
                        OrderFilter = "trim(IM.StateRegNbr) asc";
                        break;
                    case "License#":
                        OrderFilter = "trim(IM.LicenseNbr) desc";
                        break;
                    case "Occupancy Name":
                        OrderFilter = "trim(IM.BusinessName) asc";
                        break;
                    case "Address":
                        // This uses += on a null string. C# treats the null as empty, so the
                        // result is the text with a leading space. In SQL, asc here applies only
                        // to AptNo, and the other three keys sort by default.
                        OrderFilter += " IM.StreetName,IM.Prefix,round(IM.Premise),IM.AptNo asc";
                        break;
                    case "Inspection Due Date":
                        OrderFilter = "id.InsDueDttm asc";
                        break;
                    case "Zone":
                        // This fragment needs a C1 alias in the surrounding query.
                        OrderFilter = "trim(C1.Description ) asc";
                        break;
                    case "Local Use Code":
                        OrderFilter = "trim(IM.LandUse) desc";
                        break;
                    case "LHU Code":
                        OrderFilter = "trim(IM.LHUCode) desc";
                        break;
                    case "Last Inspected":
                        OrderFilter = "IM.LastInsDttm desc";
                        break;
                    // An unknown or empty label returns null. Only a null OrderBy gets the
                    // fallback below.
                    default:
                        break;
                }
                if (OrderBy == null)
                {
                    // A null OrderBy falls back to sorting by due date, earliest first.
                    OrderFilter = "id.InsDueDttm asc";
                }
                return OrderFilter;
            }
            catch (Exception ex)
            {
                // Any exception makes the method return null, the same result as an unknown label.
                return null;
            }
        }
    }
}
