/*
 * Reads and updates inspection violation rows and inspection parameters through DALUtil. Reads
 * either pass hand-built SQL to GetCursor or GetUniq, or pass a table name, a field list and a
 * DALWhereList to GetCursor, then copy columns by position into InsViolation or InsParameter
 * objects. Updates and deletes take the caller's DALUtil by ref, so they run on whatever
 * connection and transaction that caller has opened. Readers are closed here only when the DALUtil
 * reports UseGlobalConnection. The abatement methods set or clear the IsAbated flag and abatement
 * dates on violation rows keyed by registration, due record or violation id.
 */
using System;
using System.Data;
using System.Text;
using ZENDATRO.Global.Helper;
using ZENDATRO.Phoenix.Object.Inspection;
using Belrinia.Global.Device;
using Belrinia.Global.Device.DAL;
using static Belrinia.Global.Device.State;

namespace RemoteInspection.DB
{
    public partial class InsViolationDB
    {
        /// <summary>
        /// Builds one InsViolation for every InsViolation row of the registration, optionally
        /// restricted to a set of inspection types, with three descriptions looked up from the
        /// coded table. Returns null when GetCursor gives no reader and an empty list when no rows
        /// match.
        /// </summary>
        public InsViolationList GetAllViolationList(long RegID, string SelectedInsType)
        {
            // Every column is later read by its position, so this select order is a contract with
            // the mapping loop below. Inserting or reordering a column shifts every later index.
            // The three left outer joins keep violations that have no matching code row; their
            // description columns then come back null. Values are compared after trim on both
            // sides, and each join is restricted to the violation's own JurisID and a fixed
            // codeid.
            const string fmt = "Select  IV.ViolationID, IV.RegID, IV.JurisID, IV.SeqNo, IV.ViolLocation, IV.Floor, " +
                "IV.ViolSectID, IV.ActRequired, IV.IsAbated, IV.AbateDttm, IV.PenaltyAmt, IV.AddPenaltyAmt, " +
                "IV.RecAmt, IV.Reason, IV.IsDaily, IV.AbateDays, IV.IsInspected, IV.InsPFID, IV.InsDttm, " +
                "IV.IsAppReq, IV.IsApproved, IV.AppPFID, IV.AppDttm, IV.CreatedPFID, IV.CreatedDttm, " +
                "IV.ModifiedPFID, IV.ModifiedDttm, cd.description , cd1.Description , IV.InsNo, IV.InsType, " +
                "IV.RefID, IV.InsDueID, IV.ViolCodeID, IV.InsPFID1, IV.InsSysType, IV.CheckListID, IV.ActionID, " +
                "IV.Category, IV.ActionPrint, IV.FloorID, IV.ViolCode, IV.ViolLocationDescr, IV.IsVoid, " +
                "IV.IsPrintViolDescr, IV.IsRecurring, IV.ViolDescr , IV.DeviceDB , Cd2.description , IV.IsTimeExt, IV.TimeExtDttm,IV.ViolSeqNo,IV.IsManual " +
                "from Insviolation IV left outer join coded cd  on trim(iv.Floor) = trim(cd.codevalue) and iv.jurisid = cd.jurisid and cd.codeid = 5712 " +
                "left outer join coded cd2  on trim(iv.ViolLocation) = trim(cd2.codevalue) and iv.jurisid = cd2.jurisid and cd2.codeid = 4522 " +
                "left outer join coded cd1 on trim(iv.category) = trim(cd1.CodeValue) and iv.JurisID = cd1.JurisID and cd1.codeid = 5123  " +
                "where iv.RegID = {0} ";
            // RegID is a long, so the {0} placeholder becomes a bare number and needs no quoting.
            var query = string.Format(fmt, RegID);

            // Any SelectedInsType containing the substring "11" skips the type filter and returns
            // all types. A null SelectedInsType throws here.
            if (!SelectedInsType.Contains("11"))
            {
                // The argument is expected in the form A','B, that is, values already separated by
                // quote-comma-quote without the outer quotes. Splitting on that separator recovers
                // the individual values.
                string[] insTypes = SelectedInsType.Split(new[] { "','" }, StringSplitOptions.None);
                for (int i = 0; i < insTypes.Length; i++)
                {
                    // Doubling any remaining single quote keeps each value inside its SQL string
                    // literal. For example, O'B becomes O''B.
                    insTypes[i] = insTypes[i].Replace("'", "''");
                }
                // Example: for SelectedInsType "A','B" the pieces are A and B, and the appended
                // clause is " and trim(IV.InsType) in ( 'A','B' )". Only the column side is
                // trimmed, so stored values padded with spaces still match.
                query += " and trim(IV.InsType) in ( '" + string.Join("','", insTypes) + "' )";
            }

            IDataReader objDataReader = null;
            InsViolation objInsViolation = null;
            InsViolationList objInsViolationList = null;
            try
            {
                DALUtil objDAL = new DALUtil();
                // GetCursor runs the raw SQL text, and the reader it returns is consumed
                // forward-only below.
                objDataReader = objDAL.GetCursor(query);
                if (objDataReader != null)
                {
                    // The list is created only after a reader exists, which is what separates the
                    // null result from the empty one.
                    objInsViolationList = new InsViolationList();
                    while (objDataReader.Read())
                    {
                        // A fresh object for each row, so fields left unset keep the InsViolation
                        // defaults rather than values from the previous row.
                        objInsViolation = new InsViolation();
                        // Each field is assigned only when DALUtil.IsValueNull returns true for
                        // the raw value; otherwise the property keeps its default. The typed
                        // getters that follow (GetInt64, GetInt16, GetString, GetDecimal) must
                        // match the provider's column types, or they throw InvalidCastException.
                        if (DALUtil.IsValueNull(objDataReader.GetValue(0)))
                        {
                            objInsViolation.ViolationID = objDataReader.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(0)))
                        {
                            objInsViolation.ViolationID = objDataReader.GetInt64(0);
                        }                        
                        if (DALUtil.IsValueNull(objDataReader.GetValue(1)))
                        {
                            objInsViolation.RegID = objDataReader.GetInt64(1);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(2)))
                        {
                            objInsViolation.JurisID = objDataReader.GetInt32(2);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(3)))
                        {
                            objInsViolation.SeqNo = objDataReader.GetInt16(3);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(4)))
                        {
                            objInsViolation.ViolLocation = objDataReader.GetString(4);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(5)))
                        {
                            objInsViolation.Floor = objDataReader.GetString(5);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(6)))
                        {
                            objInsViolation.ViolSectID = objDataReader.GetInt64(6);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(7)))
                        {
                            objInsViolation.ActRequired = objDataReader.GetString(7);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(8)))
                        {
                            objInsViolation.IsAbated = objDataReader.GetInt16(8);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(9)))
                        {
                            // Date columns are fetched with GetValue and converted with
                            // Convert.ToDateTime instead of GetDateTime, so any value the Convert
                            // class can turn into a DateTime is accepted.
                            objInsViolation.AbateDttm = Convert.ToDateTime(objDataReader.GetValue(9));
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(10)))
                        {
                            objInsViolation.PenaltyAmt = objDataReader.GetDecimal(10);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(11)))
                        {
                            objInsViolation.AddPenaltyAmt = objDataReader.GetDecimal(11);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(12)))
                        {
                            objInsViolation.RecAmt = objDataReader.GetDecimal(12);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(13)))
                        {
                            objInsViolation.Reason = objDataReader.GetString(13);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(14)))
                        {
                            objInsViolation.IsDaily = objDataReader.GetInt16(14);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(15)))
                        {
                            objInsViolation.AbateDays = objDataReader.GetInt16(15);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(16)))
                        {
                            objInsViolation.IsInspected = objDataReader.GetInt16(16);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(17)))
                        {
                            objInsViolation.InsPFID = objDataReader.GetInt64(17);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(18)))
                        {
                            objInsViolation.InsDttm = Convert.ToDateTime(objDataReader.GetValue(18));
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(19)))
                        {
                            objInsViolation.IsAppReq = objDataReader.GetInt16(19);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(20)))
                        {
                            objInsViolation.IsApproved = objDataReader.GetInt16(20);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(21)))
                        {
                            objInsViolation.AppPFID = objDataReader.GetInt64(21);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(22)))
                        {
                            objInsViolation.AppDttm = Convert.ToDateTime(objDataReader.GetValue(22));
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(23)))
                        {
                            objInsViolation.CreatedPFID = objDataReader.GetInt64(23);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(24)))
                        {
                            objInsViolation.CreatedDttm = Convert.ToDateTime(objDataReader.GetValue(24));
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(25)))
                        {
                            objInsViolation.ModifiedPFID = objDataReader.GetInt64(25);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(26)))
                        {
                            objInsViolation.ModifiedDttm = Convert.ToDateTime(objDataReader.GetValue(26));
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(27)))
                        {
                            // Column 27 is cd.description, the floor's code description, and
                            // column 28 is cd1.Description, the category's description. Both are
                            // null when no coded row matched.
                            objInsViolation.FloorDescr = objDataReader.GetString(27);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(28)))
                        {
                            objInsViolation.CategoryDescr = objDataReader.GetString(28);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(29)))
                        {
                            objInsViolation.InsNo = objDataReader.GetInt64(29);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(30)))
                        {
                            objInsViolation.InsType = objDataReader.GetString(30);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(31)))
                        {
                            objInsViolation.RefID = objDataReader.GetInt64(31);
                        }
                        // InsDueID uses an explicit check instead of IsValueNull. It is assigned
                        // only when the value is neither DBNull nor a null reference.
                        if (objDataReader[32] != DBNull.Value && objDataReader[32] != null)
                        {
                            objInsViolation.InsDueID = objDataReader.GetInt64(32);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(33)))
                        {
                            objInsViolation.ViolCodeID = objDataReader.GetInt64(33);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(34)))
                        {
                            objInsViolation.InsPFID1 = objDataReader.GetInt64(34);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(35)))
                        {
                            objInsViolation.InsSysType = objDataReader.GetInt32(35);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(36)))
                        {
                            objInsViolation.CheckListID = objDataReader.GetInt64(36);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(37)))
                        {
                            objInsViolation.ActionID = objDataReader.GetInt64(37);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(38)))
                        {
                            objInsViolation.Category = objDataReader.GetString(38);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(39)))
                        {
                            objInsViolation.ActionPrint = objDataReader.GetString(39);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(40)))
                        {
                            objInsViolation.FloorID = objDataReader.GetInt64(40);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(41)))
                        {
                            objInsViolation.ViolCode = objDataReader.GetString(41);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(42)))
                        {
                            objInsViolation.ViolLocationDescr = objDataReader.GetString(42);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(43)))
                        {
                            objInsViolation.IsVoid = objDataReader.GetInt16(43);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(44)))
                        {
                            objInsViolation.IsPrintViolDescr = objDataReader.GetInt16(44);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(45)))
                        {
                            objInsViolation.IsRecurring = objDataReader.GetInt16(45);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(46)))
                        {
                            objInsViolation.ViolDescr = objDataReader.GetString(46);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(47)))
                        {
                            objInsViolation.IsDeviceDB = objDataReader.GetInt16(47);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(48)))
                        {
                            // Column 48 is cd2.description, the description looked up for
                            // ViolLocation. It is stored in Custom1 because it has no dedicated
                            // property.
                            objInsViolation.Custom1 = objDataReader.GetString(48);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(49)))
                        {
                            objInsViolation.IsTimeExt = objDataReader.GetInt16(49);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(50)))
                        {
                            objInsViolation.TimeExtDttm = Convert.ToDateTime(objDataReader.GetValue(50));
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(51)))
                        {
                            objInsViolation.ViolSeqNo = objDataReader.GetInt16(51);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(52)))
                        {
                            objInsViolation.IsManual = objDataReader.GetInt16(52);
                        }
                        // The object is added only after all 53 columns have been examined, so a
                        // cast failure on any column stops the row from being added and ends the
                        // method with that exception.
                        objInsViolationList.Add(objInsViolation);
                    }
                }
                // The reader is closed here only under a global connection. Otherwise closing is
                // left to DALUtil or its connection.
                if (objDAL.UseGlobalConnection)
                {
                    if (!objDataReader.IsClosed)
                    {
                        objDataReader.Close();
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
            // Exceptions from the query or the mapping reach the caller, so a partly filled list
            // is never returned.
            return objInsViolationList;
        }


        /// <summary>
        /// Returns only Floor, ViolLocation, ActRequired, InsType and AbateDttm for each violation
        /// of the registration. It returns null when no reader is produced. Only ZENDATROException
        /// is caught; other exceptions leave directly.
        /// </summary>
        public InsViolationList GetFloor(long RegID)
        {
            DALUtil objDAL = new DALUtil();
            string strFieldNames = "Floor,ViolLocation,ActRequired,InsType,AbateDttm";
            IDataReader objDataReader = null;
            InsViolationList colInsViolation = null;
            
            try
            {
                DALWhereList dalWhereParamList = new DALWhereList();
                // The DALWhereList produces the single condition RegID equal to the given value.
                // The value is handed to DALUtil rather than concatenated into SQL text.
                dalWhereParamList.Add("RegID", Operator.EQ, RegID);
                
                // This GetCursor overload takes the table name, a comma-separated field list and
                // the where list. The reader's column order follows strFieldNames, which the
                // indices below depend on.
                objDataReader = objDAL.GetCursor("InsViolation", strFieldNames, dalWhereParamList);
                if (objDataReader != null)
                {
                    colInsViolation = new InsViolationList();
                    while (objDataReader.Read())
                    {
                        InsViolation objInsViolation = new InsViolation();
                        if (DALUtil.IsValueNull(objDataReader.GetValue(0)))
                        {
                            objInsViolation.Floor = objDataReader.GetString(0);
                        }

                        if (DALUtil.IsValueNull(objDataReader.GetValue(1)))
                        {
                            objInsViolation.ViolLocation = objDataReader.GetString(1);
                        }

                        if (DALUtil.IsValueNull(objDataReader.GetValue(2)))
                        {
                            objInsViolation.ActRequired = objDataReader.GetString(2);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(3)))
                        {
                            objInsViolation.InsType = objDataReader.GetString(3);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(4)))
                        {
                            // The value is read with GetDateTime and then passed through
                            // Convert.ToDateTime, so the column must already be a date/time type.
                            objInsViolation.AbateDttm = Convert.ToDateTime(objDataReader.GetDateTime(4));
                        }                      
                        colInsViolation.Add(objInsViolation);
                    }
                }
            
                // Closing follows the same rule as in GetAllViolationList: the reader is closed
                // here only when UseGlobalConnection is true.
                if (objDAL.UseGlobalConnection)
                {
                    if (!objDataReader.IsClosed)
                    {
                        objDataReader.Close();
                    }
                }
               
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            // Each returned InsViolation carries only these five fields. Ids and every other
            // property keep their defaults.
            return colInsViolation;
        }



        /// <summary>
        /// Counts unabated violations for one registration, jurisdiction and inspection system
        /// type. Returns -1 when GetUniq gives back null, which lets callers tell that case apart
        /// from a real count of 0.
        /// </summary>
        public int GetViolationCount(int JurisID, long RegID, int iInsSysType)
        {
            try
            {
                DALUtil objDAL = new DALUtil();
                // RegID and JurisID are written as quoted literals, so the database compares them
                // against string constants. InsSysType is appended unquoted.
                string query = "Select Count(ViolationID) From InsViolation  " +
                "" + "\tWhere RegID ='" + RegID + "' And JurisID='" + JurisID + "'";
                // Only rows with IsAbated = 0 are counted. Rows marked abated by UpdateAbated,
                // UpdateAbatedALL or a delete drop out of the count, and rows reset by
                // UpdateISAbated count again.
                query += " And IsAbated = 0 ";
                query += " And InsSysType =" + iInsSysType;
                try
                {

                    object objTemp = null;
                    objTemp = objDAL.GetUniq(query);

                    if (objTemp != null)
                    {
                        // Example: three open violations of the given type give a scalar of 3, and
                        // Convert.ToInt32 returns 3.
                        return Convert.ToInt32(objTemp);
                    } /* end if */
                    else
                    {
                        return -1;
                    } /* end if */
                }
                catch (Exception ex)
                {
                    throw ex;
                } /* end try-catch */
            }
            catch (Exception ex1)
            {
                throw ex1;
            }
        }

        /// <summary>
        /// Looks up one parameter's current and default value by paramID. It returns null when no
        /// row exists, when no reader is produced, or when any exception occurs.
        /// </summary>
        public InsParameter GetParamValue(int paramID)
        {
            InsParameter objinsparam = null;
            IDataReader objDataReader = null;
            DALUtil objDAL = new DALUtil();
            try
            {
                // paramID is an int, so concatenating it yields a plain number in the SQL text.
                StringBuilder strqry = new StringBuilder("select paramvalue,defaultvalue from parametername where paramID = " + paramID);
                objDataReader = objDAL.GetCursor(strqry.ToString());
                // Only the first row is read. If several rows share the paramID, the others are
                // ignored.
                if ((objDataReader != null) && (objDataReader.Read()))
                {
                    objinsparam = new InsParameter();
                    if (DALUtil.IsValueNull(objDataReader.GetValue(0)))
                    {
                        objinsparam.ParamValue = objDataReader.GetString(0);
                    }
                    if (DALUtil.IsValueNull(objDataReader.GetValue(1)))
                    {
                        objinsparam.DefaultValue = objDataReader.GetString(1);
                    }

                }

            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown. Callers must treat a null result as either
                // "not found" or "failed".
                ZENDATROLog.Error(ex);
            }
            finally
            {
                // The finally block ensures the reader is closed on both the success and the error
                // path under a global connection. The null check covers the case where GetCursor
                // threw or returned nothing.
                if (objDAL.UseGlobalConnection && objDataReader != null)
                {
                    if (!objDataReader.IsClosed)
                    {
                        objDataReader.Close();
                    }
                }
            }
            return objinsparam;
        }

        /// <summary>
        /// Loads every row of the parameter table into an InsParameterList with id, value, default
        /// and name. It returns null when no reader is produced or when an exception is thrown
        /// before the list is created.
        /// </summary>
        public InsParameterList GetParamList()
        {
            InsParameterList lstinsparam = null;
            IDataReader objDataReader = null;
            DALUtil objDAL = new DALUtil();
            try
            {
                InsParameter objinsparam = new InsParameter();
                String sqlstr = " select ParamID,ParamValue,DefaultValue, Paramname from Parametername ";
                objDataReader = objDAL.GetCursor(sqlstr);
                if (objDataReader != null)
                {
                    lstinsparam = new InsParameterList();
                    while (objDataReader.Read())
                    {
                        // Each row gets its own InsParameter, so list entries never share an
                        // instance.
                        objinsparam = new InsParameter();
                        if (DALUtil.IsValueNull(objDataReader.GetValue(0)))
                        {
                            objinsparam.ParamID = objDataReader.GetInt64(0);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(1)))
                        {
                            objinsparam.ParamValue = objDataReader.GetString(1);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(2)))
                        {
                            objinsparam.DefaultValue = objDataReader.GetString(2);
                        }
                        if (DALUtil.IsValueNull(objDataReader.GetValue(3)))
                        {
                            objinsparam.ParamName = objDataReader.GetString(3);
                        }
                        lstinsparam.Add(objinsparam);
                    }

                }

                if (objDAL.UseGlobalConnection)
                {
                    if (!objDataReader.IsClosed)
                    {
                        objDataReader.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed. If one is thrown mid-loop, the list created
                // earlier is returned holding only the rows read before the failure.
                ZENDATROLog.Error(ex);
            }
            return lstinsparam;
        }

        /// <summary>
        /// Returns the InsNo from the first InsViolation row of the jurisdiction and registration
        /// that the reader yields. Returns 0 when there is no row, no reader, or the value is
        /// rejected by IsValueNull. The officer id and inspection time take no part in the query.
        /// </summary>
        public long IsViolExistOfficer(int iJurisID, long iRegID, long iInsPFID, DateTime dttmInspection)
        {

            try
            {
                // JurisID is concatenated unquoted, while RegID is wrapped in quotes, as in
                // GetViolationCount.
                string qry = "Select InsNo  from InsViolation where JurisID = " + iJurisID + " and RegID = '" + iRegID + "' ";

                DALUtil objDAL = new DALUtil();

                long iInsNo = 0;

                IDataReader objDataReader = objDAL.GetCursor(qry);
                if (objDataReader != null)
                {
                    try
                    {
                        // Only one row is read; no ORDER BY is given, so which matching row comes
                        // first is up to the database.
                        if (objDataReader.Read())
                        {
                            if (DALUtil.IsValueNull(objDataReader.GetValue(0)))
                            {
                                // Convert.ToInt64 accepts whatever numeric type the provider
                                // returns for InsNo.
                                iInsNo = Convert.ToInt64(objDataReader.GetValue(0));
                            }
                        }
                    }
                    catch (Exception ex)
                    { throw ex; }
                    finally
                    {
                        // This inner finally closes the reader under a global connection even if
                        // reading the value throws.
                        if (objDAL.UseGlobalConnection)
                        {
                            if (!objDataReader.IsClosed)
                            {
                                objDataReader.Close();
                            }
                        }
                    }
                }

                return iInsNo;
            }
            catch (ZENDATROException ex)
            {
                throw ex;
            }
            catch (Exception ex1)
            {
                throw ex1;
            }
        }


        /// <summary>
        /// Looks for a violation with the given inspection number in the jurisdiction. It returns a
        /// partly filled InsViolation (ViolationID, JurisID, InsNo) for the first match, or null
        /// when none is found, so callers test the result for null.
        /// </summary>
        public InsViolation IsInsNoExist(long InsNo, int JurisID)
        {
            string strFieldNames = "ViolationID, JurisID, InsNo ";
            IDataReader objDataReader = null;
            InsViolation objInsViol = null;
            try
            {
                DALUtil objDAL = new DALUtil();
                DALWhereList dalWhereInsNoList = new DALWhereList();
                // Both conditions are added to one DALWhereList, and the query needs both InsNo
                // and JurisID to match.
                dalWhereInsNoList.Add("InsNo", Operator.EQ, InsNo);
                dalWhereInsNoList.Add("JurisID", Operator.EQ, JurisID);
                objDataReader = objDAL.GetCursor("InsViolation", strFieldNames, dalWhereInsNoList);
                if (objDataReader != null)
                {
                    if (objDataReader.Read())
                    {
                        objInsViol = new InsViolation();
                        // This method tests for database nulls with IDataReader.IsDBNull directly
                        // rather than DALUtil.IsValueNull.
                        if (!objDataReader.IsDBNull(0))
                        {
                            objInsViol.ViolationID = objDataReader.GetInt64(0);
                        }
                        if (!objDataReader.IsDBNull(1))
                        {
                            objInsViol.JurisID = objDataReader.GetInt32(1);
                        }
                        if (!objDataReader.IsDBNull(2))
                        {
                            objInsViol.InsNo = objDataReader.GetInt64(2);
                        }
                    }
                }
                if (objDAL.UseGlobalConnection)
                {
                    if (!objDataReader.IsClosed)
                    {
                        objDataReader.Close();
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
            return objInsViol;
        }


        /// <summary>
        /// Marks every violation of the due record's registration as abated and sets IsInspected
        /// from the due record. It runs on the caller's DALUtil, so commit or abort is the caller's
        /// job.
        /// </summary>
        public void UpdateAbated(ref DALUtil objDAL, InsDue objInsDue)
        {
            try
            {
                DALParamList objDALParam = new DALParamList();
                // IsAbated is always written as 1, whatever its current value.
                objDALParam.Add("IsAbated", 1);
                // The third argument passes objInsDue.IsInspectedIsNull alongside the value to
                // DALParamList.Add.
                objDALParam.Add("IsInspected", objInsDue.IsInspected, objInsDue.IsInspectedIsNull);
                DALWhereList objWhereRegID = new DALWhereList();
                // The filter is on RegID only. All violations of the registration are updated, not
                // only those tied to this due record's InsDueID.
                objWhereRegID.Add("RegID", Operator.EQ, objInsDue.RegID);
                objDAL.Update("InsViolation", objDALParam, objWhereRegID);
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
        /// Marks every violation of the registration as both abated and inspected, with both flags
        /// set to 1. It runs on the caller's DALUtil and transaction.
        /// </summary>
        public void UpdateAbatedALL(ref DALUtil objDAL, long RegID)
        {
            try
            {
                DALParamList objDALParam = new DALParamList();
                objDALParam.Add("IsAbated", 1);
                objDALParam.Add("IsInspected", 1);
                DALWhereList objWhereRegID = new DALWhereList();
                objWhereRegID.Add("RegID", Operator.EQ, RegID);
                objDAL.Update("InsViolation", objDALParam, objWhereRegID);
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
        /// Moves the abatement deadline of the open violations that belong to one due record.
        /// AbateDttm becomes the due record's InsDueDttm and AbateDays the given count.
        /// </summary>
        public void UpdateAbatDate(ref DALUtil objDAL, InsDue objInsDue, int AbateDays)
        {
            try
            {
                DALParamList objDALParam = new DALParamList();
                objDALParam.Add("AbateDttm", objInsDue.InsDueDttm);
                objDALParam.Add("AbateDays", AbateDays);
                DALWhereList objWhereRegID = new DALWhereList();
                // The rows are chosen by InsDueID rather than RegID, so other due records of the
                // same registration are untouched.
                objWhereRegID.Add("InsDueID", Operator.EQ, objInsDue.InsDueID);
                // Violations already abated (IsAbated not 0) keep their recorded abatement date
                // and days.
                objWhereRegID.Add("IsAbated", Operator.EQ, 0);
                objDAL.Update("InsViolation", objDALParam, objWhereRegID);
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
        /// Deletes one violation row, matched by both ViolationID and JurisID, through the caller's
        /// DALUtil.
        /// </summary>
        public void DeleteLatestViol(ref DALUtil objDAL, int JurisID, long InsViolID)
        {
            try
            {
                string str = "";

                // Both ids are numeric, so they are concatenated unquoted. A row is removed only
                // if it matches both the id and the jurisdiction.
                str = "Delete from InsViolation where ViolationID = " + InsViolID + " AND JurisID = " + JurisID;

                // GetUniq is used to send the DELETE text, and its return value is ignored.
                objDAL.GetUniq(str);
            }
            catch (ZENDATROException ex)
            {
                // The DAL is aborted only for ZENDATROException. Other errors propagate with the
                // transaction still open for the caller to handle.
                objDAL.Abort();
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Looks through the violation history rows recorded under one InsHistoryID and returns a
        /// history count for one violation that has more than one history row. It returns 0 when
        /// GetUniq yields null.
        /// </summary>
        public int IsLatestViol(ref DALUtil objDAL, int JurisID, long InsHistoryID)
        {
            int TotalCount = 0;
            try
            {

                string str = "";

                // The inner select gathers the ViolationIDs recorded in that history entry. The
                // outer select counts the history rows of each of those violations.
                str = "SELECT count(ViolationID)  FROM InsViolationHist where ViolationID in";
                str = str + "( SELECT ViolationID FROM InsViolationHist where InsHistoryID =" + InsHistoryID + " )";
                // Example: history 100 contains violations 7 and 9, and 7 has three history rows
                // while 9 has one. The HAVING clause drops the group for 9, leaving one group with
                // count 3.
                str = str + " group by ViolationID having COUNT (ViolationID) > 1 ";


                // GetUniq returns a single value. When several violations have more than one
                // history row, the result is one group's count, not a total across groups.
                object objcount = objDAL.GetUniq(str);
                if (objcount != null)
                {
                    // The scalar goes through ToString and Convert.ToInt32, so any numeric type
                    // the provider returns for COUNT is accepted.
                    TotalCount = Convert.ToInt32(objcount.ToString());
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
            return TotalCount;
        }

        /// <summary>
        /// Reopens one violation by setting IsAbated back to 0, matched by ViolationID and JurisID,
        /// on the caller's DALUtil. Afterwards it counts again in GetViolationCount and can again
        /// be changed by UpdateAbatDate.
        /// </summary>
        public void UpdateISAbated(ref DALUtil objDAL, int JurisID, long InsViolID)
        {
            try
            {
                string str = "";

                str = " Update InsViolation set IsAbated = 0 where ViolationID = " + InsViolID + " AND JurisID = " + JurisID; 

                // As in DeleteLatestViol, GetUniq sends a non-query statement here and its result
                // is discarded.
                objDAL.GetUniq(str);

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
    }
}
