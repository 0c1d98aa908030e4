namespace Belrinia.Global.Device.DAL
{
	/// <summary>
	/// This holds only a row count.
	/// </summary>
	public struct BelriniaTable
	{
		public int BelriniaRowCount;
	}

	/// <summary>
	///  This enum is used to specify
	///  SQL operator type.
	/// </summary>
	public enum Operator
	{
		EQ,
		NE,
		LT,
		GT,
		LEQ,
		GEQ,
		LIKE
	}
	public enum ExecutionType
	{
		Select,
		Insert,
		Update,
		Delete
	}

	/// <summary>
	///  This enum is used to determine
	///  Database type.
	/// </summary>
	public enum DB
	{
		Informix,
		MSSQL,
		Oracle,
		DB2,
		ODBC,
        MySQL
	}

    /// <summary>
    /// MonoDB is the implementation used here, and DeviceDBInitializer always returns it.
    /// </summary>
    public enum DBDeviceType
    {
        MonoSQLLite,
        WP7LocalDB,
        Win8XMLDB
    }

	/// <summary>
	///  This enum is used to determine
	///  the column data type.
	/// </summary>
	public enum DALDBType
	{
		Char,
		Varchar,
		Integer,
		LargeText,
		SmallInt,
		Decimal,
		Double,
		DateTime,
		Binary,
        BLOB,
		/// <summary>
		/// MonoDB maps UnDefined to a String parameter.
		/// </summary>
		UnDefined
	}






}
