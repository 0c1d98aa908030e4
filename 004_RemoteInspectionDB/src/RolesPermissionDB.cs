/*
 * Reads and writes the RolesPermission table and collects the add, change, inquiry and remove
 * flags granted to one user. Insert and Update build a DALParamList from a RolesPermission,
 * pairing each value with its IsNull flag, and run it on a DALUtil the caller passes by ref.
 * Update keys on RolePermID and leaves that column out of the written list. SelectFromDevice opens
 * its own DALUtil and gathers the permission rows of every role the user holds according to
 * RolesAllowed.
 */
using System;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using System.Text;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.DB
{
    public class RolesPermissionDB
    {
        StringBuilder strColumns = null;

        #region Construction

        public RolesPermissionDB()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds one row that uses the caller-supplied RolePermID and both audit pairs, created and
        /// modified person and time. Nothing here fills those values in, so the caller sets them
        /// before the call.
        /// </summary>
        public void Insert(ref DALUtil objDAL, RolesPermission objRolesPermission)
        {
            try
            {
                DALParamList objParamList = new DALParamList();
                objParamList.Add("RolePermID", objRolesPermission.RolePermID, objRolesPermission.RolePermIDIsNull);
                objParamList.Add("PFID", objRolesPermission.PFID, objRolesPermission.PFIDIsNull);
                objParamList.Add("RoleID", objRolesPermission.RoleID, objRolesPermission.RoleIDIsNull);
                objParamList.Add("RepositoryID", objRolesPermission.RepositoryID, objRolesPermission.RepositoryIDIsNull);
                objParamList.Add("KAdd", objRolesPermission.KAdd, objRolesPermission.KAddIsNull);
                objParamList.Add("KChange", objRolesPermission.KChange, objRolesPermission.KChangeIsNull);
                objParamList.Add("Inquiry", objRolesPermission.Inquiry, objRolesPermission.InquiryIsNull);
                objParamList.Add("Remove", objRolesPermission.Remove, objRolesPermission.RemoveIsNull);
                objParamList.Add("ScreenID", objRolesPermission.ScreenID, objRolesPermission.ScreenIDIsNull);
                objParamList.Add("CreatedPFID", objRolesPermission.CreatedPFID, objRolesPermission.CreatedPFIDIsNull);
                objParamList.Add("CreatedDttm", objRolesPermission.CreatedDttm, objRolesPermission.CreatedDttmIsNull);
                objParamList.Add("ModifiedPFID", objRolesPermission.ModifiedPFID, objRolesPermission.ModifiedPFIDIsNull);
                objParamList.Add("ModifiedDttm", objRolesPermission.ModifiedDttm, objRolesPermission.ModifiedDttmIsNull);
                objParamList.Add("JurisID", objRolesPermission.JurisID, objRolesPermission.JurisIDIsNull);
                objParamList.Add("VersionNo", objRolesPermission.VersionNo, objRolesPermission.VersionNoIsNull);

                objDAL.Insert("RolesPermission", objParamList);
            }
            catch (ZENDATROException ZENDATROExc)
            {
                throw ZENDATROExc;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Overwrites all non-key columns of the row whose RolePermID matches, including
        /// CreatedPFID and CreatedDttm. The object must therefore still carry the original created
        /// values, or they are replaced.
        /// </summary>
        public void Update(ref DALUtil objDAL, RolesPermission objRolesPermission)
        {
            try
            {
                DALParamList objParamList = new DALParamList();
                objParamList.Add("PFID", objRolesPermission.PFID, objRolesPermission.PFIDIsNull);
                objParamList.Add("RoleID", objRolesPermission.RoleID, objRolesPermission.RoleIDIsNull);
                objParamList.Add("RepositoryID", objRolesPermission.RepositoryID, objRolesPermission.RepositoryIDIsNull);
                objParamList.Add("KAdd", objRolesPermission.KAdd, objRolesPermission.KAddIsNull);
                objParamList.Add("KChange", objRolesPermission.KChange, objRolesPermission.KChangeIsNull);
                objParamList.Add("Inquiry", objRolesPermission.Inquiry, objRolesPermission.InquiryIsNull);
                objParamList.Add("Remove", objRolesPermission.Remove, objRolesPermission.RemoveIsNull);
                objParamList.Add("ScreenID", objRolesPermission.ScreenID, objRolesPermission.ScreenIDIsNull);
                objParamList.Add("CreatedPFID", objRolesPermission.CreatedPFID, objRolesPermission.CreatedPFIDIsNull);
                objParamList.Add("CreatedDttm", objRolesPermission.CreatedDttm, objRolesPermission.CreatedDttmIsNull);
                objParamList.Add("ModifiedPFID", objRolesPermission.ModifiedPFID, objRolesPermission.ModifiedPFIDIsNull);
                objParamList.Add("ModifiedDttm", objRolesPermission.ModifiedDttm, objRolesPermission.ModifiedDttmIsNull);
                objParamList.Add("JurisID", objRolesPermission.JurisID, objRolesPermission.JurisIDIsNull);
                objParamList.Add("VersionNo", objRolesPermission.VersionNo, objRolesPermission.VersionNoIsNull);

                DALWhereList objWhereList = new DALWhereList();
                // The key appears only in the WHERE list, so Update cannot change RolePermID.
                objWhereList.Add("RolePermID", Operator.EQ, objRolesPermission.RolePermID);

                objDAL.Update("RolesPermission", objParamList, objWhereList);
            }
            catch (ZENDATROException ZENDATROExc)
            {
                throw ZENDATROExc;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Returns one entry per RolesPermission row whose RoleID is linked to the user in
        /// RolesAllowed. A user with two roles gets the rows of both, unmerged, so a caller that
        /// needs one combined answer per flag must fold the list itself.
        /// </summary>
        public RolesPermissionList SelectFromDevice(long PFID)
        {
            // This local strColumns hides the class field of the same name, which stays untouched.
            // PFID is written into the SQL text: PFID 42 yields "where PFID=42)" inside the
            // subquery.
            StringBuilder strColumns = new StringBuilder(" select KAdd,KChange,Inquiry,Remove from RolesPermission where RoleID in (select RoleID from RolesAllowed where PFID=" + PFID.ToString() + ")");
            System.Data.IDataReader objReader = null;
            RolesPermissionList returnRolesPermissionList = null;
            RolesPermission objRolesPermission = null;

            try
            {
                DALUtil objDAL = new DALUtil();
                objReader = objDAL.GetCursor(strColumns.ToString());
                // If GetCursor gives no reader, the result stays null; a user with no roles gets
                // an empty list.
                if (objReader != null)
                {
                    returnRolesPermissionList = new RolesPermissionList();
                    while (objReader.Read())
                    {
                        objRolesPermission = new RolesPermission();
                        // Only the four permission flags are selected, read as 32-bit integers at
                        // positions 0 to 3. RoleID, RepositoryID and the other properties stay as
                        // a new RolesPermission has them.
                        if (DALUtil.IsValueNull(objReader.GetValue(0)))
                        {
                            objRolesPermission.KAdd = objReader.GetInt32(0);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(1)))
                        {
                            objRolesPermission.KChange = objReader.GetInt32(1);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(2)))
                        {
                            objRolesPermission.Inquiry = objReader.GetInt32(2);
                        }
                        if (DALUtil.IsValueNull(objReader.GetValue(3)))
                        {
                            objRolesPermission.Remove = objReader.GetInt32(3);
                        }
                        returnRolesPermissionList.Add(objRolesPermission);
                    }
                }
                // The reader is closed only when the DAL reports UseGlobalConnection; otherwise it
                // is left as GetCursor returned it.
                if (objDAL.UseGlobalConnection && !objReader.IsClosed)
                {
                    objReader.Close();
                }
            }
            catch (ZENDATROException)
            {
                // The bare throw rethrows without replacing the stack trace, so the caller sees
                // where the DAL failed.
                throw;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                strColumns = null;
                PFID = int.MinValue;
            }
            return returnRolesPermissionList;
        }

        #endregion
    }
}
