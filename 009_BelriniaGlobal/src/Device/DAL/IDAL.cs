using System;
using System.Data;

namespace Belrinia.Global.Device.DAL
{
	/// <summary>
	///  This is the specification for the DAL object, all the DALs have to 
	///  implements all teh methods defined in this interface
	///  so that they can be used throught the framework.
	/// </summary>
	public interface IDAL
	{
		#region Get Connection
		#region CreateConnection
		/// <summary>
		///  This function is used to create sql connection.
		/// </summary>
        /// <param name="strConnRFileName">This value is used as a part of connection string.</param>
		/// <returns>IDbConnection</returns>
		IDbConnection CreateConnection(string strConnRFileName);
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
		IDataReader ExecReader(ref IDbConnection objConn,string strSQL);

		/// <summary>
		///  This function executes the passed command.
		///  And return the data reader.
		/// </summary>
		/// <param name="objCmd">SQL command object.</param>
		/// <returns>IDataReader</returns>
		IDataReader ExecReader(ref IDbCommand objCmd);

		#endregion
		#region GetDataSet
		/// <summary>
		///  This function returns executes the passed sql statement.
		///  And return the data set.
		/// </summary>
		/// <param name="objConn">SQL connection object.</param>
		/// <param name="strSQL">SQL statement.</param>
		/// <returns>DataSet</returns>
		DataSet GetDataSet(ref IDbConnection objConn,string strSQL);

		/// <summary>
		///  This function executes the passed command.
		///  And return the data set.
		/// </summary>
		/// <param name="objCmd">SQL command object.</param>
		/// <returns>DataSet</returns>
		DataSet GetDataSet(ref IDbCommand objCmd);

		/// <summary>
		///  This function returns executes the passed sql statement.
		///  And return the dataset filled from custom pagestart and pagesize. 
		/// </summary>
		/// <param name="objConn">SQL connection object.</param>
		/// <param name="strSQL">SQL statement.</param>
		/// <param name="iPageNo">page number, starting at 1.</param>
		/// <param name="iPageSize">page size.</param>
		/// <returns>DataSet</returns>
		DataSet GetDataSet(ref IDbConnection objConn,string strSQL,int iPageNo,int iPageSize);
		/// <summary>
		///  This function executes the passed command.
		///  And return the dataset filled from custom pagestart and pagesize. 
		/// </summary>
		/// <param name="objCmd">SQL command object.</param>
		/// <param name="iPageNo">page number, starting at 1.</param>
		/// <param name="iPageSize">page size.</param>
		/// <returns>DataSet</returns>
		DataSet GetDataSet(ref IDbCommand objCmd,int iPageNo,int iPageSize);

		#endregion
		#region ExecScalar
		/// <summary>
		///  This function execute the passed sql statement.
		///  And return the first value.
		/// </summary>
		/// <param name="objConn">SQL connection object.</param>
		/// <param name="objTrans">SQL transaction object.</param>
		/// <param name="strSQL">sql statement.</param>
		/// <returns>Object</returns>
		object ExecScalar(ref IDbConnection objConn,ref IDbTransaction objTrans,string strSQL);

		/// <summary>
		///  This function executes the passed command.
		///  And return the first value.
		/// </summary>
		/// <param name="objCmd">SQL command object.</param>
		/// <returns>Object</returns>
		object ExecScalar(ref IDbCommand objCmd);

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
		int ExecNonQuery(ref IDbConnection objConn,ref IDbTransaction objTrans,string strSQL);
		/// <summary>
		///  This function execute the passed sql statement.
		///  And return the number of rows affected.
		/// </summary>

		int ExecNonQuery(ref IDbCommand objCmd);

		/// <summary>
		///  This function execute the passed sql statement.
		///  And return the number of rows affected.
		/// </summary>
		/// <param name="objConn">SQL connection object.</param>
		/// <param name="strSQL">SQL statement.</param>
		/// <returns>integer</returns>
		int ExecNonQuery(ref IDbConnection objConn, string strSQL);
		#endregion
		#region function related to parameter object
		/// <summary>
		///  This function returns command object.
		/// </summary>
		/// <returns></returns>
		IDbCommand GetCommand();
		/// <summary>
		///  This function returns parameter name, that is the name used in sql
		///  commands.
		/// </summary>
		/// <param name="strColName">column name</param>
		/// <returns>string</returns>
		string GetParamName(string strColName);
		#endregion
		#region create parameter
		/// <summary>
		///  This function returns parameter object and assign the parameter value.
		/// </summary>
		/// <param name="strColName">Sql parameter name</param>
		/// <param name="objDRV"></param>
		/// <returns>IDataParameter</returns>
		IDataParameter CreateParameter(string strColName,DataRowVersion objDRV);
		/// <summary>
		///  This function takes standard parameter and create parameter object.
		/// </summary>
		/// <param name="objDALParam">standard parameter object</param>
		/// <returns>IDataParameter</returns>
		IDataParameter CreateParameter(DALParam objDALParam);
		/// <summary>
		///  This function returns parameter object and assign the parameter value.
		/// </summary>
		/// <param name="strColName">Sql parameter name</param>
		/// <param name="objColValue">Sql parameter value</param>
		/// <returns>IDataParameter</returns>
		IDataParameter CreateParameter(string strColName,object objColValue);

		#endregion
		#region Get ID
		/// <summary>
		///  This function returns a new counter number, which can be used as a key.
		/// </summary>
		/// <param name="objConn"></param>
		/// <returns>long</returns>
		long GetDBCounterID(ref IDbConnection objConn);
		#endregion
	}
}
