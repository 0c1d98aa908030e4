using System;
using System.IO;
using Belrinia.Global.Device;
using System.Data;
using Mono.Data.Sqlite;
using Belrinia.Global.Device.DAL;

namespace Belrinia.Global.Device.DAL
{
    public class MonoDB : IDAL
    {
        /// <summary>
        /// This is static and shared by all instances. It starts true and turns false only when
        /// CheckNCreateDeviceDB found the file missing. It is never set back to true.
        /// </summary>
        public static bool _isDBExists = true;
        /// <summary>
        /// This is set as the CommandTimeout, in seconds, on every command run through this class.
        /// </summary>
        public int iConnectionTimeOut = 9000;

        public MonoDB()
        {
        }

        /// <summary>
        /// An existing file is left untouched. A failure to create is only logged, so the caller
        /// carries on and fails later when it opens the file.
        /// </summary>
        public static void CheckNCreateDeviceDB(string sDBFileName)
        {
            if (!File.Exists(sDBFileName))
            {
                _isDBExists = false;

                SqliteConnection.ClearAllPools();
                try
                {
                    // Serialized mode lets SQLite share one connection across threads. It is set
                    // just before the file is created, after the pools are cleared.
                    SqliteConnection.SetConfig(SQLiteConfig.Serialized);
                    SqliteConnection.CreateFile(sDBFileName);

                }
                catch (Exception ex)
                {
                    State.ZENDATROLog.Error("ERROR", ex);
                }
            }
        }
        #region Get Connection

        #region CreateConnection
        /// <summary>
        ///  This function is used to create sql connection.
        /// </summary>
        /// <param name="strConn">
        ///  This value is used as a part of connection string,
        ///  it is the database file name.
        /// </param>
        /// <returns>IDbConnection</returns>
        public IDbConnection CreateConnection(string strConn)
        {
            IDbConnection objConn = null;
            try
            {
                // All pooled connections are dropped on every open, so each call gets a fresh
                // physical connection.
                SqliteConnection.ClearAllPools();
                // The argument is the database file path. For example, "app.db" gives "Data Source
                // = app.db;".
                objConn = new SqliteConnection(string.Format("Data Source = {0};", strConn));
                // The connection is returned open, and the caller owns it and must close it.
                objConn.Open();
                return objConn;
            }
            catch (Exception ex)
            {
                State.ZENDATROLog.Error("ERROR", ex);
                throw new Exception("Error creating 'MS-SQL' connection.", ex);
            }
        }
        #endregion
        #endregion

