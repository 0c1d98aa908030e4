/*
 * Maps rows of the NameVendor table to and from NameVendor objects through the DALUtil data layer.
 * Insert, Update, Delete and DeleteByNameID write through a DALUtil the caller passes in, so
 * several writes can share one instance. The read methods each create their own DALUtil.
 * Single-row operations are keyed on NameVendorID, while the lookups by NameID or JurisID build
 * SQL text with the numeric value appended. Readers are filled by column position, so each query's
 * column order must match the ordinals read from it.
 */
using System;
using System.Linq;
using System.Text;

using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;


using System.Data;
using ZENDATRO.Phoenix.Object.Inspection;

namespace RemoteInspection.DB
{
    public class NameVendorDB
    {
        public NameVendorDB()
        { 
        }

        /// <summary>
        /// Writes a new row from the object. NameVendorID comes from the object and is not
        /// generated here, and CreatedPFID is not written. Each Add receives the value together
        /// with its IsNull flag so the layer can store a database null instead.
        /// </summary>
        public void Insert(ref DALUtil objDAL, NameVendor objNameVendor)
        {
            try
            {
                DALParamList objDALParamList = new DALParamList();

                objDALParamList.Add("NameVendorID", objNameVendor.NameVendorID, objNameVendor.NameVendorIDIsNull);
                objDALParamList.Add("NameID", objNameVendor.NameID, objNameVendor.NameIDIsNull);
                objDALParamList.Add("JurisID", objNameVendor.JurisID, objNameVendor.JurisIDIsNull);
                objDALParamList.Add("VendorType", objNameVendor.VendorType, objNameVendor.VendorTypeIsNull);

                // CreatedDttm is stamped from the local clock of this process at insert time.
                // Since it has no IsNull flag, its database type is passed explicitly.
                objDALParamList.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);

                objDAL.Insert("NameVendor", objDALParamList);

            }
            catch (Belrinia.Global.Device.ZENDATROException objZENDATROEx)
            {
                throw objZENDATROEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Rewrites the same four columns as Insert for the row whose NameVendorID equals the
        /// object's. CreatedDttm and CreatedPFID are left out, so the row keeps its creation
        /// values.
        /// </summary>
        public void Update(ref DALUtil objDAL, NameVendor objNameVendor)
        {
            try
            {
                DALParamList objDALParamList = new DALParamList();

                objDALParamList.Add("NameVendorID", objNameVendor.NameVendorID, objNameVendor.NameVendorIDIsNull);
                objDALParamList.Add("NameID", objNameVendor.NameID, objNameVendor.NameIDIsNull);
                objDALParamList.Add("JurisID", objNameVendor.JurisID, objNameVendor.JurisIDIsNull);
                objDALParamList.Add("VendorType", objNameVendor.VendorType, objNameVendor.VendorTypeIsNull);

                DALWhereList objDALWhereList = new DALWhereList();

                // The key is both set and matched. An ID with no matching row updates nothing.
                objDALWhereList.Add("NameVendorID", Operator.EQ, objNameVendor.NameVendorID);

                objDAL.Update("NameVendor", objDALParamList, objDALWhereList);

            }
            catch (Belrinia.Global.Device.ZENDATROException objZENDATROEx)
            {
                throw objZENDATROEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Removes the single row whose key equals NameVendorID.
        /// </summary>
        public void Delete(ref DALUtil objDAL, long NameVendorID)
        {
            try
            {
                DALWhereList objDALWhereList = new DALWhereList();

                objDALWhereList.Add("NameVendorID", Operator.EQ, NameVendorID);

                objDAL.Delete("NameVendor", objDALWhereList);
            }
            catch (Belrinia.Global.Device.ZENDATROException objZENDATROEx)
            {
                throw objZENDATROEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the row with the given key, or null when no row is read. Only the first row is
        /// consumed.
        /// </summary>
        public NameVendor Select(long NameVendorID)
        {
            // The order of this list defines the ordinals 0 to 5 read below. JurisID is read as
            // Int32 and the other numeric columns as Int64, so reordering or retyping a column
            // here must be mirrored in the reads.
            string hSQLColumnList = "NameVendorID, NameID, JurisID, VendorType, CreatedPFID, CreatedDttm";

            IDataReader objIDataReader = null;
            NameVendor objNameVendor = null;

            try
            {

                DALUtil objDAL = new DALUtil();
                DALWhereList objDALWhereList = new DALWhereList();
                objDALWhereList.Add("NameVendorID", Operator.EQ, NameVendorID);

                objIDataReader = objDAL.GetCursor("NameVendor", hSQLColumnList, objDALWhereList);

                if (objIDataReader != null)
                {
                    if (objIDataReader.Read())
                    {
                        objNameVendor = new NameVendor();

                        // Each column is assigned only when it is not DBNull. Null columns
                        // therefore keep the NameVendor default instead of throwing on Get.
                        if (!objIDataReader.IsDBNull(0))
                        {
                            objNameVendor.NameVendorID = objIDataReader.GetInt64(0);
                        }

                        if (!objIDataReader.IsDBNull(1))
                        {
                            objNameVendor.NameID = objIDataReader.GetInt64(1);
                        }

                        if (!objIDataReader.IsDBNull(2))
                        {
                            objNameVendor.JurisID = objIDataReader.GetInt32(2);
                        }

                        if (!objIDataReader.IsDBNull(3))
                        {
                            objNameVendor.VendorType = objIDataReader.GetString(3);
                        }

                        if (!objIDataReader.IsDBNull(4))
                        {
                            objNameVendor.CreatedPFID = objIDataReader.GetInt64(4);
                        }

                        if (!objIDataReader.IsDBNull(5))
                        {
                            objNameVendor.CreatedDttm = objIDataReader.GetDateTime(5);
                        }

                    }
                }

                // The reader is closed here only when the DAL reports UseGlobalConnection.
                // Otherwise it is left as returned by GetCursor.
                if (objDAL.UseGlobalConnection == true)
                {
                    if (objIDataReader.IsClosed == false)
                        objIDataReader.Close();
                }

            }
            catch (Belrinia.Global.Device.ZENDATROException objZENDATROEx)
            {
                throw objZENDATROEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return objNameVendor;

        }

        /// <summary>
        /// Deletes every row for the given NameID with one raw SQL statement through the string
        /// overload of Delete. With no try block, exceptions reach the caller unchanged.
        /// </summary>
        public void DeleteByNameID(ref DALUtil objDAL, long NameID)
        {
            string strSql = "Delete from NameVendor where NameID =" + NameID.ToString();

            objDAL.Delete(strSql);


        }

        /// <summary>
        /// Returns a DataSet holding only the VendorType of each row for the name. It can be empty
        /// when the name has no vendor rows. The finally block closes this method's own DALUtil on
        /// both success and failure.
        /// </summary>
        public DataSet SelectbyNameID(long NameID)
        {
            DALUtil objDAL = new DALUtil();

            try
            {
                string strSql = "Select VendorType from  NameVendor where NameID =" + NameID.ToString();

                return objDAL.GetDS(strSql);


            }
            catch (Belrinia.Global.Device.ZENDATROException objZENDATROEx)
            {
                throw objZENDATROEx;
            }
            finally
            {
                objDAL.Close();
            }
        }

        /// <summary>
        /// Looks up the NameID of one vendor row and returns it as text. For example, a stored
        /// NameID of 5001 yields "5001". When GetUniq returns null, such as when no row matches,
        /// the result is an empty string rather than null.
        /// </summary>
        public string GetNameID(long VendorID)
        {
            DALUtil objDAL = new DALUtil();

            try
            {
                string strVal = string.Empty;

                string strSql = "Select NameID from  NameVendor where NameVendorID =" + VendorID.ToString();

                object obj = objDAL.GetUniq(strSql);

                if (obj != null)
                {
                    strVal = obj.ToString();
                }

                return strVal;

            }
            catch (Belrinia.Global.Device.ZENDATROException objZENDATROEx)
            {
                throw objZENDATROEx;
            }
            finally
            {
                objDAL.Close();
            }
        }

        /// <summary>
        /// Despite its name, this returns only the rows for the given NameID whose VendorType is
        /// '12', with all six columns. The NameID is written into the SQL as a quoted literal,
        /// while VendorType is compared as text.
        /// </summary>
        public DataSet SelectAll(long NameID)
        {
            DALUtil objDAL = new DALUtil();

            try
            {
                string strSql="Select NameVendorID, NameID, JurisID, VendorType, CreatedPFID, CreatedDttm "+
                              "From NameVendor where NameID='" +NameID.ToString()+"' And VendorType ='12'";
                return objDAL.GetDS(strSql);

            }
            catch (Belrinia.Global.Device.ZENDATROException objZENDATROEx)
            {
                throw objZENDATROEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Builds a list of vendors for one JurisID, each with NameID, BusinessID and the FullName
        /// from Aname, sorted by FullName ascending. It returns null if GetCursor gives no reader,
        /// and an empty list if the query matches no rows.
        /// </summary>
        public NameVendorList GetNameVendorList(int JurisID)
        {
            IDataReader objIDataReader = null;
            NameVendor objNameVendor = null;
            NameVendorList objNameVendorList = null;

            try
            {
                DALUtil objDAL = new DALUtil();
                // The WHERE clause repeats the join condition and tests An.SeqNo = 0. As a result,
                // only vendors with a matching Aname row at sequence 0 are returned. The LIKE '%%'
                // pattern matches any non-null BusinessID, which leaves out rows where BusinessID
                // is null. The ID alias is read at ordinal 0 into NameID.
                string strSql = "SELECT NV.NameID ID, NV.BusinessID ,AN.FUllName " +
                                "from NameVendor NV  left Outer join  Aname An on NV.NameID = AN.NameID  " +
                                "Where NV.NameID = AN.NameID and An.SeqNo = 0 " +
                                "AND NV.VendorType='12' " +
                                "and   NV.JurisID= " + JurisID.ToString() + "  " +
                                "AND NV.BusinessID like '%%' " +
                                "order by AN.FUllName ASC";

                    objIDataReader = objDAL.GetCursor(strSql);

                if (objIDataReader != null)
                {
                    objNameVendorList = new NameVendorList();

                    // A new NameVendor is created for every row. Null columns leave that object's
                    // defaults in place, so entries can lack a BusinessID or FullName.
                    while (objIDataReader.Read() == true)
                    {
                        objNameVendor = new NameVendor();

                        if (!objIDataReader.IsDBNull(0))
                        {
                            objNameVendor.NameID = objIDataReader.GetInt64(0);
                        }

                        if (!objIDataReader.IsDBNull(1))
                        {
                            objNameVendor.BusinessID = objIDataReader.GetString(1);
                        }

                        if (!objIDataReader.IsDBNull(2))
                        {
                            objNameVendor.FullName = objIDataReader.GetString(2);
                        }

                        objNameVendorList.Add(objNameVendor);

                    }
                }

                if (objDAL.UseGlobalConnection == true)
                {
                    if (objIDataReader.IsClosed == false)
                        objIDataReader.Close();
                }
            }

            catch (Belrinia.Global.Device.ZENDATROException objZENDATROEx)
            {
                throw objZENDATROEx;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return objNameVendorList;
        }
    }
}
