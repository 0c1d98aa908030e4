/*
 * Provides the device database access layer: it builds SQL text and parameterised commands from
 * table names, column lists, parameter lists and where lists, then hands them to an IDAL
 * implementation obtained from DeviceDBInitializer for execution. All state lives in static
 * fields: the IDAL object, the single and global connections, the shared transaction and one lock
 * object. So every DALUtil instance works on the same connection and transaction. The constructor
 * must run before any instance method, since it creates the IDAL object and the connection that
 * the command builders read. Public query methods take objLock, call a PrepareCommand overload
 * that attaches the connection and any open transaction, then delegate to ExecReader, ExecScalar,
 * GetDataSet or ExecNonQuery. Begin, Commit and Abort control which transaction later commands
 * join.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

using Mono.Data.Sqlite;

namespace Belrinia.Global.Device.DAL
{
    /// <summary>
    /// Instances carry only the timeout value of their own; the connection, transaction and IDAL
    /// object are static. Two DALUtil objects therefore run against the same connection and see the
    /// same open transaction.
    /// </summary>
    public class DALUtil
    {
        /// <summary>
        /// Passed to CreateConnection by the constructor and checked by InitializeDB, so it has to
        /// be set before either runs.
        /// </summary>
        public static string DeviceDBName = "";
        /// <summary>
        /// Read only by GetOperator, where it picks the not-equal spelling.
        /// </summary>
        public static DBDeviceType curDeviceType = DBDeviceType.MonoSQLLite;
        /// <summary>
        /// Instance getter over a static flag. It decides which static connection field objConn,
        /// Close and the raw-SQL methods use.
        /// </summary>
        public bool UseGlobalConnection
        {
            get { return _UseGlobalConnection; }
        }
        private static bool _UseGlobalConnection = false;

        /// <summary>
        /// Created lazily by the constructor, GetUniq(string) or GetCursor(string), each under
        /// objLock, so at most one instance is created even with concurrent callers.
        /// </summary>
        private static IDAL objIDAL = null;
        
        /// <summary>
        /// Connection used when UseGlobalConnection is true. It is passed by ref to the raw-SQL
        /// IDAL calls, so those calls can replace it.
        /// </summary>
        private static IDbConnection objUseGlobalConnection = null;
        
        /// <summary>
        /// Connection used when UseGlobalConnection is false, which is its initial value.
        /// </summary>
        private static IDbConnection objUseSingleConnection = null;
        
        /// <summary>
        /// Routes reads and writes to one of the two static connection fields by the flag. Code
        /// using objConn never needs to know which mode is active.
        /// </summary>
        private IDbConnection objConn
        {
            get
            {
                if (UseGlobalConnection)
                {
                    return objUseGlobalConnection;
                }
                return objUseSingleConnection;
            }
            set
            {
                if (UseGlobalConnection)
                {
                    objUseGlobalConnection = value;
                    return;
                }
                objUseSingleConnection = value;
            }
        }
        
        /// <summary>
        /// Shared by all instances. PrepareCommand attaches it to each command it builds while it
        /// is non-null, and the raw-SQL methods pass it by ref to IDAL.
        /// </summary>
        private static IDbTransaction objTrans = null;
        
        /// <summary>
        /// Guards the IDAL object, the connection and command building. C# locks are re-entrant on
        /// the same thread, so helpers such as _GetUniqRow can lock again while a caller already
        /// holds it.
        /// </summary>
        private static object objLock = new object();

        /// <summary>
        /// Applied as IDbCommand.CommandTimeout, which is in seconds: 900 gives 15 minutes per
        /// command.
        /// </summary>
        private int iConnectionTimeOut = 900;

        /// <summary>
        /// Runs under objLock, so two threads constructing at once cannot both create a connection.
        /// An existing open connection is reused, not replaced.
        /// </summary>
        public DALUtil()
        {
            lock (objLock)
            {
                State.ZENDATROLog.Debug("DAL", "DAL Connection Started to Created");
                //Create IDAL object
                if (objIDAL == null)
                    objIDAL = DeviceDBInitializer.GetDeviceDB();

                
                //Create a connection
                if (objConn == null || objConn.State == ConnectionState.Closed)
                {
                    // Reached when there is no connection yet or the stored one reports Closed. A
                    // closed connection is replaced by a new object rather than reopened.
                    objConn = objIDAL.CreateConnection(DeviceDBName);


                    State.ZENDATROLog.Debug("DAL", "<===========================New Connection Created===================>>>");
                    Console.WriteLine("<===========================New Connection Created===================>>>");
                }
                
            }
        }        

        /// <summary>
        /// An empty name throws before DeviceDBInitializer is called. The name must be assigned
        /// before this call.
        /// </summary>
        public static void InitializeDB()
        {
            if (DeviceDBName == "")
                throw new Exception("Device DB file name not set");

            DeviceDBInitializer.Initialize(DeviceDBName);
        }

        /// <summary>
        /// Acts only in global-connection mode; in single-connection mode it returns at once and
        /// leaves the connection open. Any failure, including the not-initialised case, is rethrown
        /// wrapped as "Error closing connection." with the cause as inner exception.
        /// </summary>
        public void Close()
        {
            if (!UseGlobalConnection) return;
            
            try
            {
                if (objConn == null)
                {
                    throw new Exception("DAL not initialized properly.");
                }
                if (objConn != null)
                {
                    objConn.Close();
                    objConn.Dispose();

                    Console.WriteLine("<===========================Connection Closed===================>>>");
                }
                else
                {
                    Console.WriteLine("<<<------------<<<<<<<Connection closed already.>>>>>>--------------->>>>>");
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Error closing connection.", ex);
            }
        }

        /// <summary>
        /// The Boolean argument is not read. It closes and disposes the current connection in
        /// either mode unless the connection already reports Closed. A missing connection is
        /// reported as the wrapped "Error closing connection." exception.
        /// </summary>
        public void Close(Boolean IsConnection)
        {
            try
            {
                if (objConn == null)
                {
                    throw new Exception("DAL not initialized properly.");
                }
                if (objConn.State != ConnectionState.Closed)
                {
                    objConn.Close();
                    objConn.Dispose();

                    Console.WriteLine("<===========================Connection Closed===================>>>");
                }
                else
                {
                    Console.WriteLine("<<<------------<<<<<<<Connection closed already.>>>>>>--------------->>>>>");
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Error closing connection.", ex);
            }
        }
       

        //Transaction Methods
        /// <summary>
        /// Opens the shared transaction on the current connection; every command built until
        /// Commit or Abort joins it, whichever DALUtil builds it.
        /// </summary>
        public void Begin(IsolationLevel objIsolationLevel)
        {
            // Calling Begin again before Commit or Abort replaces the stored transaction with the
            // new one.
            objTrans = objConn.BeginTransaction(objIsolationLevel);
        }

        /// <summary>
        /// Defaults to ReadCommitted isolation.
        /// </summary>
        public void Begin()
        {
            Begin(IsolationLevel.ReadCommitted);
        }

        /// <summary>
        /// The field is cleared before Commit runs, so even if Commit throws, later commands are no
        /// longer attached to the finished transaction.
        /// </summary>
        public void Commit()
        {
            IDbTransaction objDone = objTrans;
            objTrans = null;
            if (objDone != null) objDone.Commit();
        }

        /// <summary>
        /// Rolls the shared transaction back; with none open it does nothing.
        /// </summary>
        public void Abort()
        {
            // Same order as Commit: the field is cleared first, so a throwing Rollback still
            // leaves no transaction attached.
            IDbTransaction objDone = objTrans;
            objTrans = null;
            if (objDone != null) objDone.Rollback();
        }
               
        //---------------- Query Preparation methods --------------
        private string PrepareQuery(ExecutionType objExecType, string strTblName, DALWhereList arrWherelist)
        {
            // The casts of null pick which parameter a null fills, because several overloads
            // differ only in whether a DALParamList or a DALWhereList sits in a given position.
            return PrepareQuery(objExecType, strTblName, "", (DALParamList)null, arrWherelist, "");
        }

        private string PrepareQuery(ExecutionType objExecType, string strTblName, DALWhereList arrWherelist, string strOrderBy)
        {
            return PrepareQuery(objExecType, strTblName, "", (DALParamList)null, arrWherelist, strOrderBy);
        }


        private string PrepareQuery(ExecutionType objExecType, string strTblName, string strColumns, DALWhereList arrWherelist)
        {
            return PrepareQuery(objExecType, strTblName, strColumns, (DALParamList)null, arrWherelist, "");
        }

        private string PrepareQuery(ExecutionType objExecType, string strTblName, string strColumns, DALWhereList arrWherelist, string strOrderBy)
        {
            return PrepareQuery(objExecType, strTblName, strColumns, (DALParamList)null, arrWherelist, strOrderBy);
        }

        private string PrepareQuery(ExecutionType objExecType, string strTblName, DALParamList arrParams)
        {
            return PrepareQuery(objExecType, strTblName, "", arrParams, (DALWhereList)null, "");
        }

        private string PrepareQuery(ExecutionType objExecType, string strTblName, DALParamList arrParams, DALWhereList arrWherelist)
        {
            return PrepareQuery(objExecType, strTblName, "", arrParams, arrWherelist, "");
        }

        private string PrepareQuery(ExecutionType objExecType, string strTblName, string strColumns, DALParamList arrParams, DALWhereList arrWherelist)
        {
            return PrepareQuery(objExecType, strTblName, strColumns, arrParams, arrWherelist, "");
        }

        /// <summary>
        /// Builds a complete statement with values inlined as quoted literals from GetEquivStrVal
        /// instead of bound parameters. The result is traced and returned as text only. strColumns
        /// and strOrderBy are trimmed, so they must be non-null; the shorter overloads pass "".
        /// </summary>
        private string PrepareQuery(ExecutionType objExecType, string strTblName, string strColumns, DALParamList arrParams, DALWhereList arrWherelist, string strOrderBy)
        {
            string strSQL = "";
            string strTmpVals = "";
            //create where clause
            string strWhereClause = "";
            // Conditions are joined with AND; there is no OR form. Example: (Id EQ 5) and (Name
            // LIKE "a%") give " WHERE Id = '5' AND Name LIKE 'a%'". A non-null list is expected to
            // hold at least one entry, because the keyword is added before the loop.
            if (arrWherelist != null)
            {
                strWhereClause = " WHERE ";
                for (int i = 0; i < arrWherelist.Count; i++)
                {
                    strWhereClause += arrWherelist[i].strColumnName;
                    strWhereClause += GetOperator(arrWherelist[i].objOperatorType);
                    // Numbers are quoted too, as in '5', so comparison relies on the database
                    // accepting quoted values for numeric columns.
                    strWhereClause += GetEquivStrVal(arrWherelist[i].objColumnValue, arrWherelist[i].objDALDBType);

                    if ((i + 1) != arrWherelist.Count)
                        strWhereClause += " AND ";
                }
            }

            switch (objExecType)
            {
                case ExecutionType.Select:
                    if (strColumns.Trim() == "")
                    {
                        strSQL = "SELECT * FROM " + strTblName + strWhereClause;
                    }
                    else
                    {
                        strSQL = "SELECT " + strColumns + " FROM " + strTblName + strWhereClause;
                    }
                    if (strOrderBy.Trim() != "")
                    {
                        strSQL += " ORDER BY " + strOrderBy;
                    }
                    break;

                // Column names and values are built side by side so their positions match.
                // Example: params A=1, B=x give " INSERT INTO T (A,B) VALUES ('1','x') ;".
                case ExecutionType.Insert:
                    strSQL = " INSERT INTO " + strTblName + " (";
                    strTmpVals = " VALUES (";

                    if (arrParams != null)
                    {
                        for (int i = 0; i < arrParams.Count; i++)
                        {
                            strSQL += arrParams[i].PARAM_NAME;
                            strTmpVals += GetEquivStrVal(arrParams[i].PARAM_VALUE, arrParams[i].PARAM_TYPE);

                            if ((i + 1) != arrParams.Count)
                            {
                                strSQL += ",";
                                strTmpVals += ",";
                            }
                        }
                    }
                    strSQL += ")";
                    strTmpVals += ")";

                    strSQL += strTmpVals;
                    break;

                // Pairs are joined with " , ". With a null where list no WHERE is appended, and
                // the UPDATE applies to every row of the table.
                case ExecutionType.Update:
                    strSQL = " UPDATE " + strTblName + " SET ";

                    if (arrParams != null)
                    {
                        for (int i = 0; i < arrParams.Count; i++)
                        {
                            strSQL += arrParams[i].PARAM_NAME;

                            
                            strSQL += " = " + GetEquivStrVal(arrParams[i].PARAM_VALUE, arrParams[i].PARAM_TYPE);
                            
                            if ((i + 1) != arrParams.Count)
                            {
                                strSQL += " , ";
                            }
                        }
                    }

                    strSQL += strWhereClause;

                    break;

                case ExecutionType.Delete:
                    strSQL = "DELETE FROM " + strTblName + strWhereClause;
                    break;
            }
            // Each form ends with " ;". An ExecutionType outside the four cases yields just " ;".
            strSQL += " ;";
            ZENDATROTrace.Debug(TraceWeight.Normal, strSQL);
            return strSQL;
        }


        private IDbCommand PrepareCommand(ExecutionType objExecType, string strTblName, DALWhereList arrWherelist)
        {
            return PrepareCommand(objExecType, strTblName, "", (DALParamList)null, arrWherelist, "");
        }

        private IDbCommand PrepareCommand(ExecutionType objExecType, string strTblName, DALWhereList arrWherelist, string strOrderBy)
        {
            return PrepareCommand(objExecType, strTblName, "", (DALParamList)null, arrWherelist, strOrderBy);
        }

        private IDbCommand PrepareCommand(ExecutionType objExecType, string strTblName, string strColumns, DALWhereList arrWherelist)
        {
            return PrepareCommand(objExecType, strTblName, strColumns, (DALParamList)null, arrWherelist, "");
        }

        private IDbCommand PrepareCommand(ExecutionType objExecType, string strTblName, string strColumns, DALWhereList arrWherelist, string strOrderBy)
        {
            return PrepareCommand(objExecType, strTblName, strColumns, (DALParamList)null, arrWherelist, strOrderBy);
        }

        private IDbCommand PrepareCommand(ExecutionType objExecType, string strTblName, DALParamList arrParams)
        {
            return PrepareCommand(objExecType, strTblName, "", arrParams, (DALWhereList)null, "");
        }

        private IDbCommand PrepareCommand(ExecutionType objExecType, string strTblName, DALParamList arrParams, DALWhereList arrWherelist)
        {
            return PrepareCommand(objExecType, strTblName, "", arrParams, arrWherelist, "");
        }

        private IDbCommand PrepareCommand(ExecutionType objExecType, string strTblName, string strColumns, DALParamList arrParams, DALWhereList arrWherelist)
        {
            return PrepareCommand(objExecType, strTblName, strColumns, arrParams, arrWherelist, "");
        }

        /// <summary>
        /// Parameterised counterpart of PrepareQuery. Insert and Update values and non-Select
        /// conditions become parameters, while Select conditions are inlined as quoted literals.
        /// The returned command is bound to the current connection and, when one is open, the
        /// shared transaction.
        /// </summary>
        private IDbCommand PrepareCommand(ExecutionType objExecType, string strTblName, string strColumns, DALParamList arrParams, DALWhereList arrWherelist, string strOrderBy)
        {
            string strSQL = "";
            string strTmpVals = "";
            //create where clause
            string strWhereClause = "";
            string strPrefix = "";
            // The command object comes from IDAL, so its type and that of its parameters match the
            // configured database provider.
            IDbCommand dbCmd = objIDAL.GetCommand();
            dbCmd.CommandTimeout = iConnectionTimeOut;

            // The one-letter prefix goes into condition parameter names; Select gets none because
            // its conditions are not parameterised.
            if (objExecType == ExecutionType.Insert)
                strPrefix = "i";
            if (objExecType == ExecutionType.Delete)
                strPrefix = "d";
            if (objExecType == ExecutionType.Update)
                strPrefix = "u";
            
            if (arrWherelist != null)
            {
                strWhereClause = " WHERE ";
                for (int i = 0; i < arrWherelist.Count; i++)
                {
                    strWhereClause += arrWherelist[i].strColumnName;
                    strWhereClause += GetOperator(arrWherelist[i].objOperatorType);

                    // Select conditions are inlined with single quotes doubled, so O'Brien becomes
                    // 'O''Brien'. Unlike GetEquivStrVal, the value is not trimmed and DBNull is
                    // not turned into null.
                    if (objExecType == ExecutionType.Select)
                    {
                        strWhereClause += " '" + Convert.ToString(arrWherelist[i].objColumnValue).Replace("'", "''") + "' ";
                    }
                    else
                    {
                        // Condition parameter names carry the prefix and a _W suffix, so in an
                        // update on column Id the WHERE name is built from uId and _W while the
                        // SET name is built from Id alone. This lets one column appear in both
                        // places under different names.
                        strWhereClause += objIDAL.GetParamName(strPrefix + arrWherelist[i].strColumnName + "_W");

                        // With DataRowVersion.Default the entry's value is bound. Otherwise the
                        // parameter is created from the row version instead of a value.
                        if (arrWherelist[i].objDataRowVersion == DataRowVersion.Default)
                            dbCmd.Parameters.Add(objIDAL.CreateParameter(objIDAL.GetParamName(strPrefix + arrWherelist[i].strColumnName) + "_W", arrWherelist[i].objColumnValue));
                        else
                            dbCmd.Parameters.Add(objIDAL.CreateParameter(objIDAL.GetParamName(strPrefix + arrWherelist[i].strColumnName) + "_W", arrWherelist[i].objDataRowVersion));
                    }

                    if ((i + 1) != arrWherelist.Count)
                        strWhereClause += " AND ";
                }
            }

            switch (objExecType)
            {
                case ExecutionType.Select:
                    if (strColumns.Trim() == "")
                    {
                        strSQL = "SELECT * FROM " + strTblName + strWhereClause;
                    }
                    else
                    {
                        strSQL = "SELECT " + strColumns + " FROM " + strTblName + strWhereClause;
                    }
                    if (strOrderBy.Trim() != "")
                    {
                        strSQL += " ORDER BY " + strOrderBy;
                    }
                    break;

                case ExecutionType.Insert:
                    strSQL = " INSERT INTO " + strTblName + " (";
                    strTmpVals = " VALUES (";

                    if (arrParams != null)
                    {
                        for (int i = 0; i < arrParams.Count; i++)
                        {
                            strSQL += arrParams[i].PARAM_NAME;
                            // Each value slot holds the provider parameter name for the column,
                            // and the matching parameter is added in the same iteration, so slots
                            // and parameters stay in step.
                            strTmpVals += objIDAL.GetParamName(arrParams[i].PARAM_NAME);

                            if ((i + 1) != arrParams.Count)
                            {
                                strSQL += ",";
                                strTmpVals += ",";
                            }
                            // The whole DALParamList entry is handed to CreateParameter, so name,
                            // value and type come from the entry itself.
                            dbCmd.Parameters.Add(objIDAL.CreateParameter(arrParams[i]));
                        }
                    }
                    strSQL += ")";
                    strTmpVals += ")";

                    strSQL += strTmpVals;
                    break;

                case ExecutionType.Update:
                    strSQL = " UPDATE " + strTblName + " SET ";

                    if (arrParams != null)
                    {
                        for (int i = 0; i < arrParams.Count; i++)
                        {
                            strSQL += arrParams[i].PARAM_NAME;
                            strSQL += " = " + objIDAL.GetParamName(arrParams[i].PARAM_NAME);

                            if ((i + 1) != arrParams.Count)
                            {
                                strSQL += " , ";
                            }
                            dbCmd.Parameters.Add(objIDAL.CreateParameter(arrParams[i]));
                        }
                    }

                    // As in PrepareQuery, a null where list leaves the UPDATE without a WHERE, so
                    // it applies to all rows.
                    strSQL += strWhereClause;

                    break;

                case ExecutionType.Delete:
                    strSQL = "DELETE FROM " + strTblName + strWhereClause;
                    break;
            }
            strSQL += " ;";
            if (State.ZENDATROLog.IsDebugEnabled)
                State.ZENDATROLog.Debug(strSQL);

            dbCmd.CommandText = strSQL;
            dbCmd.CommandType = CommandType.Text;
            // The connection is read through objConn at build time, so the command uses whichever
            // static connection the mode currently selects.
            dbCmd.Connection = objConn;

            // This is what makes Begin affect later calls: each command built while objTrans is
            // set is enlisted in that transaction.
            if (objTrans != null)
                dbCmd.Transaction = objTrans;

            return dbCmd;
        }


        /// <summary>
        /// For each where entry, it maps the column name to a provider parameter name through
        /// GetParamName and adds a parameter, valued or row-versioned, to a command created locally
        /// in this method.
        /// </summary>
        public string DALWhere(DALWhereList arrWherelist)
        {
            string strWhereClause = "";
            IDbCommand dbCmd = objIDAL.GetCommand();
            dbCmd.CommandTimeout=iConnectionTimeOut;

            if (arrWherelist != null)
            {
                for (int i = 0; i < arrWherelist.Count; i++)
                {
                    string strParaName = objIDAL.GetParamName(arrWherelist[i].strColumnName);
                    if (arrWherelist[i].strColumnName.IndexOf("@") >= 0)
                    {
                        strWhereClause = strWhereClause.Replace(arrWherelist[i].strColumnName, strParaName);
                    }

                    if (arrWherelist[i].objDataRowVersion == DataRowVersion.Default)
                        dbCmd.Parameters.Add(objIDAL.CreateParameter(strParaName, arrWherelist[i].objColumnValue));
                    else
                        dbCmd.Parameters.Add(objIDAL.CreateParameter(strParaName, arrWherelist[i].objDataRowVersion));
                }
            }
            return strWhereClause;
        }


        /// <summary>
        /// Takes caller-written SQL whose placeholders are named by the where list. Each entry
        /// contributes one parameter named GetParamName(strColumnName), and entries whose name
        /// contains "@" also have their text rewritten in the SQL.
        /// </summary>
        private IDbCommand PrepareCommand(string sSQLWithExParams, DALWhereList arrWherelist)
        {
            IDbCommand dbCmd = objIDAL.GetCommand();
            dbCmd.CommandTimeout = iConnectionTimeOut;
            if (arrWherelist != null)
            {
                for (int i = 0; i < arrWherelist.Count; i++)
                {
                    string strParaName = objIDAL.GetParamName(arrWherelist[i].strColumnName);
                    // String.Replace rewrites every occurrence, including inside a longer name
                    // with the same start. If "@Id" is processed before "@Id2", the latter's text
                    // is already changed, so entry order matters when names share a prefix.
                    if (arrWherelist[i].strColumnName.IndexOf("@") >= 0)
                    {
                        sSQLWithExParams = sSQLWithExParams.Replace(arrWherelist[i].strColumnName, strParaName);
                    }
                    
                    // Same value-versus-row-version choice as in the table-based PrepareCommand.
                    if (arrWherelist[i].objDataRowVersion == DataRowVersion.Default)
                        dbCmd.Parameters.Add(objIDAL.CreateParameter(strParaName, arrWherelist[i].objColumnValue));
                    else
                        dbCmd.Parameters.Add(objIDAL.CreateParameter(strParaName, arrWherelist[i].objDataRowVersion));
                }
            }
            if (State.ZENDATROLog.IsDebugEnabled)
                State.ZENDATROLog.Debug(sSQLWithExParams);

            dbCmd.CommandText = sSQLWithExParams;
            dbCmd.CommandType = CommandType.Text;
            dbCmd.Connection = objConn;

            if (objTrans != null)
                dbCmd.Transaction = objTrans;

            return dbCmd;
        }

        

        /// <summary>
        /// Runs the SQL exactly as given, with no parameters, but still attaches the timeout, the
        /// current connection and any open transaction.
        /// </summary>
        private IDbCommand PrepareCommand(string strSQL)
        {
            if (State.ZENDATROLog.IsDebugEnabled)
                State.ZENDATROLog.Debug(strSQL);

            IDbCommand dbCmd = objIDAL.GetCommand();
            dbCmd.CommandText = strSQL;
            dbCmd.CommandType = CommandType.Text;
            dbCmd.Connection = objConn;
            dbCmd.CommandTimeout = iConnectionTimeOut;
            if (objTrans != null)
                dbCmd.Transaction = objTrans;

            ZENDATROTrace.Debug(TraceWeight.Normal, strSQL);

            return dbCmd;
        }

        /// <summary>
        /// Maps the where-list operator to padded SQL text; an operator not listed here yields an
        /// empty string.
        /// </summary>
        private String GetOperator(Operator objOperator)
        {
            string strOperator = "";
            switch (objOperator)
            {
                case Operator.EQ:
                    strOperator = " = ";
                    break;
                case Operator.GEQ:
                    strOperator = " >= ";
                    break;
                case Operator.GT:
                    strOperator = " > ";
                    break;
                case Operator.LEQ:
                    strOperator = " <= ";
                    break;
                case Operator.LT:
                    strOperator = " < ";
                    break;
                case Operator.LIKE:
                    strOperator = " LIKE ";
                    break;
                case Operator.NE:
                    // WP7LocalDB gets "<>" and every other device type gets "!=".
                    if (curDeviceType == DBDeviceType.WP7LocalDB)
                        strOperator = " <> ";
                    else
                        strOperator = " != ";
                    break;
            }
            return strOperator;
        }

        /// <summary>
        /// Renders a value as an SQL literal for PrepareQuery. DBNull gives the bare word null,
        /// DateTime is quoted, and anything else is converted, trimmed, quote-doubled and quoted.
        /// </summary>
        public string GetEquivStrVal(object objValue, DALDBType objDBType)
        {
            // DBNull is compared by reference, which works because DBNull.Value is a singleton. A
            // plain C# null is not caught here and falls to the string branch, where
            // Convert.ToString gives an empty string.
            if (objValue == DBNull.Value)
                return "null";

            if (objDBType == DALDBType.DateTime)
            {
                // The cast throws if a DateTime-typed entry holds another type. The text comes
                // from DateTime.ToString, so its format follows the current culture.
                return "'" + (DateTime)objValue + "'";
            }
            else
            {
                // Example: "  it's " becomes 'it''s', since the value is trimmed before single
                // quotes are doubled.
                return "'" + Convert.ToString(objValue).Trim().Replace("'", "''") + "'";
            }
        }

        //----------------- Query Execution methods --------------
        
        //------------- Local Methods for UploadFile Functionality
        public int InsertFile(string strTblName, DALParamList arrValParams)
        {
            // Execution goes directly through ExecuteNonQuery on the command, not through IDAL,
            // and the affected row count is returned.
            lock (objLock)
            {
                ZENDATROTrace.Debug(TraceWeight.Verbose, "DAL - Insert file.");

                IDbCommand objCmd = PrepareCommand(ExecutionType.Insert, strTblName, "", arrValParams, (DALWhereList)null, "");
                return objCmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Expects the requested columns to end with the file's binary column, which _GetFile reads
        /// separately.
        /// </summary>
        public Dictionary<string, object> GetFile(string strTblName, string strColumns, DALWhereList arrWherelist)
        {
            ZENDATROTrace.Debug(TraceWeight.Verbose, "DAL - Get file.");

            IDbCommand objCmd = PrepareCommand(ExecutionType.Select, strTblName, strColumns, arrWherelist);
            return _GetFile(ref objCmd);
        }

        public Dictionary<string, object> GetFile(string strTblName, string strColumns, DALWhereList arrWherelist, string strOrderBy)
        {
            ZENDATROTrace.Debug(TraceWeight.Verbose, "DAL - Get file.");

            IDbCommand objCmd = PrepareCommand(ExecutionType.Select, strTblName, strColumns, arrWherelist, strOrderBy);
            return _GetFile(ref objCmd);
        }

        /// <summary>
        /// Reads only the first row. It returns null when there is no row or the reader is null.
        /// </summary>
        private Dictionary<string, object> _GetFile(ref IDbCommand objCmd)
        {
            Dictionary<string, object> objRetDict = null;

            IDataReader reader = objIDAL.ExecReader(ref objCmd);
            if (reader == null)
                return null;
            if (reader.Read())
            {
                objRetDict = new Dictionary<string, object>();
                // Stops one short of FieldCount because the last column is treated as the file
                // body. Example: columns Name, Size, Data give keys Name, Size and FileData.
                for (int i = 0; i < reader.FieldCount - 1; i++)
                {
                    objRetDict.Add(reader.GetName(i), reader.GetValue(i));
                }

                //for file data
                if (!reader.IsDBNull(reader.FieldCount - 1))
                {
                    // Calling GetBytes with a null buffer returns the field's length. The array is
                    // sized from that length, then filled by a second GetBytes call.
                    long lngByteCntRetVal = reader.GetBytes(reader.FieldCount - 1, (long)0, null, 0, 0);
                    byte[] FileOut = new byte[lngByteCntRetVal];
                    reader.GetBytes(reader.FieldCount - 1, (long)0, FileOut, 0, (int)lngByteCntRetVal);

                    // Added only when the last column is not null, so callers must check for the
                    // FileData key.
                    objRetDict.Add("FileData", FileOut); //Last field assumed always to be FileData
                }
            }
            // The reader is closed before returning, so the dictionary holds copies of the values.
            reader.Close();
            return objRetDict;
        }

        //------------- End local method
        #region Get Uniq Data

        public object GetUniq(string strTblName, string strColumn, DALWhereList arrWherelist)
        {
            // Returns whatever ExecScalar yields for the built select, normally the first column
            // of the first row.
            lock (objLock)
            {
                ZENDATROTrace.Debug(TraceWeight.Verbose, "DAL - Get Uniq.");

                IDbCommand objCmd = PrepareCommand(ExecutionType.Select, strTblName, strColumn, arrWherelist);
                return objIDAL.ExecScalar(ref objCmd);
            }
        }

        /// <summary>
        /// SQL and placeholders are prepared as described at PrepareCommand(string, DALWhereList);
        /// the scalar result is returned unchanged.
        /// </summary>
        public object GetUniqEx(string sSQLWithExParams, DALWhereList arrWherelist)
        {
            lock (objLock)
            {
                ZENDATROTrace.Debug(TraceWeight.Verbose, "DAL - Get Uniq.");

                IDbCommand objCmd = PrepareCommand(sSQLWithExParams, arrWherelist);
                return objIDAL.ExecScalar(ref objCmd);
            }
        }

        /// <summary>
        /// Unlike the builder-based overloads, it passes the connection field and objTrans by ref
        /// to IDAL, so IDAL receives the transaction directly and can replace either field.
        /// </summary>
        public object GetUniq(string strSQL)
        {
            lock (objLock)
            {
                ZENDATROTrace.Debug(TraceWeight.Verbose, "DAL - Get Uniq.");
                ZENDATROTrace.Debug(TraceWeight.Normal, strSQL);

                //Create IDAL object
                if (objIDAL == null)
                    objIDAL = DeviceDBInitializer.GetDeviceDB();

               
                // The flag picks which static connection field is passed.
                if (UseGlobalConnection)
                    return objIDAL.ExecScalar(ref objUseGlobalConnection, ref objTrans, strSQL);

                return objIDAL.ExecScalar(ref objUseSingleConnection, ref objTrans, strSQL);
            }
        }

        #endregion Get Uniq Data

        #region Get Uniq row

        /// <summary>
        /// Returns a column-name-to-value dictionary for the first row, or null when nothing
        /// matches.
        /// </summary>
        public Dictionary<string, object> GetUniqRow(string strTblName, string strColumns, DALWhereList arrWherelist)
        {
            lock (objLock)
            {
                IDbCommand objCmd = PrepareCommand(ExecutionType.Select, strTblName, strColumns, arrWherelist);
                return _GetUniqRow(objCmd);
            }
        }

        public Dictionary<string, object> GetUniqRowEx(string sSQLWithExParams, DALWhereList arrWherelist)
        {
            lock (objLock)
            {
                IDbCommand objCmd = PrepareCommand(sSQLWithExParams, arrWherelist);
                return _GetUniqRow(objCmd);
            }
        }

        public Dictionary<string, object> GetUniqRow(string strSQL)
        {
            lock (objLock)
            {
                IDbCommand objCmd = PrepareCommand(strSQL);
                return _GetUniqRow(objCmd);
            }
        }

        /// <summary>
        /// Its own lock is re-entered from callers that already hold objLock, which is allowed for
        /// C# locks on the same thread.
        /// </summary>
        private Dictionary<string, object> _GetUniqRow(IDbCommand objCmd)
        {
            lock (objLock)
            {

                ZENDATROTrace.Debug(TraceWeight.Verbose, "DAL - GetUniqRow.");

                Dictionary<string, object> objRetDict = null;

                IDataReader reader = objIDAL.ExecReader(ref objCmd);
                if (reader == null)
                    return null;
                // Only the first row is read; further rows are ignored. Duplicate column names in
                // the result would make Add throw.
                if (reader.Read())
                {
                    objRetDict = new Dictionary<string, object>();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        objRetDict.Add(reader.GetName(i), reader.GetValue(i));
                    }
                }
                reader.Close();
                return objRetDict;
            }
        }

        #endregion Get Uniq row

        #region GetCursor

        /// <summary>
        /// The lock covers building and executing only. The reader is returned after the lock is
        /// released, and the command is not disposed here.
        /// </summary>
        public IDataReader GetCursor(string strTblName, DALWhereList arrWherelist)
        {
            lock (objLock)
            {
                IDbCommand objCmd = PrepareCommand(ExecutionType.Select, strTblName, arrWherelist);
                return objIDAL.ExecReader(ref objCmd);
            }
        }

        public IDataReader GetCursor(string strTblName, string strColumns)
        {
            lock (objLock)
            {
                IDbCommand objCmd = PrepareCommand(ExecutionType.Select, strTblName, strColumns, (DALWhereList)null);
                return objIDAL.ExecReader(ref objCmd);
            }
        }

        public IDataReader GetCursor(string strTblName, string strColumns, DALWhereList arrWherelist)
        {
            lock (objLock)
            {
                IDbCommand objCmd = PrepareCommand(ExecutionType.Select, strTblName, strColumns, arrWherelist);
                return objIDAL.ExecReader(ref objCmd);
            }
        }

        public IDataReader GetCursor(string strTblName, string strColumns, DALWhereList arrWherelist, string strOrderBy)
        {
            lock (objLock)
            {
                IDbCommand objCmd = PrepareCommand(ExecutionType.Select, strTblName, strColumns, arrWherelist, strOrderBy);
                return objIDAL.ExecReader(ref objCmd);
            }
        }

        public IDataReader GetCursorEx(string sSQLWithExParams, DALWhereList arrWherelist)
        {
            lock (objLock)
            {
                IDbCommand objCmd = PrepareCommand(sSQLWithExParams, arrWherelist);
                return objIDAL.ExecReader(ref objCmd);
            }
        }

        /// <summary>
        /// Raw-SQL cursor. It passes the selected connection field by ref to IDAL, without the
        /// shared transaction.
        /// </summary>
        public IDataReader GetCursor(string strSQL)
        {
            lock (objLock)
            {
                //Create IDAL object
                if (objIDAL == null)
                    objIDAL = DeviceDBInitializer.GetDeviceDB();

                if (UseGlobalConnection)
                    return objIDAL.ExecReader(ref objUseGlobalConnection, strSQL);
                else
                    return objIDAL.ExecReader(ref objUseSingleConnection, strSQL);
            }
        }

        #endregion GetCursor

        #region Get Dataset
        /// <summary>
        /// The DataSet variants build the same commands as the cursor variants but let IDAL fill a
        /// DataSet.
        /// </summary>
        public DataSet GetDS(string strTblName, DALWhereList arrWherelist)
        {
            lock (objLock)
            {
                IDbCommand objCmd =  PrepareCommand(ExecutionType.Select, strTblName, arrWherelist);
                return objIDAL.GetDataSet(ref objCmd);
            }
        }

        public DataSet GetDS(string strTblName, string strColumns, DALWhereList arrWherelist)
        {
            lock (objLock)
            {
                IDbCommand objCmd = PrepareCommand(ExecutionType.Select, strTblName, strColumns, arrWherelist);
                return objIDAL.GetDataSet(ref objCmd);
            }
        }

        public DataSet GetDS(string strTblName, string strColumns, DALWhereList arrWherelist, string strOrderBy)
        {
            lock (objLock)
            {
                IDbCommand objCmd = PrepareCommand(ExecutionType.Select, strTblName, strColumns, arrWherelist, strOrderBy);
                return objIDAL.GetDataSet(ref objCmd);
            }
        }

        /// <summary>
        /// Runs the given SQL text unchanged through PrepareCommand(string).
        /// </summary>
        public DataSet GetDS(string strSQL)
        {
            lock (objLock)
            {
                IDbCommand objCmd = PrepareCommand(strSQL);
                return objIDAL.GetDataSet(ref objCmd);
            }
        }

        public DataSet GetDSEx(string sSQLWithExParams, DALWhereList arrWherelist)
        {
            lock (objLock)
            {
                IDbCommand objCmd = PrepareCommand(sSQLWithExParams,arrWherelist);
                return objIDAL.GetDataSet(ref objCmd);
            }
        }

        /// <summary>
        /// Paging is delegated to IDAL's GetDataSet overload, which receives the page number and
        /// page size unchanged.
        /// </summary>
        public DataSet GetDSPage(string strTblName, DALWhereList arrWherelist,int iPageNo, int iPageSize) 
        {
            lock (objLock)
            {
                IDbCommand objCmd = PrepareCommand(ExecutionType.Select, strTblName, arrWherelist);
                return _GetDSPage(ref objCmd, iPageNo, iPageSize);
            }
        }

        public DataSet GetDSPage(string strTblName, string strColumns, DALWhereList arrWherelist, int iPageNo, int iPageSize)
        {
            lock (objLock)
            {
                IDbCommand objCmd = PrepareCommand(ExecutionType.Select, strTblName, strColumns, arrWherelist);
                return _GetDSPage(ref objCmd, iPageNo, iPageSize);
            }
        }

        public DataSet GetDSPage(string strTblName, string strColumns, DALWhereList arrWherelist, int iPageNo, int iPageSize, string strOrderBy)
        {
            lock (objLock)
            {
                IDbCommand objCmd = PrepareCommand(ExecutionType.Select, strTblName, strColumns, arrWherelist, strOrderBy);
                return _GetDSPage(ref objCmd, iPageNo, iPageSize);
            }
        }

        public DataSet GetDSPage(string strSQL, int iPageNo, int iPageSize)
        {
            lock (objLock)
            {
                IDbCommand objCmd = PrepareCommand(strSQL);
                return _GetDSPage(ref objCmd, iPageNo, iPageSize);
            }
        }

        public DataSet GetDSPageEx(string sSQLWithExParams, DALWhereList arrWherelist, int iPageNo, int iPageSize)
        {
            lock (objLock)
            {
                IDbCommand objCmd = PrepareCommand(sSQLWithExParams, arrWherelist);
                return _GetDSPage(ref objCmd, iPageNo, iPageSize);
            }
        }
                
        /// <summary>
        /// Takes objLock again while callers already hold it; the lock is re-entrant.
        /// </summary>
        private DataSet _GetDSPage(ref IDbCommand objCmd, int iPageNo, int iPageSize)
        {
            lock (objLock)
            {
                return objIDAL.GetDataSet(ref objCmd, iPageNo, iPageSize);
            }
        }

        #endregion Get Uniq Dataset

        #region Insert Query

        /// <summary>
        /// Builds a parameterised INSERT from the param list. It returns IDAL's result as an int
        /// and disposes the command afterwards.
        /// </summary>
        public int Insert(string strTblName, DALParamList arrValParams)
        {
            lock (objLock)
            {
                IDbCommand objCmd = PrepareCommand(ExecutionType.Insert, strTblName, arrValParams);
                int ret = objIDAL.ExecNonQuery(ref objCmd);
                objCmd.Dispose();
                return ret;
            }
        }

        /// <summary>
        /// Insert, Update, Delete, CreateTable and Execute with a plain SQL string all follow the
        /// same path: the selected connection and the shared transaction are passed by ref to
        /// IDAL.ExecNonQuery.
        /// </summary>
        public int Insert(string strSQL)
        {
            lock (objLock)
            {
                if (UseGlobalConnection)
                    return objIDAL.ExecNonQuery(ref objUseGlobalConnection, ref objTrans, strSQL);
                return objIDAL.ExecNonQuery(ref objUseSingleConnection, ref objTrans, strSQL);
            }
        }

        /// <summary>
        /// 1. Return value will be auto generated Id from Insert query. 
        /// 2. Note: pass complete insert query in sSQLWithExParams
        /// </summary>
        /// <param name="sSQLWithExParams"></param>
        /// <param name="arrWherelist"></param>
        /// <returns>Id</returns>
        public object InsertEx(string sSQLWithExParams, DALWhereList arrWherelist)
        {
            lock (objLock)
            {
                ZENDATROTrace.Debug(TraceWeight.Verbose, "DAL - InsertEx.");

                // The SQL is caller-written, with placeholders named by the where list as in
                // PrepareCommand(string, DALWhereList).
                IDbCommand objCmd = PrepareCommand(sSQLWithExParams, arrWherelist);
                return objIDAL.ExecNonQuery(ref objCmd);
            }
        }

        #endregion Insert Query

        #region Update Query

        /// <summary>
        /// Parameter names for SET come from the param list, and where parameters get the "u"
        /// prefix and "_W" suffix, so the same column may appear in both lists.
        /// </summary>
        public int Update(string strTblName, DALParamList arrValParams, DALWhereList arrWherelist)
        {
            lock (objLock)
            {
                // Passing a null where list produces an UPDATE with no WHERE.
                IDbCommand objCmd = PrepareCommand(ExecutionType.Update, strTblName, arrValParams, arrWherelist);
                int ret = objIDAL.ExecNonQuery(ref objCmd);
                objCmd.Dispose();
                return ret;
            }
        }

        /// <summary>
        /// Raw-SQL path, shared with Insert(string).
        /// </summary>
        public int Update(string strSQL)
        {
            lock (objLock)
            {
                if (UseGlobalConnection)
                    return objIDAL.ExecNonQuery(ref objUseGlobalConnection, ref objTrans, strSQL);
                return objIDAL.ExecNonQuery(ref objUseSingleConnection, ref objTrans, strSQL);
            }
        }

        #endregion Update Query

        #region Delete Query

        /// <summary>
        /// Condition parameters get the "d" prefix. A null where list produces "DELETE FROM table
        /// ;", which removes every row.
        /// </summary>
        public int Delete(string strTblName, DALWhereList arrWherelist)
        {
            lock (objLock)
            {
                IDbCommand objCmd = PrepareCommand(ExecutionType.Delete, strTblName, arrWherelist);
                int ret =  objIDAL.ExecNonQuery(ref objCmd);
                objCmd.Dispose();
                return ret;
            }
        }

        /// <summary>
        /// Raw-SQL path, shared with Insert(string).
        /// </summary>
        public int Delete(string strSQL)
        {
            lock (objLock)
            {
                if (UseGlobalConnection)
                    return objIDAL.ExecNonQuery(ref objUseGlobalConnection, ref objTrans, strSQL);
                return objIDAL.ExecNonQuery(ref objUseSingleConnection, ref objTrans, strSQL);
            }
        }

        #endregion Delete Query

        /// <summary>
        /// Runs DDL through the same non-query path, so it also joins any open shared transaction.
        /// </summary>
        public int CreateTable(string strSQL)
        {
            lock (objLock)
            {
                if (UseGlobalConnection)
                    return objIDAL.ExecNonQuery(ref objUseGlobalConnection, ref objTrans, strSQL);
                return objIDAL.ExecNonQuery(ref objUseSingleConnection, ref objTrans, strSQL);
            }
        }

        /// <summary>
        /// Raw-SQL path, shared with Insert(string).
        /// </summary>
        public int Execute(string strSQL)
        {
            lock (objLock)
            {
                if (UseGlobalConnection)
                    return objIDAL.ExecNonQuery(ref objUseGlobalConnection, ref objTrans, strSQL);
                return objIDAL.ExecNonQuery(ref objUseSingleConnection, ref objTrans, strSQL);
            }
           
        }

        /// <summary>
        /// Asks IDAL for the counter value using the selected connection, passed by ref.
        /// </summary>
        public long GetDBCounterID()
        {
            lock (objLock)
            {
                if (UseGlobalConnection)
                    return objIDAL.GetDBCounterID(ref objUseGlobalConnection);
                return objIDAL.GetDBCounterID(ref objUseSingleConnection);
            }
           
        }

        /// <summary>
        /// Dispatches on the upper-cased full type name. Non-negative Int16, Int32 and Int64 values
        /// return true and negatives return false; for example 5 gives true and -1 gives false.
        /// Types not listed, such as a double, return false.
        /// </summary>
        public static Boolean IsValueNull(object objval)
        {
            // A null argument throws a NullReferenceException at GetType, since no null check
            // comes first.
            switch (objval.GetType().ToString().ToUpper())
            {
                case "SYSTEM.INT64":
                    try
                    {
                        if (Convert.ToInt64(objval) < 0)
                            return false;
                        else
                            return true;
                    }
                    catch
                    {
                        // A failed conversion breaks out of the switch to the final return false.
                        break;
                    }
                case "SYSTEM.INT32":
                     try
                    {
                        if (Convert.ToInt32(objval) < 0)
                            return false;
                        else
                            return true;
                    }
                    catch
                    {
                        break;
                    }
                case "SYSTEM.INT16":
                     try
                    {
                        if (Convert.ToInt16(objval) < 0)
                            return false;
                        else
                            return true;
                    }
                    catch
                    {
                        break;
                    }
                case "SYSTEM.STRING":
                     try
                    {
                        if (objval == (object)"")
                            return false;
                        else
                            return true;
                    }
                    catch
                    {
                        break;
                    }
                default:
                    // Any type without its own case, including decimals, dates and byte arrays,
                    // returns false.
                    return false;
            }
            return false;
        }
 
    }
}
