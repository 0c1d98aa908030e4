/*
 * Declares enumerations in the DeviceDB namespace for command behaviour and type, connection
 * state, row versions, column types, isolation levels, parameter directions and update row
 * sources, and a status enum nested in a sync schema base class.
 */
using System;

namespace Belrinia.Global.DeviceDB
{
	/// <summary>
	/// Flags enum, so members combine by bitwise OR; for example, SingleRow | CloseConnection gives
	/// 8 + 32 = 40.
	/// </summary>
	[Flags]
	public enum CommandBehavior
	{
		Default = 0,
		SingleResult = 1,
		SchemaOnly = 2,
		KeyInfo = 4,
		SingleRow = 8,
		SequentialAccess = 16,
		CloseConnection = 32
	}

	public enum CommandType
	{
		Text = 1,
		StoredProcedure = 4,
		TableDirect = 512
	}

	/// <summary>
	/// Also a Flags enum, so one state can hold several bits; for example, Open | Executing is 1 +
	/// 4 = 5.
	/// </summary>
	[Flags]
	public enum ConnectionState
	{
		Closed = 0,
		Open = 1,
		Connecting = 2,
		Executing = 4,
		Fetching = 8,
		Broken = 16
	}

	public enum DataRowVersion
	{
		Original = 256,
		Current = 512,
		Proposed = 1024,
		/// <summary>
		/// Default is 1536, which equals Current (512) plus Proposed (1024).
		/// </summary>
		Default = 1536
	}

	public enum DbType
	{
		AnsiString = 0,
		Binary = 1,
		Byte = 2,
		Boolean = 3,
		Currency = 4,
		Date = 5,
		DateTime = 6,
		Decimal = 7,
		Double = 8,
		Guid = 9,
		Int16 = 10,
		Int32 = 11,
		Int64 = 12,
		Object = 13,
		SByte = 14,
		Single = 15,
		String = 16,
		Time = 17,
		UInt16 = 18,
		UInt32 = 19,
		UInt64 = 20,
		VarNumeric = 21,
		AnsiStringFixedLength = 22,
		StringFixedLength = 23,
		/// <summary>
		/// No member has the value 24.
		/// </summary>
		Xml = 25,
		DateTime2 = 26,
		DateTimeOffset = 27
	}

	public enum IsolationLevel
	{
		/// <summary>
		/// The only member below zero.
		/// </summary>
		Unspecified = -1,
		Chaos = 16,
		ReadUncommitted = 256,
		ReadCommitted = 4096,
		RepeatableRead = 65536,
		Serializable = 1048576,
		Snapshot = 16777216
	}

	public enum ParameterDirection
	{
		Input = 1,
		Output = 2,
		InputOutput = 3,
		ReturnValue = 6
	}

	public enum UpdateRowSource
	{
		None = 0,
		OutputParameters = 1,
		FirstReturnedRecord = 2,
		Both = 3
	}
}

namespace Belrinia.Global.DeviceDB.Devlopment
{
	public class SyncSchemaBase
	{
		/// <summary>
		/// The DeviceDB value of a row: NEW marks one made on the device (1, as DeviceDBStatus.ADD).
		/// </summary>
		public enum DBStatus
		{
			NEW = 1
		}
	}
}
