/*
 * Maps InsPayMethod objects to and from the InsPayMethod table using DALUtil parameter lists and
 * where lists keyed on PayMethodID. Insert, Update and Delete run on a DALUtil that the caller
 * passes in, so the caller owns that connection and can group several calls on it. Select creates
 * its own DALUtil and reads a single row by column position. Insert stamps both the created and
 * the modified timestamps, while Update restamps only the modified ones and leaves the creation
 * fields as stored. Each catch block rethrows what it caught.
 */
using System;
using System.Data;
using System.Text;

using Belrinia.Global.Device.DAL;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device;


namespace RemoteInspection.DB
{
    /// <summary>
    /// Summary description for InsPayMethodDB
    /// </summary>
    public class InsPayMethodDB
    {
        #region Constructors
        //------------------------------------------------------------------
        public InsPayMethodDB()
        {
        }
        #endregion //Constructors
        ////------------------------------------------------------------------
        public void Insert(ref DALUtil objDAL, InsPayMethod objInsPayMethod)
        {
            try
            {
                //Insert into Table using DAL Utility
                DALParamList _DalParam = new DALParamList();
                // Each value is paired with that property's IsNull flag on the object; CreatedPFID
                // and ModifiedPFID are added without a flag.
                _DalParam.Add("PayMethodID", objInsPayMethod.PayMethodID, objInsPayMethod.PayMethodIDIsNull);
                _DalParam.Add("InsTrnID", objInsPayMethod.InsTrnID, objInsPayMethod.InsTrnIDIsNull);
                _DalParam.Add("JurisID", objInsPayMethod.JurisID, objInsPayMethod.JurisIDIsNull);
                _DalParam.Add("CardType", objInsPayMethod.CardType, objInsPayMethod.CardTypeIsNull);
                _DalParam.Add("AccountNo", objInsPayMethod.AccountNo, objInsPayMethod.AccountNoIsNull);
                _DalParam.Add("ExpMonth", objInsPayMethod.ExpMonth, objInsPayMethod.ExpMonthIsNull);
                _DalParam.Add("ExpYear", objInsPayMethod.ExpYear, objInsPayMethod.ExpYearIsNull);
                _DalParam.Add("BankCode", objInsPayMethod.BankCode, objInsPayMethod.BankCodeIsNull);
                _DalParam.Add("BankName", objInsPayMethod.BankName, objInsPayMethod.BankNameIsNull);
                _DalParam.Add("HolderName", objInsPayMethod.HolderName, objInsPayMethod.HolderNameIsNull);
                _DalParam.Add("CreatedPFID", objInsPayMethod.CreatedPFID);
                // Both timestamps come from separate DateTime.Now calls on local time, so they can
                // differ by the time between the two calls.
                _DalParam.Add("CreatedDttm", DateTime.Now, DALDBType.DateTime, 0);
                _DalParam.Add("ModifiedPFID", objInsPayMethod.ModifiedPFID);
                _DalParam.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                _DalParam.Add("Custom1", objInsPayMethod.Custom1, objInsPayMethod.Custom1IsNull);
                // The row is written through the caller's DALUtil, so it joins whatever connection
                // state that object holds.
                objDAL.Insert("InsPayMethod", _DalParam);
            }
            catch (ZENDATROException kpiex)
            {

                throw kpiex;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        public void Update(ref DALUtil objDAL, InsPayMethod objInsPayMethod)
        {
            try
            {
                //Update Table using DAL Utility
                DALParamList _DalParam = new DALParamList();
                // PayMethodID appears in the set list as well as the where list, with the same
                // value, so the key is written back unchanged.
                _DalParam.Add("PayMethodID", objInsPayMethod.PayMethodID, objInsPayMethod.PayMethodIDIsNull);
                _DalParam.Add("InsTrnID", objInsPayMethod.InsTrnID, objInsPayMethod.InsTrnIDIsNull);
                _DalParam.Add("JurisID", objInsPayMethod.JurisID, objInsPayMethod.JurisIDIsNull);
                _DalParam.Add("CardType", objInsPayMethod.CardType, objInsPayMethod.CardTypeIsNull);
                _DalParam.Add("AccountNo", objInsPayMethod.AccountNo, objInsPayMethod.AccountNoIsNull);
                _DalParam.Add("ExpMonth", objInsPayMethod.ExpMonth, objInsPayMethod.ExpMonthIsNull);
                _DalParam.Add("ExpYear", objInsPayMethod.ExpYear, objInsPayMethod.ExpYearIsNull);
                _DalParam.Add("BankCode", objInsPayMethod.BankCode, objInsPayMethod.BankCodeIsNull);
                _DalParam.Add("BankName", objInsPayMethod.BankName, objInsPayMethod.BankNameIsNull);
                _DalParam.Add("HolderName", objInsPayMethod.HolderName, objInsPayMethod.HolderNameIsNull);
                // CreatedPFID and CreatedDttm are left out of the set list, which keeps the values
                // that Insert stored.
                _DalParam.Add("ModifiedPFID", objInsPayMethod.ModifiedPFID);
                _DalParam.Add("ModifiedDttm", DateTime.Now, DALDBType.DateTime, 0);
                _DalParam.Add("Custom1", objInsPayMethod.Custom1, objInsPayMethod.Custom1IsNull);
                DALWhereList _DalWhere = new DALWhereList();
                // The update is limited to rows whose PayMethodID equals the object's own ID, so
                // that ID must already be set on the object.
                _DalWhere.Add("PayMethodID", Operator.EQ, objInsPayMethod.PayMethodID);

                objDAL.Update("InsPayMethod", _DalParam, _DalWhere);
            }
            catch (ZENDATROException kpiex)
            {
                throw kpiex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        public void Delete(ref DALUtil objDAL, System.Int64 PayMethodID)
        {
            try
            {
                //Delete FROM Table using DAL Utility
                DALWhereList _DalWhere = new DALWhereList();
                // Removes the rows with the given PayMethodID; the code makes no check that such a
                // row existed.
                _DalWhere.Add("PayMethodID", Operator.EQ, PayMethodID);
                objDAL.Delete("InsPayMethod", _DalWhere);
            }
            catch (ZENDATROException kpiex)
            {
                throw kpiex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        public InsPayMethod Select(System.Int64 PayMethodID)
        {
            // The order of these columns fixes the ordinals 0 to 14 used in the reads below, so
            // adding or reordering a column means shifting every index after it.
            string strColNames = "PayMethodID, InsTrnID, JurisID, CardType, AccountNo, ExpMonth, ExpYear, BankCode, BankName, HolderName, CreatedPFID, CreatedDttm, ModifiedPFID, ModifiedDttm, Custom1";
            IDataReader dr = null;
            InsPayMethod itm = null;
            try
            {
                DALUtil objDAL = new DALUtil();
                DALWhereList _DalWhere = new DALWhereList();

                _DalWhere.Add("PayMethodID", Operator.EQ, PayMethodID);
                dr = objDAL.GetCursor("InsPayMethod", strColNames, _DalWhere);
                // Returns null when no row matches; only the first row is read.
                if (dr != null && dr.Read())
                {




                    itm = new InsPayMethod();

                    if (!dr.IsDBNull(0))
                    {
                        // The typed getters expect Int64 for the IDs, Int32 for JurisID and Int16
                        // for ExpMonth and ExpYear; a column of another type makes the read throw
                        // instead of converting.
                        itm.PayMethodID = dr.GetInt64(0);
                    }
                    if (!dr.IsDBNull(1))
                    {
                        itm.InsTrnID = dr.GetInt64(1);
                    }
                    if (!dr.IsDBNull(2))
                    {
                        itm.JurisID = dr.GetInt32(2);
                    }
                    if (!dr.IsDBNull(3))
                    {
                        itm.CardType = dr.GetString(3);
                    }
                    if (!dr.IsDBNull(4))
                    {
                        itm.AccountNo = dr.GetString(4);
                    }
                    if (!dr.IsDBNull(5))
                    {
                        itm.ExpMonth = (Int16)dr.GetInt16(5);

                    }
                    if (!dr.IsDBNull(6))
                    {
                        itm.ExpYear = (Int16)dr.GetInt16(6);

                    }
                    if (!dr.IsDBNull(7))
                    {
                        itm.BankCode = dr.GetString(7);
                    }
                    if (!dr.IsDBNull(8))
                    {
                        itm.BankName = dr.GetString(8);
                    }
                    if (!dr.IsDBNull(9))
                    {
                        itm.HolderName = dr.GetString(9);
                    }
                    if (!dr.IsDBNull(10))
                    {
                        itm.CreatedPFID = dr.GetInt64(10);
                    }
                    if (!dr.IsDBNull(11))
                    {
                        itm.CreatedDttm = dr.GetDateTime(11);
                    }
                    if (!dr.IsDBNull(12))
                    {
                        itm.ModifiedPFID = dr.GetInt64(12);
                    }
                    if (!dr.IsDBNull(13))
                    {
                        itm.ModifiedDttm = dr.GetDateTime(13);
                    }
                    if (!dr.IsDBNull(14))
                    {
                        itm.Custom1 = dr.GetString(14);
                    }

                }
                // The reader is closed here when the DAL reports a global connection; the finally
                // block below closes it on every other path.
                if (objDAL.UseGlobalConnection)
                {
                    if (!dr.IsClosed) dr.Close();

                }
            }
            catch (ZENDATROException kpiex)
            {
                throw kpiex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // This close runs on every path, including exceptions, and skips a reader that was
                // already closed above or was never opened.
                if (dr != null && !dr.IsClosed) dr.Close();
            }
            return itm;
        }

    }

}
