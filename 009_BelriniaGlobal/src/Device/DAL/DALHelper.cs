/*
 * Builds lists of SQL where conditions: each DALWhere holds a column name, an operator, a value or
 * a row version, and a column type, and DALWhereList collects them in call order. The backing List
 * is created on the first Add, so before that Count reports -1 and the indexer returns null for
 * any index. Every Add overload rethrows any failure as a general Exception that keeps the
 * original as its inner exception.
 */
using System;
using System.Collections.Generic;
using Belrinia.Global.Device.DAL;

namespace Belrinia.Global.Device.DAL
{
	#region DALWhere

	/// <summary>
	///  This class encapsulates a where condition.
	/// </summary>
	public class DALWhere
	{
		public string strColumnName;
		/// <summary>
		/// Value the column is compared with; the parameterless constructor sets an empty string,
		/// and the DataRowVersion constructor sets null.
		/// </summary>
		public object objColumnValue;
		public Operator objOperatorType;
		/// <summary>
		/// Row version the condition reads from; it is Default unless the DataRowVersion
		/// constructor is used.
		/// </summary>
		public System.Data.DataRowVersion objDataRowVersion;
		/// <summary>
		/// Starts as Varchar, and only the four-argument constructor replaces it.
		/// </summary>
		public DALDBType objDALDBType = DALDBType.Varchar;


		public DALWhere()
		{
			strColumnName = "";
			objColumnValue = "";
			objOperatorType = Operator.EQ;
			objDataRowVersion = System.Data.DataRowVersion.Default;
		}

		public DALWhere(string strColumnName, Operator objOperatorType, object objColumnValue)
		{
			this.strColumnName = strColumnName;
			this.objColumnValue = objColumnValue;
			this.objOperatorType = objOperatorType;
			this.objDataRowVersion = System.Data.DataRowVersion.Default;
		}
		/// <summary>
		/// For conditions that take their value from a row version instead of a literal, so the
		/// value is left null and the given version is stored.
		/// </summary>
		public DALWhere(string strColumnName, Operator objOperatorType, System.Data.DataRowVersion objDRV)
		{
			this.strColumnName = strColumnName;
			this.objColumnValue = null;
			this.objOperatorType = objOperatorType;
			this.objDataRowVersion = objDRV;
		}

		public DALWhere(string strColumnName, Operator objOperatorType, object objColumnValue, DALDBType objDALDBType)
		{
			this.strColumnName = strColumnName;
			this.objColumnValue = objColumnValue;
			this.objOperatorType = objOperatorType;
			this.objDALDBType = objDALDBType;
			this.objDataRowVersion = System.Data.DataRowVersion.Default;
		}
	}

	///////////////////////////////////////////////////////////////////////
	// This class is used to make Where conditions
	///////////////////////////////////////////////////////////////////////

	public sealed class DALWhereList
	{
		/// <summary>
		/// Stays null until the first Add, so code reading this field directly must handle null.
		/// </summary>
		public List<DALWhere> arrDALWhereList = null;

		public DALWhereList()
		{
		}

		public void Add(DALWhere objWhere)
		{
			try
			{
				if (arrDALWhereList == null)
				{
					arrDALWhereList = new List<DALWhere>();
				}
				arrDALWhereList.Add(objWhere);
			}
			catch (System.Exception e)
			{
				throw new System.Exception("Error while adding 'where' to the list.",e);
			}
		}
		public void Add(string strColumnName, Operator objOperatorType, object objColumnValue)
		{
			try
			{
				if (arrDALWhereList == null)
				{
					arrDALWhereList = new List<DALWhere>();
				}
				arrDALWhereList.Add(new DALWhere(strColumnName,objOperatorType,objColumnValue));
			}
			catch (System.Exception e)
			{
				throw new System.Exception("Error while adding where clause.",e);
			}
		}
		public void Add(string strColumnName, Operator objOperatorType, object objColumnValue, DALDBType objDALDBType)
		{
			try
			{
				if (arrDALWhereList == null)
				{
					arrDALWhereList = new List<DALWhere>();
				}
				arrDALWhereList.Add(new DALWhere(strColumnName,objOperatorType,objColumnValue,objDALDBType));
			}
			catch (System.Exception e)
			{
				throw new System.Exception("Error while adding where clause.",e);
			}
		}

		public void Add(string strColumnName, Operator objOperatorType, System.Data.DataRowVersion objDRV)
		{
			try
			{
				if (arrDALWhereList == null)
				{
					arrDALWhereList = new List<DALWhere>();
				}
				arrDALWhereList.Add(new DALWhere(strColumnName,objOperatorType,objDRV));
			}
			catch (System.Exception e)
			{
				throw new System.Exception("Error while adding where clause.",e);
			}
		}


		public DALWhere this[int index]
		{
			get
			{
				// Count is -1 while the list is null, and it is tested first so that
				// arrDALWhereList.Count is never read on a null list; after two Adds, for example,
				// index 2 or -1 returns null instead of throwing.
				if ((this.Count == -1) || (index <0) || (index >= arrDALWhereList.Count))
				{
					return null;
				}
				return arrDALWhereList[index];
			}
		}

		public int Count
		{
			get
			{
				if (arrDALWhereList != null)
				{
					return arrDALWhereList.Count;
				}
				// -1 signals that Add has not been called yet.
				return -1;
			}
		}

	}

	#endregion

}
