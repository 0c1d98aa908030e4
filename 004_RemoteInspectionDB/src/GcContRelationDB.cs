/*
 * Reads and writes rows of the GcContRelation table through the Belrinia DAL layer, one row per
 * link between a contact (GCContactID) and a relation code within a jurisdiction (JurisID).
 * Insert, Update, Delete, SelectByList and DeviceDelete take the caller's DALUtil by ref and work
 * through it, so the caller controls which connection they run on. Select creates its own DALUtil.
 * The reads copy reader columns into a GcContRelation by position, so the column order in the
 * SELECT text and the ordinals read must stay in step.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Belrinia.Global.Device.DAL;
using Belrinia.Global.Device;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.DB
{
    /// <summary>
    /// Holds no fields, so one instance can serve any number of calls.
    /// </summary>
    public class GcContRelationDB
    {
        public GcContRelationDB()
        {
        }


        /// <summary>
        /// Builds one parameter per column and inserts one row; each IsNull flag tells DALParamList
        /// whether to send the value or a database null.
        /// </summary>
        public void Insert(ref DALUtil objDAL, GcContRelation objGcContRelation)
        {
            try
            {
                DALParamList pList = new DALParamList();
                pList.Add("GcContRelationID", objGcContRelation.GcContRelationID, objGcContRelation.GcContRelationIDIsNull);
                pList.Add("JurisID", objGcContRelation.JurisID, objGcContRelation.JurisIDIsNull);
                pList.Add("GCContactID", objGcContRelation.GCContactID, objGcContRelation.GCContactIDIsNull);
                pList.Add("Relation", objGcContRelation.Relation, objGcContRelation.RelationIsNull);
                pList.Add("RelationDescr", objGcContRelation.RelationDescr, objGcContRelation.RelationDescrIsNull);
                // CreatedPFID is added with no IsNull flag, so its value is always sent as given.
                pList.Add("CreatedPFID", objGcContRelation.CreatedPFID);
                // The creation time comes from the local clock at insert time; any CreatedDttm
                // already set on the object is ignored.
                pList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                objDAL.Insert("GcContRelation", pList);
            }
            catch (ZENDATROException e)
            {
                throw e;
            }
            catch (Exception eNet)
            {
                throw eNet;
            }
        }

        /// <summary>
        /// Rewrites the same columns as Insert except CreatedPFID and CreatedDttm, so the creator
        /// and creation time of an existing row are left as they were.
        /// </summary>
        public void Update(ref DALUtil objDAL, GcContRelation objGcContRelation)
        {
            try
            {
                DALParamList pList = new DALParamList();
                pList.Add("GcContRelationID", objGcContRelation.GcContRelationID, objGcContRelation.GcContRelationIDIsNull);
                pList.Add("JurisID", objGcContRelation.JurisID, objGcContRelation.JurisIDIsNull);
                pList.Add("GCContactID", objGcContRelation.GCContactID, objGcContRelation.GCContactIDIsNull);
                pList.Add("Relation", objGcContRelation.Relation, objGcContRelation.RelationIsNull);
                pList.Add("RelationDescr", objGcContRelation.RelationDescr, objGcContRelation.RelationDescrIsNull);
                // The row to change is found by GcContRelationID alone; if that ID matches no row,
                // the update simply changes nothing.
                DALWhereList wList = new DALWhereList();
                wList.Add("GcContRelationID", Operator.EQ, objGcContRelation.GcContRelationID);
                objDAL.Update("GcContRelation", pList, wList);
            }
            catch (ZENDATROException e)
            {
                throw e;
            }
            catch (Exception eNet)
            {
                throw eNet;
            }
        }



        /// <summary>
        /// Removes the single relation row with this GcContRelationID.
        /// </summary>
        public void Delete(ref DALUtil objDAL, long GcContRelationID)
        {
            try
            {
                DALWhereList wList = new DALWhereList();
                wList.Add("GcContRelationID", Operator.EQ, GcContRelationID);
                objDAL.Delete("GcContRelation", wList);
            }
            catch (ZENDATROException e)
            {
                throw e;
            }
            catch (Exception eNet)
            {
                throw eNet;
            }
        }

        /// <summary>
        /// Loads one relation row by its ID and returns it, or null if no row matches.
        /// </summary>
        public GcContRelation Select(long GcContRelationID)
        {
            String strColList = "GcContRelationID, JurisID, GCContactID, Relation, RelationDescr, CreatedPFID, CreatedDttm";
            IDataReader dr = null;
            GcContRelation objGcContRelation = null;
            try
            {
                // Uses a fresh DALUtil rather than one passed in, so this read does not share a
                // caller's connection.
                DALUtil objDAL = new DALUtil();
                DALWhereList wList = new DALWhereList();
                wList.Add("GcContRelationID", Operator.EQ, GcContRelationID);
                dr = objDAL.GetCursor("GcContRelation", strColList, wList);
                if (dr != null)
                {
                    // Only the first row is read; GcContRelationID is used as a unique key here.
                    if (dr.Read())
                    {
                        objGcContRelation = new GcContRelation();
                        // A column is copied only when DALUtil.IsValueNull returns true for it;
                        // otherwise the property keeps whatever value a new GcContRelation starts
                        // with.
                        if (DALUtil.IsValueNull(dr.GetValue(0)))
                        {
                            objGcContRelation.GcContRelationID = dr.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(1)))
                        {
                            objGcContRelation.JurisID = dr.GetInt32(1);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(2)))
                        {
                            objGcContRelation.GCContactID = dr.GetInt64(2);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(3)))
                        {
                            objGcContRelation.Relation = dr.GetString(3);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(4)))
                        {
                            objGcContRelation.RelationDescr = dr.GetString(4);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(5)))
                        {
                            objGcContRelation.CreatedPFID = dr.GetInt64(5);
                        }
                        if (DALUtil.IsValueNull(dr.GetValue(6)))
                        {
                            // The date is read through Convert.ToDateTime on the raw value instead
                            // of GetDateTime, so any value type that Convert accepts is turned
                            // into a DateTime.
                            objGcContRelation.CreatedDttm = Convert.ToDateTime(dr.GetValue(6));
                        }
                    }

                }
                // The reader is closed here only when the DAL reports a global connection; in the
                // other case closing is left to the DAL.
                if (objDAL.UseGlobalConnection)
                {
                    if (!dr.IsClosed)
                    {
                        dr.Close();
                    }
                }
            }
            catch (ZENDATROException e)
            {
                throw e;
            }
            catch (Exception eNet)
            {
                throw eNet;
            }
            return objGcContRelation;
        }

        /// <summary>
        /// Returns every relation row for one contact in one jurisdiction, using the caller's
        /// DALUtil.
        /// </summary>
        public GcContRelationList SelectByList(ref DALUtil objDAL, long GcContactID, int JurisID)
        {
            GcContRelationList listGCContRel = new GcContRelationList();
            IDataReader dr = null;
            try
            {
                // The two numeric IDs are written straight into the SQL text; for example
                // GcContactID 42 and JurisID 7 give "... where GCContactID = 42 and JurisID =7".
                string strSql = "select GcContRelationID, JurisID, GCContactID, Relation, RelationDescr, CreatedPFID, CreatedDttm from GcContRelation where " +
                                 "GCContactID = " + GcContactID +
                                    " and JurisID =" + JurisID;


                GcContRelation objGcContRelation = null;
                try
                {
                    dr = objDAL.GetCursor(strSql);
                    if (dr != null)
                    {
                        // Each row gets its own new object, so the list never holds the same
                        // instance twice.
                        while (dr.Read())
                        {
                            objGcContRelation = new GcContRelation();
                            if (DALUtil.IsValueNull(dr.GetValue(0)))
                            {
                                objGcContRelation.GcContRelationID = dr.GetInt64(0);
                            }
                            if (DALUtil.IsValueNull(dr.GetValue(1)))
                            {
                                objGcContRelation.JurisID = dr.GetInt32(1);
                            }
                            if (DALUtil.IsValueNull(dr.GetValue(2)))
                            {
                                objGcContRelation.GCContactID = dr.GetInt64(2);
                            }
                            if (DALUtil.IsValueNull(dr.GetValue(3)))
                            {
                                objGcContRelation.Relation = dr.GetString(3);
                            }
                            if (DALUtil.IsValueNull(dr.GetValue(4)))
                            {
                                objGcContRelation.RelationDescr = dr.GetString(4);
                            }
                            if (DALUtil.IsValueNull(dr.GetValue(5)))
                            {
                                objGcContRelation.CreatedPFID = dr.GetInt64(5);
                            }
                            if (DALUtil.IsValueNull(dr.GetValue(6)))
                            {
                                objGcContRelation.CreatedDttm = Convert.ToDateTime(dr.GetValue(6));
                            }
                            listGCContRel.Add(objGcContRelation);
                        }

                    }
                }
                catch (ZENDATROException e)
                {
                    throw e;
                }
                catch (Exception eNet)
                {
                    throw eNet;
                }
                finally
                {
                    // Only the local variable is cleared; the objects already added to the list
                    // are still held by it.
                    objGcContRelation = null;
                }
            }
            catch (Exception ex)
            {

            }
            // The outer catch swallows any exception, so on failure the caller gets the rows read
            // before the error, or an empty list, and no error.
            return listGCContRel;
        }

        /// <summary>
        /// Removes every relation row for a contact ID, not just one row; with no matching rows
        /// nothing is removed.
        /// </summary>
        public void DeviceDelete(ref DALUtil objDAL, long GCContactID)
        {
            try
            {
                DALWhereList wList = new DALWhereList();
                wList.Add("GCContactID", Operator.EQ, GCContactID);
                objDAL.Delete("GcContRelation", wList);
            }
            catch (ZENDATROException e)
            {
                throw e;
            }
            catch (Exception eNet)
            {
                throw eNet;
            }
        }


    }
}