        #region ExecReader
        /// <summary>
        ///  This function returns executes the passed sql statement.
        ///  And return the data reader.
        /// </summary>
        /// <param name="objConn">SQL connection object.</param>
        /// <param name="strSQL">SQL sql query.</param>
        /// <returns>IDataReader</returns>
        public IDataReader ExecReader(ref IDbConnection objConn, string strSQL)
        {
            SqliteCommand objCmd = null;

            try
            {
                using (objCmd = new SqliteCommand(strSQL, (SqliteConnection)objConn))
                {
                    objCmd.CommandTimeout = iConnectionTimeOut;
                    // With CloseConnection, closing the reader also closes the connection, so the
                    // connection cannot be reused after that.
                    return objCmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
            }
            catch (Exception ex)
            {
                State.ZENDATROLog.Fatal("SQLERROR", ex);
                throw new Exception("Error executing 'ExecReader'.", ex);
            }
        }

        /// <summary>
        ///  This function executes the passed command.
        ///  And return the data reader.
        /// </summary>
        /// <param name="objCmd">SQL command object.</param>
        /// <returns>IDataReader</returns>
        public IDataReader ExecReader(ref IDbCommand objCmd)
        {
            try
            {
                objCmd.CommandTimeout = iConnectionTimeOut;
                // Closing this reader closes the command's connection as well.
                return ((SqliteCommand)objCmd).ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception ex)
            {
                State.ZENDATROLog.Fatal("SQLERROR", ex);
                throw new Exception("Error executing 'ExecReader'.", ex);
            }
        }
        #endregion

        #region GetDataSet
        /// <summary>
        ///  This function returns executes the passed sql statement.
        ///  And return the data set.
        /// </summary>
        /// <param name="objConn">SQL connection object.</param>
        /// <param name="strSQL">SQL statement.</param>
        /// <returns>DataSet</returns>
        public DataSet GetDataSet(ref IDbConnection objConn, string strSQL)
        {
            try
            {
                // Fill with no table name puts the results in a table named "Table".
                DataSet objDS = new DataSet();
                SqliteCommand objCmd = new SqliteCommand(strSQL, (SqliteConnection)objConn);
                objCmd.CommandTimeout = iConnectionTimeOut;
                SqliteDataAdapter objDA = new SqliteDataAdapter(objCmd);
                objDA.Fill(objDS);
                return objDS;
            }
            catch (Exception ex)
            {
                State.ZENDATROLog.Fatal("SQLERROR", ex);
                throw new Exception("Error executing 'GetDataSet'.", ex);
            }
        }
        /// <summary>
        ///  This function executes the passed command.
        ///  And return the data set.
        /// </summary>
        /// <param name="objCmd">SQL command object.</param>
        /// <returns>DataSet</returns>
        public DataSet GetDataSet(ref IDbCommand objCmd)
        {
            try
            {
                DataSet objDS = new DataSet();
                objCmd.CommandTimeout = iConnectionTimeOut;
                SqliteDataAdapter objDA = new SqliteDataAdapter((SqliteCommand)objCmd);
                objDA.Fill(objDS);
                return objDS;
            }
            catch (Exception ex)
            {
                State.ZENDATROLog.Fatal("SQLERROR", ex);
                throw new Exception("Error executing 'GetDataSet'.", ex);
            }
        }

        /// <summary>
        ///  This function returns executes the passed sql statement.
        ///  And return the dataset filled from custom pagestart and pagesize. 
        /// </summary>
        /// <param name="objConn">SQL connection object.</param>
        /// <param name="strSQL">SQL statement.</param>
        /// <param name="iPageNo">page number, starting at 1.</param>
        /// <param name="iPageSize">page size.</param>
        /// <returns>DataSet</returns>

        public DataSet GetDataSet(ref IDbConnection objConn, string strSQL, int iPageNo, int iPageSize)
        {
            try
            {
                // Pages start at 1. For example, page 3 with size 20 skips 40 rows and returns
                // rows 41 to 60. Page 1 skips none.
                int iStartRec = (iPageNo - 1) * iPageSize;

                DataSet objDS = new DataSet();
                objDS.Tables.Add("tblDS");
                SqliteCommand objCmd = new SqliteCommand(strSQL, (SqliteConnection)objConn);
                objCmd.CommandTimeout = iConnectionTimeOut;
                SqliteDataAdapter objDA = new SqliteDataAdapter(objCmd);
                // The skip happens while filling, not in the SQL. All earlier rows are still read
                // and thrown away, and the rows land in "tblDS".
                objDA.Fill(objDS, iStartRec, iPageSize, "tblDS");
                return objDS;
            }
            catch (Exception ex)
            {
                State.ZENDATROLog.Fatal("SQLERROR", ex);
                throw new Exception("Error executing 'GetDataSet'.", ex);
            }
        }
        public DataSet GetDataSet(ref IDbCommand objCmd, int iPageNo, int iPageSize)
        {
            try
            {
                // This works the same as the overload above: (page - 1) * size rows are skipped.
                int iStartRec = (iPageNo - 1) * iPageSize;

                DataSet objDS = new DataSet();
                objDS.Tables.Add("tblDS");
                objCmd.CommandTimeout = iConnectionTimeOut;
                SqliteDataAdapter objDA = new SqliteDataAdapter((SqliteCommand)objCmd);
                objDA.Fill(objDS, iStartRec, iPageSize, "tblDS");
                return objDS;
            }
            catch (Exception ex)
            {
                State.ZENDATROLog.Fatal("SQLERROR", ex);
                throw new Exception("Error executing 'GetDataSet'.", ex);
            }
        }
        #endregion

        #region ExecScalar function

        /// <summary>
        ///  This function execute the passed sql statement.
        ///  And return the first value.
        /// </summary>
        /// <param name="objConn">SQL connection object.</param>
        /// <param name="objTrans">SQL transaction object.</param>
        /// <param name="strSQL">sql statement.</param>
        /// <returns>Object</returns>
        public object ExecScalar(ref IDbConnection objConn, ref IDbTransaction objTrans, string strSQL)
        {
            SqliteCommand objCmd = null;

            try
            {
                using (objCmd = new SqliteCommand(strSQL, (SqliteConnection)objConn))
                {
                    objCmd.CommandTimeout = iConnectionTimeOut;
                    // With a null transaction, the statement runs outside any transaction.
                    if (objTrans != null)
                    {
                        objCmd.Transaction = (SqliteTransaction)objTrans;
                    }
                    // This returns the first column of the first row, or null when there are no
                    // rows.
                    return objCmd.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                State.ZENDATROLog.Fatal("SQLERROR", ex);
                throw new Exception("Error executing 'ExecScalar'.", ex);
            }
        }

        /// <summary>
        ///  This function executes the passed command.
        ///  And return the first value.
        /// </summary>
        /// <param name="objCmd">SQL command object.</param>
        /// <returns>Object</returns>
        public object ExecScalar(ref IDbCommand objCmd)
        {
            try
            {
                objCmd.CommandTimeout = iConnectionTimeOut;
                return ((SqliteCommand)objCmd).ExecuteScalar();
            }
            catch (Exception ex)
            {
                State.ZENDATROLog.Fatal("SQLERROR", ex);
                throw new Exception("Error executing 'ExecScalar'.", ex);
            }
        }
        #endregion

        #region Exec Nonquery

        /// <summary>
        ///  This function execute the passed sql statement.
        ///  And return the number of rows affected.
        /// </summary>
        /// <param name="objConn">SQL connection object.</param>
        /// <param name="objTrans">SQL transaction object</param>
        /// <param name="strSQL">SQL statement.</param>
        /// <returns>integer</returns>
        public int ExecNonQuery(ref IDbConnection objConn, ref IDbTransaction objTrans, string strSQL)
        {
            SqliteCommand objCmd = null;
            try
            {
                using (objCmd = new SqliteCommand(strSQL, (SqliteConnection)objConn))
                {
                    objCmd.CommandTimeout = iConnectionTimeOut;
                    if (objTrans != null)
                    {
                        // A transaction must belong to objConn for the command to use it.
                        objCmd.Transaction = (SqliteTransaction)objTrans;
                    }
                    return objCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                State.ZENDATROLog.Error("ERROR", ex);
                throw new Exception("Error executing 'ExecNonQuery'.", ex);
            }
            finally
            {
                objCmd.Dispose();
                Console.WriteLine("****************************** Disposing Commands ***************************************************************************************");
            }
        }

        /// <summary>
        ///  This function execute the passed sql statement.
        ///  And return the number of rows affected.
        /// </summary>
        /// <param name="objConn">SQL connection object.</param>
        /// <param name="strSQL">SQL statement.</param>
        /// <returns>integer</returns>
        public int ExecNonQuery(ref IDbConnection objConn, string strSQL)
        {
            SqliteCommand objCmd = null;
            try
            {
                using (objCmd = new SqliteCommand(strSQL, (SqliteConnection)objConn))
                {
                    objCmd.CommandTimeout = iConnectionTimeOut;
                    // This overload never joins a transaction, so the statement commits on its
                    // own.
                    return objCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                State.ZENDATROLog.Error("ERROR", ex);
                throw new Exception("Error executing 'ExecNonQuery'.", ex);
            }
            finally
            {
                objCmd.Dispose();
                Console.WriteLine("****************************** Disposing Commands ***************************************************************************************");
            }
        }

        /// <summary>
        ///  This function executes the passed command.
        ///  And return the number of rows affected.
        /// </summary>
        /// <param name="objCmd">SQL command object.</param>
        /// <returns>integer</returns>
        public int ExecNonQuery(ref IDbCommand objCmd)
        {
            try
            {
                // The caller's command is disposed in the finally block below, so it cannot be run
                // again after this call.
                objCmd.CommandTimeout = iConnectionTimeOut;
                return ((SqliteCommand)objCmd).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                State.ZENDATROLog.Error("ERROR", ex);
                throw new Exception("Error executing 'ExecNonQuery'.", ex);
            }
            finally
            {
                objCmd.Dispose();
                Console.WriteLine("****************************** Disposing Commands ***************************************************************************************");
            }
        }
        #endregion

        #region function related to parameter object
        /// <summary>
        ///  This function returns parameter name, that is the name used in sql
        ///  commands.
        /// </summary>
        /// <param name="strColName">column name</param>
        /// <returns>string</returns>
        public string GetParamName(string strColName)
        {
            // A name holding an '@' anywhere is returned as is. Otherwise one is added in front,
            // so "Name" becomes "@Name".
            if (strColName.IndexOf('@') >= 0)
            {
                return strColName;
            }
            return ("@" + strColName);
        }

        /// <summary>
        ///  This function strips off the first two characters from the column name
        /// </summary>
        /// <param name="strColName"></param>
        /// <returns></returns>
        public string GetColName(string strColName)
        {
            // This assumes a two-character prefix. For example, "@xCode" gives "Code". A name
            // shorter than two characters throws.
            return strColName.Substring(2);
        }

        /// <summary>
        ///  This function returns command object.
        /// </summary>
        /// <returns></returns>
        public IDbCommand GetCommand()
        {
            SqliteCommand objCmd = null;
            try
            {
                objCmd = new SqliteCommand();
                {
                    objCmd.CommandTimeout = iConnectionTimeOut;
                }
            }
            catch (Exception)
            {
                ;
            }
            finally
            {
            }
            return objCmd;
        }
        #endregion

        #region database parameter functions
        /// <summary>
        ///  This funciton converts Belrinia data type into SQL data types.
        /// </summary>
        /// <param name="objParameterType">Belrinia Data types</param>
        /// <returns>DbType</returns>
        private DbType ConvertToSQLType(DALDBType objParameterType)
        {
            try
            {
                // Any type not matched below, such as UnDefined, stays String.
                DbType objSQLParamType = DbType.String;

                switch (objParameterType)
                {
                    case DALDBType.Varchar:
                        objSQLParamType = DbType.String;
                        break;
                    case DALDBType.Char:
                        objSQLParamType = DbType.StringFixedLength;
                        break;
                    case DALDBType.DateTime:
                        objSQLParamType = DbType.DateTime;
                        break;
                    case DALDBType.Integer:
                        objSQLParamType = DbType.Int32;
                        break;
                    case DALDBType.SmallInt:
                        objSQLParamType = DbType.Int16;
                        break;
                    case DALDBType.Decimal:
                        objSQLParamType = DbType.Decimal;
                        break;
                    case DALDBType.Double:
                        objSQLParamType = DbType.Double;
                        break;
                    case DALDBType.Binary:
                        objSQLParamType = DbType.Binary;
                        break;
                    // BLOB maps the same as Binary, and LargeText the same as Varchar, because
                    // both pairs go to the same DbType.
                    case DALDBType.BLOB:
                        objSQLParamType = DbType.Binary;
                        break;
                    case DALDBType.LargeText:
                        objSQLParamType = DbType.String;
                        break;
                }
                return objSQLParamType;
            }
            catch (Exception ex)
            {
                State.ZENDATROLog.Error("ERROR", ex);
                throw new Exception("Error creating sql parameter.", ex);
            }
        }
        /// <summary>
        ///  This function returns parameter object and assign the parameter value.
        /// </summary>
        /// <param name="strColName">Sql parameter name</param>
        /// <param name="objColValue">Sql parameter value</param>
        /// <returns>IDataParameter</returns>
        public IDataParameter CreateParameter(string strColName, object objColValue)
        {
            try
            {
                SqliteParameter objParam = new SqliteParameter(
                  GetParamName(strColName),
                  objColValue);
                objParam.Direction = ParameterDirection.Input;

                return objParam;
            }
            catch (Exception ex)
            {
                State.ZENDATROLog.Error("ERROR", ex);
                throw new Exception("Error creating sql parameter.", ex);
            }
        }
        /// <summary>
        ///  This function returns parameter object and assign the parameter value.
        /// </summary>
        /// <param name="strColName">Sql parameter name</param>
        /// <param name="objDRV"></param>
        /// <returns>IDataParameter</returns>
        public IDataParameter CreateParameter(string strColName, DataRowVersion objDRV)
        {
            try
            {
                SqliteParameter objParam = new SqliteParameter(
                  GetParamName(strColName),
                  (object)null);
                objParam.Direction = ParameterDirection.Input;
                // The value is left null. The adapter fills it from this source column, which is
                // the name without its first two characters, in the given row version.
                objParam.SourceColumn = GetColName(strColName);
                objParam.SourceVersion = objDRV;

                return objParam;
            }
            catch (Exception ex)
            {
                State.ZENDATROLog.Error("ERROR", ex);
                throw new Exception("Error creating sql parameter.", ex);
            }
        }

        /// <summary>
        ///  This function takes standard parameter and create parameter object.
        /// </summary>
        /// <param name="objDALParameter">standard parameter object</param>
        /// <returns>IDataParameter</returns>
        public IDataParameter CreateParameter(DALParam objDALParameter)
        {
            try
            {
                SqliteParameter objParam = new SqliteParameter(
                  GetParamName(objDALParameter.PARAM_NAME),
                  ConvertToSQLType(objDALParameter.PARAM_TYPE),
                  objDALParameter.PARAM_SIZE);
                objParam.Direction = objDALParameter.PARAM_DIRECTION;
                objParam.Value = objDALParameter.PARAM_VALUE;
                objParam.IsNullable = objDALParameter.PARAM_NULLABLE;
                // The source column and version are bound only when a source column is given; an
                // empty string skips both.
                if (objDALParameter.PARAM_SOURCECOLUMN != "")
                {
                    objParam.SourceColumn = objDALParameter.PARAM_SOURCECOLUMN;
                    objParam.SourceVersion = objDALParameter.PARAM_DATAROWVERSION;
                }
                return objParam;
            }
            catch (Exception ex)
            {
                State.ZENDATROLog.Error("ERROR", ex);
                throw new Exception("Error creating sql parameter.", ex);
            }
        }
        #endregion

        #region Get ID

        /// <summary>
        ///  This function returns a new counter number, which can be used as a key.
        /// </summary>
        /// <param name="objConn"></param>
        /// <returns>long</returns>
        public long GetDBCounterID(ref IDbConnection objConn)
        {
            try
            {
                // Both statements run in one command, and ExecuteScalar returns the first column
                // of the first row of the results.
                using (SqliteCommand objCmd = new SqliteCommand("INSERT INTO BigCounter DEFAULT VALUES; SELECT SCOPE_IDENTITY()", (SqliteConnection)objConn))
                {
                    object objCntValue = objCmd.ExecuteScalar();
                    // A null or DBNull result is treated as failure, so a caller never receives 0
                    // for a missing id.
                    if ((objCntValue != System.DBNull.Value) && (objCntValue != null))
                    {
                        return Convert.ToInt64(objCntValue);
                    }
                    else
                    {
                        throw new Exception("Error generating counter number.");
                    }
                }
            }
            catch (SqliteException sqlEx)
            {
                State.ZENDATROLog.Fatal("SQLERROR", sqlEx);
                // SQLite errors are logged and rethrown without wrapping; all other errors are
                // wrapped below.
                throw sqlEx;
            }
            catch (Exception ex)
            {
                State.ZENDATROLog.Fatal("SQLERROR", ex);
                throw new Exception("Error generating counter number.", ex);
            }
        }
        #endregion
    }
}
