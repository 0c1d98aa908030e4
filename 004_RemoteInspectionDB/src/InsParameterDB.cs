/*
 * Reads configuration values from the ParameterName and Coded tables, and default invoice item
 * data, through DALUtil, building the SQL text from the supplied arguments. Each public method
 * creates its own DALUtil, runs one query and maps the result to a list, a string or a tuple. No
 * state is shared between calls, so the methods can be called in any order. Each catch block
 * rethrows what it caught.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device.DAL;
using Belrinia.Global.Device;




namespace RemoteInspection.DB
{
    public class InsParameterDB
    {
        public InsParameterDB() { }

        /// <summary>
        /// Returns null when GetCursor returns null; otherwise it returns a list with one
        /// InsParameter per row, which is empty when the jurisdiction has no row for the fixed
        /// parameter ID.
        /// </summary>
        public InsParameterList GetParameterList(int JurisID)
        {
            StringBuilder sbSql = new StringBuilder(@" select ParamID, ParamValue, DefaultValue from ParameterName where ParamID in (3123) and JurisID=" +JurisID.ToString());

            IDataReader reader = null;
            InsParameter item = null;
            InsParameterList col = null;

            try
            {
                reader = new DALUtil().GetCursor(sbSql.ToString());
                if(reader != null)
                {
                    col = new InsParameterList();
                    while(reader.Read())
                    {
                        item = new InsParameter();
                        // Each property is set only when DALUtil.IsValueNull accepts that column's
                        // value; otherwise it keeps the default InsParameter gives it.
                        if(DALUtil.IsValueNull(reader.GetValue(0)))
                        {
                            // ParamID is read as a 32-bit integer and then widened to the long
                            // property.
                            item.ParamID = (long) reader.GetInt32(0);
                        }
                        if(DALUtil.IsValueNull(reader.GetValue(1)))
                        {
                            item.ParamValue = reader.GetString(1);
                        }
                        if (DALUtil.IsValueNull(reader.GetValue(2)))
                        {
                            item.DefaultValue = reader.GetString(2);
                        }
                        col.Add(item);
                    }
                }
                // The reader is closed only after the loop has consumed every row.
                if(!reader.IsClosed) reader.Close();
            }
            catch(ZENDATROException ex)
            {
                throw ex;
            }
            catch(Exception ex)
            {
                throw ex;
            }
            finally
            {
                sbSql = null;
            }
            return col;
        }

        /// <summary>
        /// Looks up an active Coded row for the jurisdiction and CodeID whose trimmed CodeValue
        /// equals the trimmed ParamValue, and returns the stored CodeValue. It returns "" when the
        /// column is NULL, and null when no row matches or GetCursor returns null.
        /// </summary>
        public string GetCustomLblValue(int JurisID, string ParamValue, long CodeID)
        {
           
            StringBuilder sbSql = null;
            IDataReader reader = null;
            string value = null;
            
            try
            {
                DALUtil objDALConnect = new DALUtil();
                 sbSql = new StringBuilder("select CodeValue from Coded where JurisID = '" + JurisID.ToString() + "' and ");
                // A null ParamValue is treated as empty, and single quotes are doubled so the
                // value stays inside the SQL literal, for example ab'c becomes 'ab''c'.
                sbSql.Append("trim(CodeValue)=trim('"+(ParamValue ?? "").Replace("'", "''")+"') and isActive = 1 and CodeID = "+CodeID.ToString()+"");


                reader = objDALConnect.GetCursor(sbSql.ToString());
                // Only the first matching row is read; any further matches are ignored.
                if (reader != null && reader.Read())
                {



                    if (!reader.IsDBNull(0))
                    {
                        value = reader.GetString(0);

                    }
                    else
                        value = "";
                }

                if (!reader.IsClosed)
                    reader.Close();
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
                sbSql = null;
            }
            return value;

        }


        //To get default penalty amount from db
        public Tuple<string, string, string> GetDefaultPenaltyValue(int JurisID)
        {
            StringBuilder sbSql = null;
            string defCodeId = "";
            string defCodeVal = "";
            string defCodeAmt = "";
            Tuple<string, string, string> myDefVal = null;

            try
            {
                DALUtil objDALConnect = new DALUtil();
                // The join picks the crinvoiceitemcode row whose right-trimmed item code equals
                // the value stored under the fixed parameter ID for the same jurisdiction, so that
                // parameter decides which item code is the default.
                sbSql = new StringBuilder("select ItemCodeID,ItemDescr,ItemAmt from crinvoiceitemcode CR inner Join Parametername PN on RTRIM(Cr.itemcode) = Pn.ParamValue and Cr.JurisID = Pn.JurisID Where Cr.JurisID = '" + JurisID.ToString() + "' and PN.ParamID = '3142'");
                DataSet dsDefault = objDALConnect.GetDS(sbSql.ToString());
                // Only the first row is used; when there are no rows, all three items stay "".
                if (dsDefault != null && dsDefault.Tables[0] != null && dsDefault.Tables[0].Rows != null && dsDefault.Tables[0].Rows.Count > 0)
                {
                    defCodeId = dsDefault.Tables[0].Rows[0]["ItemCodeID"].ToString();
                    defCodeVal = dsDefault.Tables[0].Rows[0]["ItemDescr"].ToString();
                    defCodeAmt = dsDefault.Tables[0].Rows[0]["ItemAmt"].ToString();
                }
                // On success the tuple is never null, and it holds the item code ID, description
                // and amount in that order, each as text.
                myDefVal = new Tuple<string, string, string>(defCodeId, defCodeVal, defCodeAmt);
                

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
                sbSql = null;
            }
            return myDefVal;
        }


        /// <summary>
        /// Returns the map parameter values as a string, each value followed by a comma
        /// </summary>
        /// <returns></returns>
        public string GetMapParamValue()
        {
            // The query has no jurisdiction filter and no ORDER BY, so the values come back in
            // whatever order the database returns them.
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append(@" select ParamValue from ParameterName where ParamID in (1521,1522,1523,1524,1525,1526,1527,1528) ");

            IDataReader reader = null;
            InsParameter item = null;
            string strMapParam = null;

            try
            {

                reader = new DALUtil().GetCursor(sbSql.ToString());
                if (reader != null)
                {
                    while (reader.Read())
                    {
                        item = new InsParameter();
                        if (DALUtil.IsValueNull(reader.GetValue(0)))
                        {
                            item.ParamValue = reader.GetString(0);
                        }
                        // strMapParam starts as null, and null + "a" yields "a", so values a and b
                        // give "a,b,". A row whose ParamValue stays unset adds only ",", and no
                        // rows at all returns null.
                        strMapParam = strMapParam + item.ParamValue + ",";
                    }
                }
                if (!reader.IsClosed) reader.Close();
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
                sbSql = null;
            }
            return strMapParam;
        }

    }
}
